/*
 * Runs the settings panel: Start marks one of four theme highlight images from the stored theme
 * name, loads both volume sliders and labels the input toggle from PlayerPrefs. Each theme button
 * enables its own image, disables the other three and saves the name. The slider and toggle
 * handlers write their values back and save at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISetting : MonoBehaviour
{
    Transform
      canv_trans;
    public Image sky, yellow, green, pink;
    public Slider sound;
    public Slider music;
    /// <summary>
    /// Static, so it counts Start calls across every instance of this panel; only the first call,
    /// at 0, writes the interstitial log.
    /// </summary>
    public static int isInterstialShow = 0;

    public string strpp_url;//privacy policy



    void Start()
    {
        showAds();
        canv_trans = this.gameObject.transform;
        print("Theme color::::::::" + PlayerPrefs.GetString(PPs.THEMECOLOR));

        // All four are cleared first so exactly one ends up enabled. An unset key reads as an
        // empty string and falls to the last branch, showing sky.
        sky.enabled = false;
        yellow.enabled = false;
        green.enabled = false;
        pink.enabled = false;
        if (PlayerPrefs.GetString(PPs.THEMECOLOR) == "Sky")
        {
            sky.enabled = true;
        }
        else if (PlayerPrefs.GetString(PPs.THEMECOLOR) == "Yellow")
        {
            yellow.enabled = true;
        }
        else if (PlayerPrefs.GetString(PPs.THEMECOLOR) == "Green")
        {
            green.enabled = true;
        }

        else if (PlayerPrefs.GetString(PPs.THEMECOLOR) == "Red")
        {
            // The pink image is keyed by the name Red, the same string OnClickPinkBtn saves.
            pink.enabled = true;
        }

        else
        {
            sky.enabled = true;

        }


        // GetFloat returns 0 for an unset key, so both sliders start at 0 on first run.
        sound.value = PlayerPrefs.GetFloat(PPs.SOUNDVOLUME);
        music.value = PlayerPrefs.GetFloat(PPs.MUSICVOLUME);

        // Must run after canv_trans is cached above, since it looks up the toggle label through
        // it.
        SetInputToggle();
    }

    public void PrivacyPloyBtn()
    {
        Application.OpenURL(strpp_url);

    }

    void showAds()
    {
        if (isInterstialShow == 0)
        {
            print("Show fb interstial ads*****************");
        }
        isInterstialShow++;
    }

    void Update()
    {

    }
    public void OnClickSkyBtn()
    {
        sky.enabled = true;
        yellow.enabled = false;
        green.enabled = false;
        pink.enabled = false;
        PlayerPrefs.SetString(PPs.THEMECOLOR, "Sky");
        PlayerPrefs.Save();
    }
    public void OnClickYellowBtn()
    {
        yellow.enabled = true;
        sky.enabled = false;
        green.enabled = false;
        pink.enabled = false;
        PlayerPrefs.SetString(PPs.THEMECOLOR, "Yellow");
        PlayerPrefs.Save();
    }
    public void OnClickGreenBtn()
    {
        green.enabled = true;
        yellow.enabled = false;
        sky.enabled = false;
        pink.enabled = false;
        PlayerPrefs.SetString(PPs.THEMECOLOR, "Green");
        PlayerPrefs.Save();
    }
    public void OnClickPinkBtn()
    {
        pink.enabled = true;
        yellow.enabled = false;
        green.enabled = false;
        sky.enabled = false;
        PlayerPrefs.SetString(PPs.THEMECOLOR, "Red");
        PlayerPrefs.Save();
    }

    public void OnSoundValueChanged()
    {
        PlayerPrefs.SetFloat(PPs.SOUNDVOLUME, sound.value);
        PlayerPrefs.Save();
    }
    public void OnMusicValueChanged()
    {
        PlayerPrefs.SetFloat(PPs.MUSICVOLUME, music.value);
        PlayerPrefs.Save();
    }
    public void OnClickInputToggle()
    {
        // Stored 1 means joystick and 0 means D-pad. An unset key reads 0, so the first click
        // switches to joystick, and any other value only reaches Save.
        if (PlayerPrefs.GetInt(PPs.PPINPUT_TOGGLE) == 1)
        {
            PlayerPrefs.SetInt(PPs.PPINPUT_TOGGLE, 0);
            canv_trans.Find("btnInputTlg").Find("Text").GetComponent<Text>().text = "D-PAD";
        }
        else if (PlayerPrefs.GetInt(PPs.PPINPUT_TOGGLE) == 0)
        {
            PlayerPrefs.SetInt(PPs.PPINPUT_TOGGLE, 1);
            canv_trans.Find("btnInputTlg").Find("Text").GetComponent<Text>().text = "JOYSTICK";
        }

        PlayerPrefs.Save();
    }

    public void SetInputToggle()
    {
        // Any value other than 1 is labelled D-PAD, matching the 0 default.
        if (PlayerPrefs.GetInt(PPs.PPINPUT_TOGGLE) == 1)
        {
            canv_trans.Find("btnInputTlg").Find("Text").GetComponent<Text>().text = "JOYSTICK";
        }
        else
        {
            canv_trans.Find("btnInputTlg").Find("Text").GetComponent<Text>().text = "D-PAD";
        }
    }

    public void OnclickSetting_Exit()
    {
        GameObject.Find("MainMenu").transform.GetChild(0).gameObject.SetActive(true);
        this.gameObject.SetActive(false);
    }
}
