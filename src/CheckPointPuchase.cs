/*
 * Sells in-game checkpoints and ball "insurance" for coins, and later respawns the ball at
 * whatever was bought. Tagged trigger zones open one of two confirmation panels and record a price
 * and a level flag. The Yes handlers deduct coins saved in PlayerPrefs and mark a purchase.
 * PrepareGameOver then moves the Player to fixed per-level coordinates through CP_Position or
 * CP_Position1, or back to the level start. All of this state is kept in static flags shared with
 * GameOver, CoinEarn and GameLoader, so a trigger must run before its button handler, and
 * False_tag clears every flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;
public class CheckPointPuchase : MonoBehaviour
{
    /// <summary>
    /// Per-level flags: the digits after L give the level, and 1st or 2nd gives the first or second
    /// checkpoint on it. Triggers and the Yes handlers set them, and CP_Position reads them in a
    /// fixed order, so the earliest true flag in that order decides the respawn point.
    /// </summary>
    public static bool isL11st;
    public static bool isL21st;
    public static bool isL31st;
    public static bool isL41st;
    public static bool isL42nd;
    public static bool isL51st;
    public static bool isL52nd;
    public static bool isL61st;
    public static bool isL62nd;
    public static bool isL71st;
    public static bool isL72nd;
    public static bool isL81st;
    public static bool isL82nd;
    public static bool isL91st;
    public static bool isL92nd;
    public static bool isL101st;
    public static bool isL102nd;

    /// <summary>
    /// Bounds for Random.Range in showAds. The int overload excludes its upper bound, so with 1 and
    /// 2 it always returns 1.
    /// </summary>
    private static int min1 = 1;
    private static int max1 = 2;

    /// <summary>
    /// Holds whose turn it is in the ad rotation: 1 means the interstitial shows next and 2 means
    /// the video. Being static, it carries over between instances of this component.
    /// </summary>
    private static int isAdsTurn = 1;
    /// <summary>
    /// Number of showAds calls since the last ad was shown. It goes back to 0 each time an ad
    /// branch runs.
    /// </summary>
    private static int incrementShowAds;
    /// <summary>
    /// Price of the offer that is currently open, written by OnTriggerEnter and read by OnClickYes
    /// and OnClickYes1. It is an instance field, so the Yes handler sees the trigger's price only
    /// when it runs on the same component instance.
    /// </summary>
    public int cost_checkpoint;
    /// <summary>
    /// Purchase flags for the first and second checkpoint, set only by GetCheckPoint and
    /// GetCheckPoint2 in this class. GetCheckPoint2 clears isCheckPoint, but GetCheckPoint leaves
    /// isCheckPoint2 as it is.
    /// </summary>
    public static bool isCheckPoint;
    public static bool isCheckPoint2;

    /// <summary>
    /// Message and Cost are the texts on the first checkpoint panel. Message_ and Cost_ below are
    /// their counterparts on the second panel.
    /// </summary>
    public Text Message;
    public Text Cost;

    public Text Message_;
    public Text Cost_;

    /// <summary>
    /// Pending-offer flags. They are set when a CheckPoint1 or CheckPoint2 zone offers to move the
    /// ball forward, not by the insurance triggers. The button handlers use them to decide whether
    /// to respawn. They differ from isCheckPoint and isCheckPoint2 only in letter case.
    /// </summary>
    public static bool ischeckpoint;
    public static bool ischeckpoint2;

    /// <summary>
    /// Set by every offer trigger. CP_Position and CP_Position1 move the Player only while this is
    /// true, except in the isL11st branch.
    /// </summary>
    public static bool isHealthCheckpoint;
    public GameObject ball_prtl;
    // Start is called before the first frame update
    void Start()
    {
        //transform the total coins on the texts..
        GameObject.Find("CanvasInput").transform.Find("Canvas").transform.Find("txtEarn").GetComponent<Text>().text = "" + PlayerPrefs.GetInt(PPs.PPSTotalEarnCoin);
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame. Once a checkpoint is bought, it disables the panel's CanvasSound and
        // deactivates that panel, so any later offer opened on the same canvas is closed again on
        // the next frame.
        if (isCheckPoint)
        {
            // GetChild(0) is the panel root that OnTriggerEnter activates. The sound component is
            // switched off before the panel is hidden.
            GameObject.Find("CanvasCheckPoint").transform.GetChild(0).GetComponent<CanvasSound>().enabled = false;
            GameObject.Find("CanvasCheckPoint").transform.GetChild(0).gameObject.SetActive(false);
            if (isCheckPoint2)
            {
                GameObject.Find("CanvasCheckPoint2").transform.GetChild(0).GetComponent<CanvasSound>().enabled = false;
                GameObject.Find("CanvasCheckPoint2").transform.GetChild(0).gameObject.SetActive(false);
            }

        }
        else if (isCheckPoint2)
        {
            GameObject.Find("CanvasCheckPoint2").transform.GetChild(0).GetComponent<CanvasSound>().enabled = false;
            GameObject.Find("CanvasCheckPoint2").transform.GetChild(0).gameObject.SetActive(false);
        }

        if (isCheckPoint2)
        {
            GameObject.Find("CanvasCheckPoint2").transform.GetChild(0).GetComponent<CanvasSound>().enabled = false;
            GameObject.Find("CanvasCheckPoint2").transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Marks the first checkpoint as bought. OnClickYes calls it only after the coins have been
    /// deducted.
    /// </summary>
    public void GetCheckPoint()
    {
        isCheckPoint = true;
    }
    /// <summary>
    /// Marks the second checkpoint as bought and clears the first. That makes PrepareGameOver skip
    /// its isCheckPoint branch and use CP_Position1.
    /// </summary>
    public void GetCheckPoint2()
    {
        isCheckPoint2 = true;
        isCheckPoint = false;
    }
    //need to present during the in between of the game
    void PrepareGameOver()
    {
        // Every respawn through this method first passes through the ad rotation.
        showAds();


        // Picks the respawn target. A first-checkpoint purchase goes to CP_Position, which scans
        // every level flag. A second-checkpoint purchase goes to CP_Position1, which scans only
        // the second-checkpoint flags. With neither, the ball goes back to the level start.
        if (isCheckPoint)
        {
            print("CheckPoint 1.......");
            CP_Position();
        }
        else if (isCheckPoint2)
        {
            print("Checkpoint 2..........");
            CP_Position1();
        }
        else
        {
            // No checkpoint bought: re-show the input panel and put the Player at fixed start
            // coordinates. Sleep stops the rigidbody simulation so the ball starts from rest, and
            // the pending first-checkpoint offer is cleared.
            GameObject.Find("CanvasInput").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("Player").transform.position = new Vector3(0.1f, 0.2f, 0.9f);
            GameObject.Find("Player").GetComponent<Rigidbody>().Sleep();
            ischeckpoint = false;
        }

    }

    /// <summary>
    /// Trace with min1 = 1 and max1 = 2: the counter goes from 0 to 1, adToShow is 1, the values
    /// match, an ad branch runs and the counter resets to 0. So each call reaches an ad branch. The
    /// "== max1" test would only matter if adToShow could differ from the counter.
    /// </summary>
    void showAds()
    {
        incrementShowAds++;
        int adToShow = UnityEngine.Random.Range(min1, max1);

        print(incrementShowAds + " == " + adToShow + " || " + incrementShowAds + " == " + max1);

        if (incrementShowAds == adToShow || incrementShowAds == max1)
        {
            // isAdsTurn flips before anything is shown, so the calls alternate: the interstitial
            // first, then the video, then the interstitial again. A video skipped because of the
            // no-ads purchase still uses up its turn.
            if (isAdsTurn == 1)
            {
                Debug.Log("SHOW ADMOB ADS");
                isAdsTurn = 2;
                // Needs a scene object named Admob_DnD that carries an Admob_scripts component.
                // GameObject.Find returns null otherwise, and the chained call then throws.
                GameObject.Find("Admob_DnD").GetComponent<Admob_scripts>().ShowInterstitial();

            }
            else if (isAdsTurn == 2)
            {
                Debug.Log("SHOW Vid ADS");
                isAdsTurn = 1;
                // The no-ads purchase flag from IAPScript suppresses only this video branch.
                if (!IAPScript.IsNoAdsPurchased)
                {
                    ShowUnityVidAd();
                }
                else
                {
                    print("Node is activated");
                }

            }
            incrementShowAds = 0;
            print("Shown.. " + incrementShowAds);

        }
    }


    public void ShowUnityVidAd()
    {
        // Initialize runs on every call, right before IsReady. Unity Ads initialises
        // asynchronously, so an early call can find no ad ready and show nothing.
        Advertisement.Initialize("YOUR_UNITY_GAME_ID", false);
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            print("unity Ads not Ready");
        }
    }

    //from checkpoints having the second checkpoint 
    public static void PrepareGameOver1()
    {
        // Static respawn without the ad step. Either purchase flag routes to CP_Position, which
        // also covers the second-checkpoint flags through its ordered scan.
        if (isCheckPoint || isCheckPoint2)
        {
            CP_Position();
        }

        else
        {
            // Same level-start reset as in PrepareGameOver. In addition, when
            // GameOver.health_tower is false, it hides the player health panel and the tower
            // machine effect.
            GameObject.Find("CanvasInput").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("Player").transform.position = new Vector3(0.1f, 0.2f, 0.9f);
            GameObject.Find("Player").GetComponent<Rigidbody>().Sleep();
            ischeckpoint = false;
            if (!GameOver.health_tower)
            {

                GameObject.Find("CanvasPlayerHealth").transform.GetChild(0).gameObject.SetActive(false);
                // Builds the path from the current level. For example, level 3 gives Level3 / L3 /
                // TowerShock / Machine / first child / first child. If any step is missing,
                // Transform.Find returns null and the next access throws.
                GameObject.Find("Level" + GameLoader.CurrentLevel.ToString ()).transform.Find("L" + GameLoader.CurrentLevel.ToString ()).transform.Find ( "TowerShock" ).transform.Find("Machine").GetChild(0).transform.GetChild(0).gameObject.SetActive ( false );
            }
        }
    }
    /// <summary>
    /// Each tag check is an independent if, and a collider has one tag, so at most one branch runs
    /// per entry. Tags ending in 1 open the first panel and tags ending in 2 open the second. A
    /// branch sets the level flag at entry, before any payment. A respawn still needs isCheckPoint
    /// or isCheckPoint2, which in this class only the Yes handlers set, through GetCheckPoint and
    /// GetCheckPoint2.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        //for the checkpooint 1
        if (other.gameObject.tag == "L21")
        {
            // Restores the Yes/No layout, because a failed purchase leaves only the Ok button
            // visible on this panel.
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);

            // Tells other classes that an offer panel is up. This class sets it but does not clear
            // it.
            GameOver.isCanvasOn = true;
            // Stops the ball while the player decides. Time.timeScale is not changed here.
            GameObject.Find("Player").GetComponent<Rigidbody>().Sleep();

            GameObject.Find("CanvasCheckPoint").transform.GetChild(0).gameObject.SetActive(true);
            Message.text = "Do you want to get insurance of ball?";
            Cost.text = "20";
            // Insurance prices on the first panel: L21 20, L31/L41/L51 30, L61 40, L71 50, L81 70,
            // L91 80, L101 100.
            cost_checkpoint = 20;

            isL21st = true;

            isHealthCheckpoint = true;
            
    }


        if (other.gameObject.tag == "L31")
        {
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);

            GameOver.isCanvasOn = true;
            GameObject.Find("Player").GetComponent<Rigidbody>().Sleep();

            GameObject.Find("CanvasCheckPoint").transform.GetChild(0).gameObject.SetActive(true);
            Message.text = "Do you want to get insurance of ball??";
            Cost.text = "30";
            cost_checkpoint = 30;

            isL31st = true;

            isHealthCheckpoint = true;

        }

        if (other.gameObject.tag == "L41")
        {
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);

            GameOver.isCanvasOn = true;
            GameObject.Find("Player").GetComponent<Rigidbody> ().Sleep ();

            GameObject.Find("CanvasCheckPoint").transform.GetChild(0).gameObject.SetActive(true);
            Message.text = "Do you want to get insurance of ball?";
            Cost.text = "30";
            cost_checkpoint = 30;

            isL41st = true;

            isHealthCheckpoint = true;

        }
        //for checkpoint 2
        if (other.gameObject.tag == "L42")
        {
            // Second-checkpoint offers use the second panel and its Message_ and Cost_. They share
            // the single cost_checkpoint field, so the most recently entered trigger sets the
            // price whichever panel's Yes is pressed.
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);

            GameOver.isCanvasOn = true;
            GameObject.Find("Player").GetComponent<Rigidbody>().Sleep();

            GameObject.Find("CanvasCheckPoint2").transform.GetChild(0).gameObject.SetActive(true);

            Message_.text = "Do you want to get insurance of ball??";
            Cost_.text = "50";
            // Insurance prices on the second panel: L42/L52/L62 50, L72 70, L82 90, L92 100, L102
            // 120.
            cost_checkpoint = 50;

            isL42nd = true;

            isHealthCheckpoint = true;
        }

        if (other.gameObject.tag == "L51")
        {
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);
            
            GameOver.isCanvasOn = true;
            GameObject.Find("Player").GetComponent<Rigidbody>().Sleep();

            GameObject.Find("CanvasCheckPoint").transform.GetChild(0).gameObject.SetActive(true);
            Message.text = "Do you want to get insurance of ball??";
            Cost.text = "30";
            cost_checkpoint = 30;

            isL51st = true;

            isHealthCheckpoint = true;

        }
        if (other.gameObject.tag == "L52")
        {
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);

            GameOver.isCanvasOn = true;
            GameObject.Find("Player").GetComponent<Rigidbody>().Sleep();

            GameObject.Find("CanvasCheckPoint2").transform.GetChild(0).gameObject.SetActive(true);

            Message_.text = "Do you want to get insurance of ball??";
            Cost_.text = "50";
            cost_checkpoint = 50;

            // This is the only insurance branch that also clears the pending first-checkpoint
            // offer. After it, OnClickNo and OnClickOk skip their respawn unless ischeckpoint2 is
            // set.
            ischeckpoint = false;
            isL52nd = true;

            isHealthCheckpoint = true;
        }
        if (other.gameObject.tag == "L61")
        {
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);

            GameOver.isCanvasOn = true;
            GameObject.Find("Player").GetComponent<Rigidbody>().Sleep();

            GameObject.Find("CanvasCheckPoint").transform.GetChild(0).gameObject.SetActive(true);
            Message.text = "Do you want to get insurance of ball??";
            Cost.text = "40";
            cost_checkpoint = 40;

            isL61st = true;

            isHealthCheckpoint = true;

        }
        if (other.gameObject.tag == "L62")
        {
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);

            GameOver.isCanvasOn = true;
            GameObject.Find("Player").GetComponent<Rigidbody>().Sleep();

            GameObject.Find("CanvasCheckPoint2").transform.GetChild(0).gameObject.SetActive(true);

            Message_.text = "Do you want to get insurance of ball??";
            Cost_.text = "50";
            cost_checkpoint = 50;

            isL62nd = true;

            isHealthCheckpoint = true;
        }

        if (other.gameObject.tag == "L71")
        {
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);

            GameOver.isCanvasOn = true;
            GameObject.Find("Player").GetComponent<Rigidbody>().Sleep();

            GameObject.Find("CanvasCheckPoint").transform.GetChild(0).gameObject.SetActive(true);
            Message.text = "Do you want to get insurance of ball??";
            Cost.text = "50";
            cost_checkpoint = 50;

            isL71st = true;

            isHealthCheckpoint = true;

        }
        if (other.gameObject.tag == "L72")
        {
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);

            GameOver.isCanvasOn = true;
            GameObject.Find("Player").GetComponent<Rigidbody>().Sleep();

            GameObject.Find("CanvasCheckPoint2").transform.GetChild(0).gameObject.SetActive(true);

            Message_.text = "Do you want to get insurance of ball??";
            Cost_.text = "70";
            cost_checkpoint = 70;

            isL72nd = true;
            isHealthCheckpoint = true;
        }

        if (other.gameObject.tag == "L81")
        {
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);

            GameOver.isCanvasOn = true;
            GameObject.Find("Player").GetComponent<Rigidbody>().Sleep();

            GameObject.Find("CanvasCheckPoint").transform.GetChild(0).gameObject.SetActive(true);
            Message.text = "Do you want to get insurance of ball??";
            Cost.text = "70";
            cost_checkpoint = 70;

            isL81st = true;

            isHealthCheckpoint = true;
        }
        if (other.gameObject.tag == "L82")
        {
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);

            GameOver.isCanvasOn = true;
            GameObject.Find("Player").GetComponent<Rigidbody>().Sleep();

            GameObject.Find("CanvasCheckPoint2").transform.GetChild(0).gameObject.SetActive(true);

            Message_.text = "Do you want to get insurance of ball??";
            Cost_.text = "90";
            cost_checkpoint = 90;

            isL82nd = true;

            isHealthCheckpoint = true;
        }
        if (other.gameObject.tag == "L91")
        {
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);

            GameOver.isCanvasOn = true;
            GameObject.Find("Player").GetComponent<Rigidbody>().Sleep();

            GameObject.Find("CanvasCheckPoint").transform.GetChild(0).gameObject.SetActive(true);
            Message.text = "Do you want to get insurance of ball??";
            Cost.text = "80";
            cost_checkpoint = 80;
            isL91st = true;

            isHealthCheckpoint = true;
        }
        if (other.gameObject.tag == "L92")
        {
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);

            GameOver.isCanvasOn = true;
            GameObject.Find("Player").GetComponent<Rigidbody>().Sleep();

            GameObject.Find("CanvasCheckPoint2").transform.GetChild(0).gameObject.SetActive(true);

            Message_.text = "Do you want to get insurance of ball??";
            Cost_.text = "100";
            cost_checkpoint = 100;

            isL92nd = true;

            isHealthCheckpoint = true;
        }
        if (other.gameObject.tag == "L101")
        {
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);

            GameOver.isCanvasOn = true;
            GameObject.Find("Player").GetComponent<Rigidbody>().Sleep();

            GameObject.Find("CanvasCheckPoint").transform.GetChild(0).gameObject.SetActive(true);
            Message.text = "Do you want to get insurance of ball??";
            Cost.text = "100";
            cost_checkpoint = 100;

            isL101st = true;
            isHealthCheckpoint = true;
            print("enter in the trigger..........");

        }
        if (other.gameObject.tag == "L102")
        {
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);

            GameOver.isCanvasOn = true;
            GameObject.Find("Player").GetComponent<Rigidbody>().Sleep();

            GameObject.Find("CanvasCheckPoint2").transform.GetChild(0).gameObject.SetActive(true);

            Message_.text = "Do you want to get insurance of ball??";
            Cost_.text = "120";
            cost_checkpoint = 120;

            isL102nd = true;

            isHealthCheckpoint = true;
        }

        // Entering the first checkpoint zone respawns at once if it was already bought. Otherwise
        // it opens the purchase offer. Unlike the insurance branches, it does not put the Player
        // to sleep.
        if (other.gameObject.tag == "CheckPoint1")
        {
            print("get the value::" + isCheckPoint);
            print("enter in the trigger of ground floor..........");
            if (isCheckPoint)

            {
                print("get the checkpoint....");
                // isCheckPoint is true here, so PrepareGameOver takes its CP_Position branch after
                // showing an ad.
                PrepareGameOver();
            }
            else 
            {
                GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
                GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
                GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);

            GameOver.isCanvasOn = true;
            GameObject.Find("CanvasCheckPoint").transform.GetChild(0).gameObject.SetActive(true);

            Message.text = "Do you want to reach at checkpoint??";
                // Reach-checkpoint prices by level: 2 is 50, 3 to 5 are 70, 6 is 80, 7 is 100, 8
                // is 120, 9 is 150, 10 is 200. On level 1 or any other level, no branch matches,
                // so cost_checkpoint and the Cost text keep their earlier values.
                if (GameLoader.CurrentLevel == 2)
                {
                    Cost.text = "50";
                    cost_checkpoint = 50;
                }
                if (GameLoader.CurrentLevel == 3)
                {
                    Cost.text = "70";
                    cost_checkpoint = 70;
                }
                if (GameLoader.CurrentLevel == 4)
                {
                    Cost.text = "70";
                    cost_checkpoint = 70;
                }
                if (GameLoader.CurrentLevel == 5)
                {
                    Cost.text = "70";
                    cost_checkpoint = 70;
                }
                if (GameLoader.CurrentLevel == 6)
                {
                    Cost.text = "80";
                    cost_checkpoint = 80;
                }
                if (GameLoader.CurrentLevel == 7)
                {
                    Cost.text = "100";
                    cost_checkpoint = 100;
                }
                if (GameLoader.CurrentLevel == 8)
                {
                    Cost.text = "120";
                    cost_checkpoint = 120;
                }
                if (GameLoader.CurrentLevel == 9)
                {
                    Cost.text = "150";
                    cost_checkpoint = 150;
                }
                if (GameLoader.CurrentLevel == 10)
                {
                    Cost.text = "200";
                    cost_checkpoint = 200;
                }

            // Marks this as a pending reach-checkpoint offer. OnClickYes then respawns right after
            // paying, and OnClickNo and OnClickOk respawn without a purchase.
            ischeckpoint = true;
                isHealthCheckpoint = true;
            }
        }

        //for the second checkpoint
        if (other.gameObject.tag == "CheckPoint2")
        {
            print("second checkpoin:::::::" + isCheckPoint2);
            if (isCheckPoint2)
            {
                
                PrepareGameOver();
            }
            else
            {
                print("second chk............");
                // Clears the first panel's message before the second panel is shown.
                Message.text = "";

                GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
                GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
                GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);

                GameOver.isCanvasOn = true;
            GameObject.Find("CanvasCheckPoint2").transform.GetChild(0).gameObject.SetActive(true);

            Message_.text = "Do you want to reach at checkpoint??";
                // Second-checkpoint prices: levels 4 to 6 are 80, 7 is 120, 8 is 150, 9 is 200, 10
                // is 250. Below level 4, cost_checkpoint keeps its previous value.
                if (GameLoader.CurrentLevel == 4)
                {
                    Cost_.text = "80";
                    cost_checkpoint = 80;
                }
                if (GameLoader.CurrentLevel == 5)
                {
                    Cost_.text = "80";
                    cost_checkpoint = 80;
                }
                if (GameLoader.CurrentLevel == 6)
                {
                    Cost_.text = "80";
                    cost_checkpoint = 80;
                }
                if (GameLoader.CurrentLevel == 7)
                {
                    Cost_.text = "120";
                    cost_checkpoint = 120;
                }
                if (GameLoader.CurrentLevel == 8)
                {
                    Cost_.text = "150";
                    cost_checkpoint = 150;
                }
                if (GameLoader.CurrentLevel == 9)
                {
                    Cost_.text = "200";
                    cost_checkpoint = 200;
                }
                if (GameLoader.CurrentLevel == 10)
                {
                    Cost_.text = "250";
                    cost_checkpoint = 250;
                }

            ischeckpoint2 = true;

            isHealthCheckpoint = true;
                print("check point value main:::::" + ischeckpoint2 + ":::::" + isCheckPoint2);
            }
        }
    }

    /// <summary>
    /// Waits four seconds of scaled game time, then only logs. With Time.timeScale at 0, the wait
    /// would not finish.
    /// </summary>
    IEnumerator WaitAndOff()
    {
        yield return new WaitForSeconds(4f);
        print("before the animation....");
        print("after the animation stop...");
    }

    /// <summary>
    /// Resumes time, camera follow and input before checking coins. Coins equal to the cost are
    /// accepted. For example, 120 coins with a cost of 70 saves 50, and 70 coins with a cost of 70
    /// saves 0.
    /// </summary>
    public void OnClickYes()
    {
        Time.timeScale = 1f;
        GameObject.Find("Main Camera").gameObject.GetComponent<CameraFollow>().enabled = true;
        GameObject.Find("CanvasInput").transform.GetChild(0).gameObject.SetActive(true);

        if (PlayerPrefs.GetInt(PPs.PPSTotalEarnCoin) >= cost_checkpoint)
        {
            int total_coins = PlayerPrefs.GetInt(PPs.PPSTotalEarnCoin);
            int left_coin = total_coins - cost_checkpoint;
            PlayerPrefs.SetInt(PPs.PPSTotalEarnCoin, left_coin);
            PlayerPrefs.Save();
            // The coin display is rewritten from the saved value, so it matches PlayerPrefs after
            // the save.
            GameObject.Find("CanvasInput").transform.Find("Canvas").transform.Find("txtEarn").GetComponent<Text>().text = "" + PlayerPrefs.GetInt(PPs.PPSTotalEarnCoin);

            // Resets the panel to its Yes/No layout for the next offer before hiding it.
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
            GetCheckPoint();

            GameObject.Find("CanvasCheckPoint").transform.GetChild(0).gameObject.SetActive(false);
            // Only a reach-checkpoint offer respawns at once. An insurance purchase just records
            // the purchase and play continues. The level flag comes from GameLoader.CurrentLevel,
            // and levels outside 2 to 10 set none, so CP_Position can only use flags that are
            // already true. ischeckpoint stays true after the respawn.
            if (ischeckpoint)
            {
                if (GameLoader.CurrentLevel == 2)
                {
                    isL21st = true;
                }
                else if (GameLoader.CurrentLevel == 3)
                {
                    isL31st = true;
                }
                else if (GameLoader.CurrentLevel == 4)
                {
                    isL41st = true;
                }
                else if (GameLoader.CurrentLevel == 5)
                {
                    isL51st = true;
                }
                else if (GameLoader.CurrentLevel == 6)
                {
                    isL61st = true;
                }
                else if (GameLoader.CurrentLevel == 7)
                {
                    print("level 7..........");
                    isL71st = true;
                }
                else if (GameLoader.CurrentLevel == 8)
                {
                    isL81st = true;
                }
                else if(GameLoader.CurrentLevel == 9)
                {
                    isL91st = true;
                }
                else if (GameLoader.CurrentLevel == 10)
                {
                    isL101st = true;
                }
                PrepareGameOver();
            }
        }
        else
        {
            // The game stays paused until Ok is pressed.
            Time.timeScale = 0f;
            // With too few coins, nothing is deducted and no flag changes. The panel switches to
            // the Ok-only layout and shows the price the player cannot afford.
            Message.text = "No Enough Coin for purchase the checkpoint.";
            Cost.text = "" + cost_checkpoint;
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(false);
            GameObject.Find("CanvasCheckPoint").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Declining clears both purchase flags, including one bought earlier. With a pending offer,
    /// PrepareGameOver therefore falls through to the level-start branch. The pending flags and the
    /// health-over flag are then consumed.
    /// </summary>
    public void OnClickNo()
    {
        Time.timeScale = 1f;
        print("Time value::::::::" + Time.timeScale);
        GameObject.Find("CanvasInput").transform.GetChild(0).gameObject.SetActive(true);
        GameObject.Find("Main Camera").gameObject.GetComponent<CameraFollow>().enabled = true;
        // Only the first panel is hidden here. OnClickNo1 handles the second panel.
        GameObject.Find("CanvasCheckPoint").transform.GetChild(0).gameObject.SetActive(false);
        isCheckPoint = false;
        isCheckPoint2 = false;
        if (ischeckpoint || ischeckpoint2)
        {
            PrepareGameOver();
            ischeckpoint = false;
            ischeckpoint2 = false;
            CoinEarn.isHealthover = false;
        }
        // When health has run out, the ball also restarts from the level start. The flag is
        // consumed here, or by the respawn above.
        if (CoinEarn.isHealthover)
        {
            PrepareGameOver();
            CoinEarn.isHealthover = false;
        }
    }
    /// <summary>
    /// Dismisses the not-enough-coins message. A pending offer respawns using whichever purchase
    /// flag is still set, or the level start if none is. Unlike OnClickNo, it leaves the pending
    /// and health-over flags set. When health has run out, the fail panel opens.
    /// </summary>
    public void OnClickOk()
    {
        Time.timeScale = 1f;
        GameObject.Find("CanvasInput").transform.GetChild(0).gameObject.SetActive(true);
        GameObject.Find("Main Camera").gameObject.GetComponent<CameraFollow>().enabled = true;
        GameObject.Find("CanvasCheckPoint").transform.GetChild(0).gameObject.SetActive(false);
        if (ischeckpoint || ischeckpoint2)
        {
            PrepareGameOver();
        }
        if (CoinEarn.isHealthover)
        {
            GameObject.Find("CanvasGameFail").transform.GetChild(0).gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Second-panel version of OnClickYes. After payment, GetCheckPoint2 clears isCheckPoint, so
    /// PrepareGameOver uses CP_Position1.
    /// </summary>
    public void OnClickYes1()
    {
        print("check point value yes btn:::::" + ischeckpoint2 + ":::::" + isCheckPoint2);
        Time.timeScale = 1f;
        GameObject.Find("CanvasInput").transform.GetChild(0).gameObject.SetActive(true);
        GameObject.Find("Main Camera").gameObject.GetComponent<CameraFollow>().enabled = true;

        if (PlayerPrefs.GetInt(PPs.PPSTotalEarnCoin) >= cost_checkpoint)
            
            {
            int total_coins = PlayerPrefs.GetInt(PPs.PPSTotalEarnCoin);
            int left_coin = total_coins - cost_checkpoint;
            PlayerPrefs.SetInt(PPs.PPSTotalEarnCoin, left_coin);
            PlayerPrefs.Save();
            GameObject.Find("CanvasInput").transform.Find("Canvas").transform.Find("txtEarn").GetComponent<Text>().text = "" + PlayerPrefs.GetInt(PPs.PPSTotalEarnCoin);

            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(false);
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(true);
            GetCheckPoint2();

            GameObject.Find("CanvasCheckPoint2").transform.GetChild(0).gameObject.SetActive(false);
            // For levels 4 to 10, the first flag is cleared and the second is set. CP_Position
            // checks the first flag of a level before the second, so without this swap
            // PrepareGameOver1 would place the ball at the first checkpoint.
            if (ischeckpoint2)
            {
                if (GameLoader.CurrentLevel == 4)
                {
                    isL41st = false;
                    isL42nd = true;
                }
                else if (GameLoader.CurrentLevel == 5)
                {
                    isL51st = false;
                    isL52nd = true;
                }
                else if (GameLoader.CurrentLevel == 6)
                {
                    isL61st = false;
                    isL62nd = true;
                }
                else if(GameLoader.CurrentLevel == 7)
                {
                    isL71st = false;
                    isL72nd = true;
                }
                else if (GameLoader.CurrentLevel == 8) 
                {
                    isL81st = false;
                    isL82nd = true;
                }
                else if (GameLoader.CurrentLevel == 9)
                {
                    isL91st = false;
                    isL92nd = true;
                }        
                else if (GameLoader.CurrentLevel == 10)
                {
                    isL101st = false;
                    isL102nd = true;
                }
                PrepareGameOver();
            }
        }
        else
        {
            // On failure, every second-checkpoint flag and isCheckPoint2 is cleared, including
            // flags that insurance triggers set on entry. The first-checkpoint flags and
            // isCheckPoint are left untouched.
            isL42nd = false;
            isL52nd = false;
            isL62nd = false;
            isL72nd = false;
            isL82nd = false;
            isL92nd = false;
            isL102nd = false;
            isCheckPoint2 = false;

            Time.timeScale = 0f;
            Message_.text = "No Enough Coin for purchase the checkpoint.";
            Cost_.text = "" + cost_checkpoint;
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnOk").GetComponent<Button>().gameObject.SetActive(true);
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnYes").GetComponent<Button>().gameObject.SetActive(false);
            GameObject.Find("CanvasCheckPoint2").transform.Find("Canvas").transform.Find("btnNo").GetComponent<Button>().gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Clears only isCheckPoint2. If the first checkpoint is still bought, a pending second offer
    /// respawns there through CP_Position. Unlike OnClickNo, the health-over branch does not reset
    /// CoinEarn.isHealthover.
    /// </summary>
    public void OnClickNo1()
    {
        Time.timeScale = 1f;
        print("check point value no btn:::::" + ischeckpoint2 + ":::::" + isCheckPoint2);
        GameObject.Find("CanvasInput").transform.GetChild(0).gameObject.SetActive(true);
        GameObject.Find("CanvasCheckPoint2").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("Main Camera").gameObject.GetComponent<CameraFollow>().enabled = true;
        isCheckPoint2 = false;
        if (ischeckpoint2)
        {
            PrepareGameOver();
            ischeckpoint = false;
            ischeckpoint2 = false;
        }
        else if (CoinEarn.isHealthover)
        {
            PrepareGameOver();
        }
    }
    /// <summary>
    /// Dismisses the second panel's not-enough-coins message. A pending second offer respawns, and
    /// then only ischeckpoint2 is cleared. A health-over state opens the fail panel.
    /// </summary>
    public void OnClickOk1()
    {
        Time.timeScale = 1f;
        print("check point value ok btn:::::" + ischeckpoint2 + ":::::" + isCheckPoint2);
        print("Value of the first checkpoint:::" + isCheckPoint);
        print("value of the first chk:::::::" + isL101st);
        GameObject.Find("CanvasInput").transform.GetChild(0).gameObject.SetActive(true);
        GameObject.Find("Main Camera").gameObject.GetComponent<CameraFollow>().enabled = true;
        GameObject.Find("CanvasCheckPoint2").transform.GetChild(0).gameObject.SetActive(false);
        if (ischeckpoint2)
        {
            PrepareGameOver();
            ischeckpoint2 = false;
        }
        
        if (CoinEarn.isHealthover)
        {
            
            GameObject.Find("CanvasGameFail").transform.GetChild(0).gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Moves the Player to the position of the first true branch and zeroes its velocity, so it
    /// does not keep falling or rolling. If no flag matches, the Player is not moved. For example,
    /// on level 5 with both isL51st and isL52nd true, the isL51st coordinates win because that flag
    /// is checked first.
    /// </summary>
    public static void CP_Position()
    {
        if (isL11st)
        {
            // The level-1 branch is the only one that does not require isHealthCheckpoint.
            GameObject.Find("Player").transform.position = new Vector3(26f, -0.4f, 1.1f);
            GameObject.Find("Player").GetComponent<Rigidbody> ().velocity = Vector3.zero;

        }
        else if (isL21st && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(40f, 0.6f, -9f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL31st && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(57.06f, -2.2f, -14f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL41st && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(56.5f, -1.91f, 17f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL42nd && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(80.3f, 2.21f, 9.07f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL51st && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(48.28f, 0.68f, -22.3f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL52nd && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(15.94f, 0.49f, -3.46f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL61st && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(44.49f, 0.69f, -12.26f);
            GameObject.Find("Player").GetComponent<Rigidbody> ().velocity = Vector3.zero;

        }
        else if (isL62nd && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(82.19f, 0.74f, -55.29f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL71st && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(51.08f, -0.4f, -9.61f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL72nd && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(80.47f, 0.72f, -43.67f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL81st && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(5.3f, -0.37f, -12.56f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL82nd && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(13.29f, -0.38f, -44.73f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL91st && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(37.83f, 0.71f, 0.98f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL92nd && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(75.68f, 4.12f, -15.162f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL101st && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(53.86f, -0.36f, -26.07f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL102nd && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(49.86f, 0.73f, 9.23f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }

    }
    /// <summary>
    /// Same as CP_Position but limited to second-checkpoint flags, so a stray first-checkpoint flag
    /// cannot take priority. With no match, the Player stays where it is.
    /// </summary>
    public static void CP_Position1()
    {
        if (isL42nd && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(80.3f, 2.21f, 9.07f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL52nd && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(15.94f, 0.49f, -3.46f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL62nd && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(82.19f, 0.74f, -55.29f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL72nd && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(80.47f, 0.72f, -43.67f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL82nd && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(13.29f, -0.38f, -44.73f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if (isL92nd && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(75.68f, 4.12f, -15.162f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }
        else if(isL102nd && isHealthCheckpoint)
        {
            GameObject.Find("Player").transform.position = new Vector3(49.86f, 0.73f, 9.23f);
            GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;

        }

    }

    /// <summary>
    /// Resets every static checkpoint flag. Static fields outlive scene loads, so this is needed
    /// before a level can start without old purchases. The ad counters, isAdsTurn and
    /// cost_checkpoint are not reset.
    /// </summary>
    public void False_tag()
    {
        isL11st = false;
        isL21st = false;
        isL31st = false;
        isL41st = false;
        isL42nd = false;
        isL51st = false;
        isL52nd = false;
        isL61st = false;
        isL62nd = false;
        isL71st = false;
        isL72nd = false;
        isL81st = false;
        isL82nd = false;
        isL91st = false;
        isL92nd = false;
        isL101st = false;
        isL102nd = false;
        isCheckPoint = false;
        isCheckPoint2 = false;
        isHealthCheckpoint = false;
       
        ischeckpoint = false;
        ischeckpoint2 = false;

    }

}
