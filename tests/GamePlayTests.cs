/*
 * Covers a level from loading to its end: the goal panel shown before play, the HUD, coins,
 * obstacles and health, falling, running out of time or health, and the finish score shares. It
 * also covers replay, the return to the menu, the order of ads and hint popups. Most tests enter
 * through GameTest.Play, which is already past the goal panel. The first test instead drives the
 * menu button and engine steps itself, so it can see the loader and panel in between. Assertions
 * read static fields of CoinEarn, TimerText and GameOver alongside scene objects, Time.timeScale
 * and console output.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamePlayTests : GameTest
{
    [Fact]
    public void Play_LoaderThenGoalPanel_OkStartsLevel_FinishedLevelSkipsPanel()
    {
        // Saves a pickup result of 10 for level index 0. The goal panel shows it with the flag
        // sprite, while the clock has no sprite. 01:40 is level 1's 100-second limit, and health
        // reads 50%.
        PlayerPrefs.SetInt(PPs.PPSPickupL + "0", 10);
        Start();
        // A coin count set before Play must be back at 0 once GamePlay is loaded.
        CoinEarn.count = 4;
        Obj("MainMenu/Panel/btnPlay").GetComponent<Button>().onClick.Invoke();
        Assert.True(Active("CanvLoader_/Panel"));
        // The loader panel is checked before stepping, and two steps are enough for GamePlay to be
        // loaded here.
        Engine.Step();
        Engine.Step();
        Assert.Equal("GamePlay", Application.loadedLevelName);
        Assert.Equal(0, CoinEarn.count);
        Assert.True(Active("CanvasBegin/Panel"));
        Assert.False(Active("Level1/L1") || Active("CanvasInput/Canvas"));
        Assert.Equal(("01:40", "10", "50%"), (Text("CanvasBegin/Panel/txtTime"), Text("CanvasBegin/Panel/txtPickup"), Text("CanvasBegin/Panel/txtHealth")));
        Assert.Equal("flag", Obj("CanvasBegin/Panel/flagPickup").GetComponent<Image>().sprite?.name);
        Assert.Null(Obj("CanvasBegin/Panel/flagClock").GetComponent<Image>().sprite);
        Assert.True(Obj("CanvasBegin/Panel/txtTime").GetComponent<Animator>().enabled);
        Assert.False(Obj("CanvasBegin/Panel/txtPickup").GetComponent<Animator>().enabled);

        // Ok opens the level and input canvas and enables the camera follow. After one second the
        // timer has counted about one second.
        Do("click CanvasBegin/Panel/btnOk", "wait 1");
        Assert.True(Active("Level1/L1") && Active("CanvasInput/Canvas") && !Active("CanvasBegin/Panel"));
        Assert.True(Obj("Main Camera").GetComponent<CameraFollow>().enabled);
        Assert.InRange(TimerText.timerc, 0.95f, 1.05f);

        Engine.Reset();
        // Once level index 0 is marked finished, Play skips the goal panel and opens the level
        // straight away.
        PlayerPrefs.SetInt(PPs.PPSLevelFinishL + "0", 1);
        Start();
        Do("click MainMenu/Panel/btnPlay");
        Assert.True(Active("Level1/L1"));
        Assert.False(Active("CanvasBegin/Panel"));
    }

    [Fact]
    public void Hud_ShowsLevelScoreCoinsHealth_TimerRunsOnScaledTime_RatePrinted()
    {
        // Level 2 with 7 coins shows level 2, 0 of 12 pickups, 7 coins and a full health slider of
        // 20, which is level 2's BallHealth.
        Play(2, coins: 7);
        Assert.Equal(("2", "0/12", "7"), (Text("CanvasInput/Canvas/txtlevelno"), Text("CanvasInput/Canvas/txtScore"), Text("CanvasInput/Canvas/txtEarn")));
        var health = Obj("CanvasInput/Canvas/sldHealth").GetComponent<Slider>();
        Assert.Equal((20f, 20f), (health.value, health.maxValue));
        Do("wait 2.5");
        // The timer shows whole seconds after a leading space, so 2.5 s reads 00:02.
        Assert.Equal(" 00:02", Text("CanvasInput/Canvas/txttimer"));
        Do("wait 8");
        // After 10.5 s both rate lines have been printed to the console.
        Assert.Contains("rate:::::5", output.ToString());
        Assert.Contains("rate::::4", output.ToString());
        // Buying the checkpoint sets time scale to 0, and the timer runs on scaled time. The two
        // further seconds therefore add nothing, and the timer stays at 00:10.
        Do("touch Level2/L2/CheckPoint1", "click CanvasCheckPoint/Canvas/btnYes", "wait 2");
        Assert.True(Active("CanvasInput/Canvas"));
        Assert.Equal(" 00:10", Text("CanvasInput/Canvas/txttimer"));
    }

    [Fact]
    public void Coins_HideCountAndShowScore()
    {
        Play();
        // A second touch of Coin2 adds nothing, so the count is 2 and the score reads 2 / 10. The
        // coin particle spawns at the ball's position.
        Do("touch Level1/L1/Coin1", "touch Level1/L1/Coin2", "touch Level1/L1/Coin2");
        Assert.False(Active("Level1/L1/Coin1"));
        Assert.Equal((2, "2 / 10"), (CoinEarn.count, Text("CanvasInput/Canvas/txtScore")));
        Assert.Equal(BallAt, Obj("CoinParticle(Clone)").transform.position);
    }

    [Fact]
    public void Obstacle_CostsOneHealth_ShowsHealthCanvasForOneSecond()
    {
        Play();
        // Level 1 starts with 10 health, so one obstacle leaves 9. The health canvas is still up
        // at 0.9 s and gone by 1.1 s.
        Do("touch Level1/L1/Obstcle");
        Assert.Equal((9f, 9f), (CoinEarn.health, Obj("CanvasInput/Canvas/sldHealth").GetComponent<Slider>().value));
        Assert.True(Active("CanvasPlayerHealth/Panel"));
        Do("wait 0.9");
        Assert.True(Active("CanvasPlayerHealth/Panel"));
        Do("wait 0.2");
        Assert.False(Active("CanvasPlayerHealth/Panel"));
    }

    [Fact]
    public void ZeroHealth_FailScreen_OrOfferPaused_OrRespawnAtOwnedCheckpoint()
    {
        Play();
        // Nine touches leave 1 health, so the pair of hits that follows goes past zero. The fail
        // screen must still show, with health restored to level 1's 10.
        for (int i = 0; i < 9; i++) Do("touch Level1/L1/Obstcle");
        // two obstacle contacts in one frame take health past zero
        Obj("Player/Colli_").SendMessage("OnTriggerEnter", Obj("Level1/L1/Obstcle").GetComponent<Collider>());
        Do("touch Level1/L1/Obstcle");
        Assert.True(Active("CanvasGameFail/Panel"));
        Assert.Equal(("Health Over", 10f), (Text("CanvasGameFail/Panel/txtResult"), CoinEarn.health));

        Engine.Reset();
        Play(2);
        // CheckPoint1 is touched but not bought, and then level 2's 20 health is used up. This
        // pauses the game on the checkpoint offer with isHealthover set, instead of showing the
        // fail screen.
        Do("touch Level2/L2/CheckPoint1");
        for (int i = 0; i < 20; i++) Do("touch Level2/L2/Obstcle");
        Assert.True(Active("CanvasCheckPoint/Canvas") && CoinEarn.isHealthover);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(Active("CanvasGameFail/Panel"));
        // Marks the output length so that only the lines written after No are searched; No shows
        // exactly one ad.
        int shown = output.ToString().Length;
        Do("click CanvasCheckPoint/Canvas/btnNo");
        Assert.Single(output.ToString().Substring(shown).Split('\n'), l => l.StartsWith("[ad]"));

        Engine.Reset();
        Play(2, coins: 20);
        // With 20 coins the L21 offer is bought. At zero health the ball respawns at (40, 0.6, -9)
        // with health refilled to 20, and no canvas is shown.
        Do("touch Level2/L2/L21", "click CanvasCheckPoint/Canvas/btnYes");
        for (int i = 0; i < 20; i++) Do("touch Level2/L2/Obstcle");
        Assert.Equal((new Vector3(40f, 0.6f, -9f), 20f), (BallAt, CoinEarn.health));
        Assert.False(Active("CanvasGameFail/Panel") || Active("CanvasCheckPoint/Canvas"));
    }

    [Fact]
    public void Fall_PausesAndShowsFailScreen()
    {
        Play();
        // Touching the Fail object sets time scale to 0 and replaces the HUD with the fail panel
        // and its fall message.
        Do("touch Level1/L1/Fail");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Active("CanvasGameFail/Panel") && !Active("CanvasInput/Canvas"));
        Assert.Equal(("Try Again", "Player fall down...."), (Text("CanvasGameFail/Panel/txtGreet"), Text("CanvasGameFail/Panel/txtResult")));
    }

    [Fact]
    public void TimeOver_ShowsAtLimitSecondOnce_LateFinishEarnsNoTimeShare()
    {
        Play();
        // Level 1's limit is 100 s. The time-over panel is still hidden at 99.5 s and shown by
        // 100.5 s, with isTimeOver set.
        Do("wait 99.5");
        Assert.False(Active("CanvasTimeover/Panel"));
        Do("wait 1");
        Assert.True(Active("CanvasTimeover/Panel") && CoinEarn.isTimeOver);
        // The panel is hidden by hand; it must not come back in later frames.
        Obj("CanvasTimeover/Panel").SetActive(false);
        Do("wait 0.2");
        Assert.False(Active("CanvasTimeover/Panel"));

        // Finishing after the limit with 1 of 10 coins and full health gives a time share of 0, a
        // pickup share of 10 and a health share of 100. The total is 0.5·0 + 0.3·10 + 0.2·100 =
        // 23.
        Do("touch Level1/L1/Coin1", "touch Level1/L1/Finish", "wait 2.1");
        Assert.Equal((0f, 10f, 100f), (CoinEarn.per_time, CoinEarn.per_pickup, CoinEarn.per_health));
        Assert.Equal(23f, CoinEarn.total_per_earn);
    }

    [Fact]
    public void Finish_ParticlesThenScoreAfterTwoSeconds_SharesFiftyThirtyTwenty()
    {
        Play();
        // Six of ten coins and 4 hits out of 10 health give pickup and health shares of 60.
        // Finishing in time gives a time share of 100, so the total is 0.5·100 + 0.3·60 + 0.2·60 =
        // 80.
        for (int i = 1; i <= 6; i++) Do("touch Level1/L1/Coin" + i);
        for (int i = 0; i < 4; i++) Do("touch Level1/L1/Obstcle");
        Do("touch Level1/L1/Finish");
        Assert.True(Active("Player/EndParticles"));
        // The end particles start at once, but the score panel waits two seconds: it is hidden at
        // 1.9 s and shown at 2.1 s.
        Do("wait 1.9");
        Assert.False(Active("CanvasGameOver/Panel"));
        Do("wait 0.2");
        Assert.True(Active("CanvasGameOver/Panel") && !Active("CanvasInput/Canvas") && CoinEarn.isLevelFinish);
        Assert.Equal((100f, 60f, 60f), (CoinEarn.per_time, CoinEarn.per_pickup, CoinEarn.per_health));
        Assert.Equal(80f, CoinEarn.total_per_earn, 3);
    }

    [Fact]
    public void FailScreen_StopsGame_ReplayResetsAndReloads_MenuGoesBack()
    {
        Play();
        // Texture1 is picked up first so that replay can be seen to clear GameOver.texture1_get,
        // as well as the coin count and the fall flag.
        Do("touch Level1/L1/FloorTexture1/Texture1", "wait 1.5", "touch Level1/L1/Coin1", "touch Level1/L1/Fail");
        Assert.False(Obj("Main Camera").GetComponent<CameraFollow>().enabled);
        Assert.True(GameOver.texture1_get);
        // Replay loads GamePlay exactly once more, restores time scale 1, returns the ball to the
        // start and shows the goal panel again.
        int loads = Engine.ScenesLoaded;
        Do("click CanvasGameFail/Panel/btnReplay");
        Assert.Equal(loads + 1, Engine.ScenesLoaded);
        Assert.Equal(("GamePlay", 1f), (Application.loadedLevelName, Time.timeScale));
        Assert.False(GameOver.texture1_get || CoinEarn.isFalldown);
        Assert.Equal((0, new Vector3(0.1f, 0.2f, 0.9f)), (CoinEarn.count, BallAt));
        Assert.True(Active("CanvasBegin/Panel"));

        Do("click CanvasBegin/Panel/btnOk", "touch Level1/L1/Fail");
        // Menu shows the loader, and one engine step reaches MainMenu with time scale back at 1.
        Obj("CanvasGameFail/Panel/btnMenu").GetComponent<Button>().onClick.Invoke();
        Assert.True(Active("CanvLoader_/Panel"));
        Engine.Step();
        Assert.Equal(("MainMenu", 1f), (Application.loadedLevelName, Time.timeScale));
    }

    [Fact]
    public void AdTurns_InterstitialThenVideoThenInterstitial_NoAdsPurchaseSkipsVideo()
    {
        Play();
        // Three fail-and-replay rounds give the ad order interstitial, video, interstitial. Once
        // no-ads is bought, the fourth failure prints only the node line in place of a video.
        for (int i = 0; i < 3; i++) Do("touch Level1/L1/Fail", "click CanvasGameFail/Panel/btnReplay", "click CanvasBegin/Panel/btnOk");
        IAPScript.IsNoAdsPurchased = true;
        Do("touch Level1/L1/Fail");
        var ads = output.ToString().Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("[ad]") || l == "Node is activated");
        Assert.Equal(new[] { "[ad] interstitial ad shown", "[ad] video ad shown (game id YOUR_UNITY_ADS_GAME_ID)",
            "[ad] interstitial ad shown", "Node is activated" }, ads);
    }

    [Fact]
    public void HintPopup_StopsBallAndCamera_EachShowPauses_OkResumes()
    {
        Play();
        // Touching obstcl_2 with the wrong ball while moving stops the ball, sets time scale to 0,
        // hides the HUD and stops the camera until Ok is pressed.
        Do("roll 1 0 0", "touch Level1/L1/obstcl_2");
        Assert.Equal("Please change the ball..............", Text("CavasInstruction/Panel/txtMessage"));
        Assert.Equal((Vector3.zero, 0f), (Ball.velocity, Time.timeScale));
        Assert.False(Active("CanvasInput/Canvas") || Obj("Main Camera").GetComponent<CameraFollow>().enabled);
        Do("click CavasInstruction/Panel/btnOk");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Active("CanvasInput/Canvas") && Obj("Main Camera").GetComponent<CameraFollow>().enabled);
        // A later hint from TrajBox opens the popup and pauses again within 0.1 s.
        Do("touch Level1/L1/TrajBox", "wait 0.1");
        Assert.True(Active("CavasInstruction/Panel"));
        Assert.Equal(0f, Time.timeScale);
    }
}
