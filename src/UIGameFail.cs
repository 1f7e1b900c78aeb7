/*
 * Drives the game-over panel: enabling it may show an ad, plays a sound, stops the camera follow,
 * freezes time and fills two labels from the CoinEarn flags. Ad pacing lives in static fields, so
 * the counter and the AdMob/video alternation carry over across panel activations and scene loads.
 * Replay resets the player and loader, hides the panel and reloads GamePlay. Menu sets the time
 * scale back to 1 and starts loading MainMenu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.Advertisements;

public class UIGameFail : MonoBehaviour
{
    public static string strGreet = string.Empty;
    public static string strResult = string.Empty;
    Transform canvTrans;
    public Color sky;
    public AudioClip canvasSound;

    //-->ads
    private static int incrementShowAds = 0;
    private static int min1 = 1;
    private static int max1 = 2;
    /// <summary>
    /// A value of 1 makes the next ad the AdMob interstitial, and 2 makes it the Unity video; each
    /// pass through the ad branch flips it.
    /// </summary>
    private static int isAdsTurn = 1;
    //<--

    void Start()
    {

    }
    void OnEnable()
    {
        showAds();
        AudioSource source = this.gameObject.GetComponent<AudioSource>();
        if (source == null) source = this.gameObject.AddComponent<AudioSource>();
        source.PlayOneShot(canvasSound);
        GameObject.Find("Main Camera").gameObject.GetComponent<CameraFollow>().enabled = false;
        Time.timeScale = 0.0f;
        canvTrans = this.gameObject.transform;
        if (CoinEarn.isFalldown)
        {
            strGreet = "Try Again";
            strResult = CoinEarn.strReason4GameOver;
        }
        else if (CoinEarn.isHealthover)
        {
            strGreet = "Try Again";
            strResult = "Health Over";
        }
        else
        {
            strGreet = "Try Again";
            strResult = "Health Over";
        }

        canvTrans.Find("txtGreet").GetComponent<UnityEngine.UI.Text>().text = strGreet;
        canvTrans.Find("txtResult").GetComponent<UnityEngine.UI.Text>().text = strResult;
    }

    void showAds()
    {
        incrementShowAds++;
        // Integer Random.Range excludes the max, so with 1 and 2 it returns 1. After a reset the
        // counter goes from 0 to 1 on the next enable, matches, and the ad branch runs every time.
        int adToShow = Random.Range(min1, max1);
        print(incrementShowAds + " == " + adToShow + " || " + incrementShowAds + " == " + max1);
        if (incrementShowAds == adToShow || incrementShowAds == max1)
        {
            if (isAdsTurn == 1)
            {
                Debug.Log("SHOW ADMOB ADS");
                isAdsTurn = 2;
                GameObject.Find("Admob_DnD").GetComponent<Admob_scripts>().ShowInterstitial();
            }


            else if (isAdsTurn == 2)
            {
                Debug.Log("SHOW Vid ADS");
                isAdsTurn = 1;

                // The video is skipped when the no-ads purchase is recorded, but isAdsTurn has
                // already flipped back to 1.
                if (IAPScript.IsNoAdsPurchased == false)
                    ShowUnityVidAd();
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
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            print("unity Ads not Ready");
        }
    }


    public void ResetAll()
    {
        GameObject.Find("Main Camera").gameObject.GetComponent<CameraFollow>().enabled = true;
        // Calls False_tag on the player's second child (index 1). It then puts the player back at
        // a fixed start point with zero velocity and the sky emission colour.
        GameObject.Find("Player").transform.GetChild(1).GetComponent<CheckPointPuchase>().False_tag();
        GameObject.Find("Player").transform.position = new Vector3(0.1f, 0.2f, 0.9f);
        GameObject.Find("Player").GetComponent<Renderer>().material.SetColor("_EmissionColor", sky);
        GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;
        GameObject.Find("Scriptss").GetComponent<GampPlayLoader>().setAllNewStart();
        this.gameObject.SetActive(false);
    }
    public void OnClickReplay()
    {
        ResetAll();
        Application.LoadLevel("GamePlay");
    }
    public void OnClickMenu()
    {
        // Does nothing outside the GamePlay scene. Time scale is set back to 1 before leaving,
        // since it persists across scene loads and would otherwise stay at 0.
        if (Application.loadedLevelName == "GamePlay")
        {
            Time.timeScale = 1.0f;
            this.gameObject.SetActive(false);
            AsyncOperation loadLevel = Application.LoadLevelAsync("MainMenu");
            GameObject.Find("CanvLoader_").transform.GetChild(0).gameObject.SetActive(true);
            if (loadLevel.isDone)
            {
                Application.LoadLevel("MainMenu");
            }
        }
    }
}
