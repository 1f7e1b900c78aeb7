/*
 * Checks the checkpoint and insurance offers that level markers open: the price on each level,
 * what Yes, No and Ok do to the saved coin total and the ball's position, and how an owned
 * checkpoint takes over when health runs out. Each test starts from GameTest.Play, which saves the
 * level and coin total, starts at the main menu and clicks past the goal panel. The ball is
 * therefore already in the level when the first command runs. Assertions read scene objects by
 * path, PlayerPrefs and the static flags on CheckPointPuchase and CoinEarn.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CheckpointTests : GameTest
{
    /// <summary>
    /// Path prefix of the first offer canvas. CheckPoint1, L21 and L51 show their text and buttons
    /// under it, while CheckPoint2 and L52 use CanvasCheckPoint2 with the names Message_ and Cost_.
    /// </summary>
    const string Offer = "CanvasCheckPoint/Canvas/";

    [Fact]
    public void Checkpoint_YesBuysAndRespawns_OwnedMarkerRespawnsSilently_RespawnsTakeAdTurns()
    {
        // With 100 coins, the level 3 price of 70 is affordable, so the offer shows Yes and No.
        // After buying, 100 − 70 = 30 is both saved and shown in the HUD.
        Play(3, coins: 100);
        Do("touch Level3/L3/CheckPoint1");
        Assert.Equal(("Do you want to reach at checkpoint??", "70"), (Text(Offer + "Message"), Text(Offer + "Cost")));
        Assert.True(Active(Offer + "btnYes") && Active(Offer + "btnNo") && !Active(Offer + "btnOk"));
        // The offer sound is counted from console lines, so the second touch of the owned marker
        // can be checked to add no further sound line.
        Assert.Equal(1, Count("[sound] offer on Canvas"));

        Do("click " + Offer + "btnYes");
        Assert.Equal((30, "30"), (PlayerPrefs.GetInt(PPs.PPSTotalEarnCoin), Text("CanvasInput/Canvas/txtEarn")));
        Assert.True(CheckPointPuchase.isCheckPoint);
        // Buying moves the ball straight to level 3's checkpoint position.
        Assert.Equal(new Vector3(57.06f, -2.2f, -14f), BallAt);
        Assert.False(Obj("CanvasCheckPoint/Canvas").GetComponent<CanvasSound>().enabled || Active("CanvasCheckPoint/Canvas"));

        // Rolling away and then stopping takes the ball off the marker. The next touch shows that
        // an owned checkpoint sends the ball back without reopening the offer.
        Do("roll 100 0 0", "roll 0 0 0");
        Do("touch Level3/L3/CheckPoint1");
        Assert.Equal(new Vector3(57.06f, -2.2f, -14f), BallAt);
        Assert.False(Active("CanvasCheckPoint/Canvas"));
        Assert.Equal(1, Count("[sound] offer on Canvas"));
        // Exactly two ad lines in the whole run, an interstitial then a video, show that the
        // purchase respawn and the owned-marker respawn each take one turn of the ad order.
        Assert.Equal(new[] { "[ad] interstitial ad shown", "[ad] video ad shown (game id YOUR_UNITY_GAME_ID)" },
            output.ToString().Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("[ad]")));
    }

    [Fact]
    public void Checkpoint_NotEnoughCoins_ShowsOkAlone_OkAndNoSendBallToStart()
    {
        // 69 coins is one short of the 70-coin price. Yes therefore turns the offer into a message
        // with only Ok, keeps time scale at 0 and spends nothing.
        Play(3, coins: 69);
        Do("roll 100 0 0", "roll 0 0 0");
        Do("touch Level3/L3/CheckPoint1", "click " + Offer + "btnYes");
        Assert.Equal(("No Enough Coin for purchase the checkpoint.", "70"), (Text(Offer + "Message"), Text(Offer + "Cost")));
        Assert.True(Active(Offer + "btnOk") && !Active(Offer + "btnYes") && !Active(Offer + "btnNo"));
        Assert.Equal((0f, 69, false), (Time.timeScale, PlayerPrefs.GetInt(PPs.PPSTotalEarnCoin), CheckPointPuchase.isCheckPoint));
        Do("click " + Offer + "btnOk");
        // Ok restarts time and puts the ball back at the level's start position, which is where No
        // also sends it.
        Assert.Equal((1f, new Vector3(0.1f, 0.2f, 0.9f)), (Time.timeScale, BallAt));
        Assert.False(Active("CanvasCheckPoint/Canvas"));

        Do("roll 100 0 0", "roll 0 0 0");
        Do("touch Level3/L3/CheckPoint1", "click " + Offer + "btnNo");
        Assert.Equal(new Vector3(0.1f, 0.2f, 0.9f), BallAt);
        Assert.False(Active("CanvasCheckPoint/Canvas"));
    }

    [Fact]
    public void CheckpointPrices_ByLevel_OnBothMarkers()
    {
        // Each price array is indexed by level minus the first level that has that marker.
        // CheckPoint1 starts at level 2, so level 5 reads first[3] = 80. CheckPoint2 starts at
        // level 4, so level 10 reads second[6] = 250.
        int[] first = { 50, 70, 70, 70, 80, 100, 120, 150, 200 }, second = { 80, 80, 80, 120, 150, 200, 250 };
        for (int level = 2; level <= 10; level++)
        {
            // Resets the engine so that each level begins from a new main-menu start.
            Engine.Reset();
            Play(level);
            Do($"touch Level{level}/L{level}/CheckPoint1");
            Assert.Equal(first[level - 2].ToString(), Text(Offer + "Cost"));
            // Levels 2 and 3 have no CheckPoint2, so their check ends here.
            if (level < 4) continue;
            Do($"touch Level{level}/L{level}/CheckPoint2");
            Assert.Equal(second[level - 4].ToString(), Text("CanvasCheckPoint2/Canvas/Cost_"));
        }
    }

    [Fact]
    public void SecondCheckpoint_ReplacesFirst_ForRespawnAndZeroHealth()
    {
        // Level 10 with 500 coins buys both checkpoints: 500 − 200 − 250 = 50. The second purchase
        // clears isCheckPoint, sets isCheckPoint2 and moves the ball to the second marker.
        Play(10, coins: 500);
        Do("touch Level10/L10/CheckPoint1", "click " + Offer + "btnYes");
        Assert.Equal(new Vector3(53.86f, -0.36f, -26.07f), BallAt);
        Do("touch Level10/L10/CheckPoint2", "click CanvasCheckPoint2/Canvas/btnYes");
        Assert.Equal(new Vector3(49.86f, 0.73f, 9.23f), BallAt);
        Assert.Equal((50, false, true), (PlayerPrefs.GetInt(PPs.PPSTotalEarnCoin), CheckPointPuchase.isCheckPoint, CheckPointPuchase.isCheckPoint2));

        Do("roll 100 0 0", "roll 0 0 0");
        // Level 10 starts with 54 health, so 54 obstacle touches reach zero. The ball then
        // respawns at the second checkpoint with health refilled to 54.
        for (int i = 0; i < 54; i++) Do("touch Level10/L10/Obstcle");
        Assert.Equal((new Vector3(49.86f, 0.73f, 9.23f), 54f), (BallAt, CoinEarn.health));
    }

    [Fact]
    public void Insurance_OfferWithPrice_BoughtRespawnsAtZeroHealth()
    {
        // On level 5 with 60 coins, L52 offers insurance for 50, which leaves 10. Buying it does
        // not move the ball from the start position.
        Play(5, coins: 60);
        Do("touch Level5/L5/L52");
        Assert.Equal(("Do you want to get insurance of ball??", "50"), (Text("CanvasCheckPoint2/Canvas/Message_"), Text("CanvasCheckPoint2/Canvas/Cost_")));
        Do("click CanvasCheckPoint2/Canvas/btnYes");
        Assert.Equal((10, new Vector3(0.1f, 0.2f, 0.9f)), (PlayerPrefs.GetInt(PPs.PPSTotalEarnCoin), BallAt));
        // Level 5 starts with 50 health, so 50 hits use it all. The insured ball then respawns at
        // (15.94, 0.49, -3.46) instead of reaching the fail screen.
        for (int i = 0; i < 50; i++) Do("touch Level5/L5/Obstcle");
        Assert.Equal(new Vector3(15.94f, 0.49f, -3.46f), BallAt);
        // The other marker, L51, shows its own insurance offer at 30 on the first canvas, and the
        // fail panel stays hidden.
        Do("touch Level5/L5/L51");
        Assert.Equal(("Do you want to get insurance of ball??", "30"), (Text(Offer + "Message"), Text(Offer + "Cost")));
        Assert.False(Active("CanvasGameFail/Panel"));
    }
}
