/*
 * Exercises objects placed in level 1 and a few in level 9. These include towers that aim, fire or
 * drain health, the shield, and floor pickups that change the ball and open matching obstacles.
 * Also covered are the gate and key, the lift, objects that follow the ball, the pusher, the laser
 * gauge and the GameOverCriteria finish rules. Each test enters through GameTest.Play or Start,
 * then drives time with wait and contact with touch, leave, land and off. It reads transforms,
 * components and static flags to see the outcome, and compares directions within a small
 * tolerance.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelObjectsTests : GameTest
{
    /// <summary>
    /// World-space forward axis of the object at the path, used to see where an aimed part points.
    /// </summary>
    static Vector3 Forward(string path) => Obj(path).transform.TransformDirection(Vector3.forward);
    /// <summary>
    /// Unit vector from the object toward the ball; an aimed part's forward axis should match it.
    /// </summary>
    static Vector3 Toward(string path) => (BallAt - Obj(path).transform.position).normalized;
    /// <summary>
    /// Treats vectors as equal when their squared distance is below 1e-4, that is, within 0.01
    /// units. This keeps float drift in rotations from failing the check.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).sqrMagnitude < 1e-4f, $"{expected} != {actual}");

    [Fact]
    public void BulletTower_AimsAndFiresEveryThreeSeconds_ShieldForTenSeconds_LeavingStops()
    {
        Play();
        const string tower = "Level1/L1/Tower1/Machine/";
        // Entering Area turns the tower on. Within 0.1 s the muzzle and base face the ball and the
        // shield button appears.
        Do("touch Level1/L1/Area", "wait 0.1");
        Assert.True(Active("CanvasInput/Canvas/btnShield"));
        Near(Toward(tower + "Target"), Forward(tower + "Target/Muzzle"));
        Near(Toward(tower + "Base"), Forward(tower + "Base"));
        // The first bullet comes at 3 s: there is none at 2.9 s and one at 3.0 s. It has mass 2
        // and a velocity of 5 along the muzzle's forward axis.
        Do("wait 2.8");
        Assert.Null(Obj("Bullet(Clone)"));
        Do("wait 0.2");
        var bullet = Obj("Bullet(Clone)").GetComponent<Rigidbody>();
        Assert.Equal(2f, bullet.mass);
        Near(Forward(tower + "Target/Muzzle") * 5f, bullet.velocity);

        // The shield raises the ball's mass from 0.5 to 5 for ten seconds. Pressing again 6 s into
        // a new shield and waiting 5 more still reads 5, so the second press makes the shield last
        // past the first ten seconds.
        Do("click CanvasInput/Canvas/btnShield");
        Assert.Equal(5f, Ball.mass);
        Assert.True(Active("Player/Shield"));
        Do("wait 10");
        Assert.Equal(0.5f, Ball.mass);
        Assert.False(Active("Player/Shield"));
        Do("click CanvasInput/Canvas/btnShield", "wait 6", "click CanvasInput/Canvas/btnShield", "wait 5");
        Assert.Equal(5f, Ball.mass);

        // After leaving Area, the bullet count stays the same over the next 3.1 s, and the shield
        // button and the tower's Target2 are off.
        Do("leave Level1/L1/Area");
        int bullets = Engine.Roots.Count(g => g.name == "Bullet(Clone)");
        Do("wait 3.1");
        Assert.Equal(bullets, Engine.Roots.Count(g => g.name == "Bullet(Clone)"));
        Assert.False(Active("CanvasInput/Canvas/btnShield") || Obj(tower + "Target").GetComponent<Target2>().enabled);
    }

    [Fact]
    public void ShockTower_StandingStillCostsHealthEachSecond_MovingHides_ZeroSwitchesOff_LeavingStops()
    {
        Play();
        const string machine = "Level1/L1/TowerShock/Machine/";
        // Standing still in Area2 for 1.05 s costs one health. It also shows the health panel, the
        // laser effect and the ball particles, and plays the laser sound once.
        Do("touch Level1/L1/Area2", "wait 1.05");
        Assert.Equal(9f, CoinEarn.health);
        Assert.True(Active("CanvasPlayerHealth/Panel") && Active(machine + "Target/Effect") && Active("Player/BallParticles"));
        Assert.Equal(1, Count("[sound] laser on Target"));

        // Rolling for a second costs nothing and hides all three effects.
        Do("roll 1 0 0", "wait 1");
        Assert.Equal(9f, CoinEarn.health);
        Assert.False(Active("CanvasPlayerHealth/Panel") || Active(machine + "Target/Effect") || Active("Player/BallParticles"));

        // After stopping and leaving, two more seconds cost nothing, and both aim components are
        // disabled.
        Do("roll 0 0 0", "leave Level1/L1/Area2", "wait 2");
        Assert.Equal(9f, CoinEarn.health);
        Assert.False(Active("CanvasPlayerHealth/Panel") || Active(machine + "Target/Effect") || Active("Player/BallParticles"));
        Assert.False(Obj(machine + "Target").GetComponent<Target2>().enabled || Obj(machine + "Base").GetComponent<Target_>().enabled);

        // On re-entering, health is set to zero just before the one-second tick; that tick must
        // then switch LookAt_Target off.
        Do("touch Level1/L1/Area2", "wait 0.96");
        CoinEarn.health = 0; // at zero when the tick comes; the fail check in that frame refills it after
        Do("wait 0.02");
        Assert.False(Obj(machine + "Target").GetComponent<LookAt_Target>().enabled);
    }

    [Fact]
    public void Pickups_ChangeBall_OpenMatchingObstacles_KeyOpensGate_HintsOtherwise()
    {
        Play();
        const string hint = "CavasInstruction/Panel/txtMessage", ok = "click CavasInstruction/Panel/btnOk";
        var material = Obj("Player").GetComponent<Renderer>().material;
        // Touching Texture1 while rolling stops the ball at once. The pickup effect appears
        // between 0.45 and 0.55 s, and the ball's texture changes between 1.35 and 1.5 s. After
        // that the pickup's collider is no longer a trigger.
        Do("roll 1 0 0", "touch Level1/L1/FloorTexture1/Texture1", "wait 0.45");
        Assert.Equal(Vector3.zero, Ball.velocity);
        Assert.False(Active("Level1/L1/FloorTexture1/Texture1/Effect"));
        Do("wait 0.1");
        Assert.True(Active("Level1/L1/FloorTexture1/Texture1/Effect"));
        Do("wait 0.8");
        Assert.Null(material.mainTexture);
        Do("wait 0.15");
        Assert.Equal("ball1", material.mainTexture.name);
        Assert.Equal(new Color(1.274093f, 1.454f, 0.07593375f), material.GetColor("_EmissionColor"));
        Assert.False(Obj("Level1/L1/FloorTexture1/Texture1").GetComponent<BoxCollider>().isTrigger);
        // A second later the floor has risen above y -1, PortalOut is shown and PortalIn is
        // hidden.
        Do("wait 1");
        Assert.True(Obj("Level1/L1/FloorTexture1").transform.localPosition.y > -1f);
        Assert.True(Active("Level1/L1/FloorTexture1/PortalOut") && !Active("Level1/L1/FloorTexture1/PortalIn"));

        // obstcl_1's platform stays at y 1 after a touch and starts lowering within 0.7 s of the
        // ball landing on it.
        Do("touch Level1/L1/obstcl_1", "wait 0.6");
        Assert.Equal(1f, Obj("Level1/L1/obstcl_1/Platform").transform.position.y);
        Do("land Level1/L1/obstcl_1", "wait 0.7");
        Assert.True(Obj("Level1/L1/obstcl_1/Platform").transform.position.y < 1f);
        // obstcl_3 needs ball3, so with ball1 it gives the hint. After Texture3 the same touch
        // sets its mass to 0 and moves it to the origin.
        Do("touch Level1/L1/obstcl_3");
        Assert.Equal("Please change the ball..............", Text(hint));
        Do(ok, "touch Level1/L1/FloorTexture3/Texture3", "wait 1.5", "touch Level1/L1/obstcl_3");
        Assert.Equal((0f, Vector3.zero), (Obj("Level1/L1/obstcl_3").GetComponent<Rigidbody>().mass, Obj("Level1/L1/obstcl_3").transform.position));
        Assert.Equal("ball3", material.mainTexture.name);

        // The gate first asks for a ball change and the key. TrajBox with the wrong ball gives
        // only the ball hint, and with ballTrajery the gate still asks for the key.
        Do("touch Level1/L1/Gate");
        Assert.Equal("Please change the ball and then collect key..............", Text(hint));
        Do(ok, "touch Level1/L1/TrajBox");
        Assert.Equal("Please change the ball..............", Text(hint));
        Do(ok, "touch Level1/L1/FloorTrajery/Trajery", "wait 1.5", "touch Level1/L1/Gate");
        Assert.Equal(("ballTrajery", "Please collect the key.............."), (material.mainTexture.name, Text(hint)));
        // With ballTrajery, TrajBox is collected and removed. The gate then clears all of Gate1's
        // children without showing a hint.
        Do(ok, "touch Level1/L1/TrajBox", "touch Level1/L1/Gate");
        Assert.Null(Obj("Level1/L1/TrajBox"));
        Assert.Equal(0, Obj("Level1/L1/Gate/Gate1").transform.childCount);
        Assert.False(Active("CavasInstruction/Panel"));
    }

    [Fact]
    public void Lift_RisesHalfSecondAfterLandingAndReturnsTwoSecondsAfterLeaving_FloorsMove()
    {
        Play();
        Transform lift = Obj("Level1/L1/Lift").transform;
        // The lift starts rising between 0.45 and 0.75 s after landing, hides its door, and
        // settles between y 3 and 3.11.
        Do("land Level1/L1/Lift", "wait 0.45");
        Assert.Equal(0f, lift.position.y);
        Do("wait 0.3");
        Assert.True(lift.position.y > 0f && !Active("Level1/L1/Lift/Door"));
        Do("wait 1");
        Assert.InRange(lift.position.y, 3f, 3.11f);
        // It returns 2 s after the ball leaves: it is still up at 1.9 s, and back at 0 with the
        // door shown by 2.1 s.
        Do("off Level1/L1/Lift", "wait 1.9");
        Assert.True(lift.position.y > 3f);
        Do("wait 0.2");
        Assert.True(lift.position.y == 0f && Active("Level1/L1/Lift/Door"));

        // FloorDown and MovingCube have each moved only slightly from zero by this point in the
        // run.
        Assert.InRange(Obj("Level1/L1/FloorDown").transform.position.y, -0.013f, 0f);
        Assert.InRange(Obj("Level1/L1/MovingCube").transform.position.z, -0.1001f, -0.0999f);

        // Leaving before the half second means the lift never rises. Landing again within the
        // two-second wait keeps a raised lift up.
        Do("land Level1/L1/Lift", "off Level1/L1/Lift", "wait 1");
        Assert.Equal(0f, lift.position.y);
        Do("land Level1/L1/Lift", "wait 1.5", "off Level1/L1/Lift", "wait 1", "land Level1/L1/Lift", "wait 1.1");
        Assert.True(lift.position.y > 3f);
        Do("off Level1/L1/Lift", "wait 2.1");

        // A fall mid-rise sets time scale to 0, so the lift holds its height over the next half
        // second.
        Do("land Level1/L1/Lift", "wait 0.75", "touch Level1/L1/Fail");
        float held = lift.position.y;
        Do("wait 0.5");
        Assert.True(held > 0f && lift.position.y == held);
    }

    [Fact]
    public void Followers_AndCamera_KeepToTheBall()
    {
        Play();
        // After rolling at (5, 0, 2) for a second, the globe sits on the ball. The health bar is 1
        // above it, the instruction text 2 above, and the camera at offset (0, 5, -8).
        Do("roll 5 0 2", "wait 1");
        Near(new Vector3(5.2f, 0.2f, 2.94f), BallAt);
        Near(BallAt, Obj("Globe").transform.position);
        Near(BallAt + new Vector3(0, 1, 0), Obj("Healthbar").transform.position);
        Near(BallAt + new Vector3(0, 2, 0), Obj("InstructionText").transform.position);
        Near(BallAt + new Vector3(0, 5, -8), Obj("Main Camera").transform.position);
    }

    [Fact]
    public void Pusher_PushesBallTaggedBodyAlongItsForwardAxis()
    {
        Play();
        // The tower's first bullet, after 3 s, gains (10, 0, 0) from the pusher. The player's own
        // touch leaves the ball at rest.
        Do("touch Level1/L1/Area", "wait 3");
        var bullet = Obj("Bullet(Clone)").GetComponent<Rigidbody>();
        var before = bullet.velocity;
        Do("touch Level1/L1/Pusher Bullet(Clone)", "touch Level1/L1/Pusher");
        Near(before + new Vector3(10, 0, 0), bullet.velocity);
        Assert.Equal(Vector3.zero, Ball.velocity);
    }

    [Fact]
    public void LaserGauge_FillsATenthEachSecondFromOneSecondOn()
    {
        // The goal panel's Ok is never pressed, yet the laser gauge fills in GamePlay: 0 at 0.9 s,
        // 0.1 at 1.1 s and 0.2 at 2.1 s.
        Start();
        Do("click MainMenu/Panel/btnPlay", "wait 0.9");
        Assert.Equal(0f, Obj("Laser").GetComponent<UnityEngine.UI.Image>().fillAmount);
        Do("wait 0.2");
        Assert.Equal(0.1f, Obj("Laser").GetComponent<UnityEngine.UI.Image>().fillAmount);
        Do("wait 1");
        Assert.Equal(0.2f, Obj("Laser").GetComponent<UnityEngine.UI.Image>().fillAmount);
    }

    [Fact]
    public void TouchTexture_CollisionGivesBallItsTexture()
    {
        Play();
        // Landing on Wall gives the ball the wall texture and sets Texture1_script.texture1_get.
        Do("land Level1/L1/Wall");
        Assert.Equal("wall", Obj("Player").GetComponent<Renderer>().material.mainTexture.name);
        Assert.True(Texture1_script.texture1_get);
    }

    [Fact]
    public void OlderFinishRules_FlagsTriesAndGameOverPanel()
    {
        Play(9);
        // GameOverCriteria is attached to the player's collider for this test, and level 9 shows 2
        // tries and 0 of 20 pickups.
        Do("attach Player/Colli_ GameOverCriteria");
        Assert.Equal(("2", "0/20"), (Text("CanvasInput/Canvas/txttry"), Text("CanvasInput/Canvas/txtScore")));
        // An obstacle sets isTouch and all 20 coins set isPickup. The finish then sets isTime and
        // isGameOver and shows the game-over panel, and a later fall shows it again.
        Do("touch Level9/L9/Obstcle");
        for (int i = 1; i <= 20; i++) Do($"touch Level9/L9/Coin{i}");
        Assert.True(GameOverCriteria.isTouch && GameOverCriteria.isPickup);
        Do("touch Level9/L9/Finish");
        Assert.True(GameOverCriteria.isTime && GameOverCriteria.isGameOver && Active("CanvasGameOver/Panel"));
        Obj("CanvasGameOver/Panel").SetActive(false);
        Do("touch Level9/L9/Fail");
        Assert.True(Active("CanvasGameOver/Panel"));
    }
}
