/*
 * Runs the main menu panel: it shows the iOS exit button only on iPhone, refreshes the coin total
 * every frame, and keeps the audio on/off state as 1 or 0 in PlayerPrefs. Navigation handlers
 * activate the first child of a named canvas and hide this panel. Play starts an async load of
 * GamePlay and shows the loader canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMainmenu : MonoBehaviour
{
    /// <summary>
    /// Cached in Start. Update and the audio methods read it, so they need Start to have run first.
    /// </summary>
    Transform
      canv_trans;
    public Sprite sprtOnAudio;
    public Sprite sprtOffAudio;

    public GameObject btn_iosExit;

    void Start()
    {
        // On other platforms, such as the editor, the button keeps whatever active state the scene
        // gave it.
        if (Application.platform == RuntimePlatform.Android)
        {
            btn_iosExit.SetActive(false);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            btn_iosExit.SetActive(true);
        }

        canv_trans = this.gameObject.transform;
        Debug.Log("Robin IAP script start_mainmenu");
    }

    void Update()
    {
        // GetInt returns 0 for a missing key, so a new player sees 0.
        canv_trans.Find("txtEarn").GetComponent<UnityEngine.UI.Text>().text = "" + PlayerPrefs.GetInt(PPs.PPSTotalEarnCoin);
    }

    void ShowAds()
    {
    }

    public void SetInputToggle()
    {
    }

    public void SetAudioToggle()
    {
        // Any stored value other than 1, including an unset key, counts as muted.
        if (PlayerPrefs.GetInt(PPs.PPAUDIO_TOGGLE) == 1)
        {
            AudioListener.volume = 1;
            canv_trans.Find("btnSound").GetComponent<Image>().sprite = sprtOnAudio;
        }
        else
        {
            AudioListener.volume = 0;
            canv_trans.Find("btnSound").GetComponent<Image>().sprite = sprtOffAudio;
        }
    }

    public void OnClickSetting()
    {
        GameObject.Find("CanvSetting").transform.GetChild(0).gameObject.SetActive(true);
        this.gameObject.SetActive(false);
    }
    public void OnclickSetting_Exit()
    {
        GameObject.Find("MainMenu").transform.GetChild(0).gameObject.SetActive(true);
        this.gameObject.SetActive(false);
    }
    public void OnClick_Help_Open()
    {
        GameObject.Find("CanvInstruction").transform.GetChild(0).gameObject.SetActive(true);
        this.gameObject.SetActive(false);
    }
    public void OnClick_Help_Close()
    {
        GameObject.Find("MainMenu").transform.GetChild(0).gameObject.SetActive(true);
        this.gameObject.SetActive(false);
    }
    public void OnClickLevels()
    {
        GameObject.Find("CanvLevels").transform.GetChild(0).gameObject.SetActive(true);
        this.gameObject.SetActive(false);
    }
    public void OnClickInfo()
    {
        GameObject.Find("CanvInstruction").transform.GetChild(0).gameObject.SetActive(true);
        this.gameObject.SetActive(false);
    }


    public void OnClickExit()
    {
        Application.Quit();
    }

    public void OnClickRateUs()
    {
        Application.OpenURL(PPs.RATE_US);
    }

    public void OnClickPlay()
    {

        AsyncOperation loadLevel = Application.LoadLevelAsync("GamePlay");
        GameObject.Find("CanvLoader_").transform.GetChild(0).gameObject.SetActive(true);
        if (loadLevel.isDone)
        {
            Application.LoadLevel("GamePlay");
        }
    }


    public void OnClickAudioToggle()
    {
        // Flips 1 to 0 and 0 to 1. For example, stored 1 gives volume 0, stores 0 and shows the
        // off sprite. An unset key reads as 0, so the first click turns sound on. Other values
        // match neither branch, and only Save runs.
        if (PlayerPrefs.GetInt(PPs.PPAUDIO_TOGGLE) == 1)
        {
            AudioListener.volume = 0;
            PlayerPrefs.SetInt(PPs.PPAUDIO_TOGGLE, 0);
            canv_trans.Find("btnSound").GetComponent<Image>().sprite = sprtOffAudio;
        }
        else if (PlayerPrefs.GetInt(PPs.PPAUDIO_TOGGLE) == 0)
        {
            AudioListener.volume = 1;
            PlayerPrefs.SetInt(PPs.PPAUDIO_TOGGLE, 1);
            canv_trans.Find("btnSound").GetComponent<Image>().sprite = sprtOnAudio;
        }

        PlayerPrefs.Save();
    }






    public void OnClickIos_Exit()
    {
        // Depends on the static PlayPauseExit.PPE_obj already being set by that class.
        PlayPauseExit.PPE_obj.OnClickIphoneExit();
    }


}
