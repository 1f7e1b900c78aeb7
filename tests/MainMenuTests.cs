/*
 * Checks the main menu scene and the values it saves and reads. These are the defaults written on
 * first start, the per-level tables on GameLoader, theme colours, sound and music volume, the
 * input choice and the sound toggle. It also checks the panels behind each menu button, the
 * external links, quitting and the iPhone-only exit. Tests save values, then call Engine.Reset and
 * Scenes.Start to see what a later start reads back, since the PlayerPrefs file outlives the
 * reset.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests : GameTest
{
    [Fact]
    public void StartUp_SavesDefaultsOnce_ReadsThemBack_KeepsOneLoader()
    {
        // A first start with no saved file writes volume 1 and current and max level 1, and fills
        // the ten-level tables. Level 10 needs 21 diamonds, and every level allows 2 tries.
        Scenes.Start();
        Assert.Equal(1f, PlayerPrefs.GetFloat(PPs.SOUNDVOLUME));
        Assert.Equal(1f, PlayerPrefs.GetFloat(PPs.MUSICVOLUME));
        Assert.Equal((1, 1), (PlayerPrefs.GetInt(PPs.PPCURR_LEVEL), PlayerPrefs.GetInt(PPs.PPMAX_LEVEL)));
        Assert.Equal(new[] { 100, 150, 200, 190, 200, 210, 200, 220, 190, 225 }, GameLoader.LevelFinishTimeLimite);
        Assert.Equal(new[] { 10, 20, 40, 50, 50, 40, 52, 50, 52, 54 }, GameLoader.BallHealth);
        Assert.Equal(21, GameLoader.LevelFinishNeededDiamond[9]);
        Assert.Equal(Enumerable.Repeat(2, 10), GameLoader.NumberOfTry);

        // Saved levels 3 and 4 are read back into GameLoader on the next start.
        PlayerPrefs.SetInt(PPs.PPCURR_LEVEL, 3);
        PlayerPrefs.SetInt(PPs.PPMAX_LEVEL, 4);
        PlayerPrefs.Save();
        Engine.Reset();
        Scenes.Start();
        Assert.Equal((3, 4), (GameLoader.CurrentLevel, GameLoader.MaxLevel));

        // Going into a level and back to the menu must leave the same single GameLoader root, not
        // a second one.
        var loader = Obj("GameLoader");
        Do("click MainMenu/Panel/btnPlay", "click CanvasBegin/Panel/btnOk", "touch Level3/L3/Fail", "click CanvasGameFail/Panel/btnMenu");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.Same(loader, Engine.Roots.Single(g => g.name == "GameLoader"));
    }

    [Fact]
    public void Theme_ButtonsSaveAndMark_LoaderColoursMaterials_UnknownIsSky()
    {
        Scenes.Start();
        // btnPink saves Red and marks the fourth button. The loader tints materials with red
        // scaled by 5 for the floor, 2 for the ball and 1 for the globe and sky.
        Do("click MainMenu/Panel/btnSetting", "click CanvSetting/Panel/btnPink");
        Assert.Equal("Red", PlayerPrefs.GetString(PPs.THEMECOLOR));
        Assert.Equal(new[] { false, false, false, true }, Marks());
        var loader = Obj("GameLoader").GetComponent<GameLoader>();
        Assert.Equal(Color.red * 5, loader.floor_Material.GetColor("_EmissionColor"));
        Assert.Equal(Color.red * 2, loader.Ball_.GetColor("_EmissionColor"));
        Assert.Equal(Color.red, loader.Globe_.GetColor("_TintColor"));
        Assert.Equal(Color.red, loader.skybox.GetColor("_Tint"));

        // Yellow is saved and colours the path with yellow times 5; after a restart it shows as
        // the second mark.
        Do("click CanvSetting/Panel/btnYellow", "click CanvSetting/Panel/btnExit");
        Assert.Equal(Color.yellow * 5, loader.Path_.GetColor("_EmissionColor"));
        Engine.Reset();
        Scenes.Start();
        Do("click MainMenu/Panel/btnSetting");
        Assert.Equal(new[] { false, true, false, false }, Marks());

        // An unknown saved theme marks Sky and tints EndRing cyan.
        PlayerPrefs.SetString(PPs.THEMECOLOR, "Purple");
        PlayerPrefs.Save();
        Engine.Reset();
        Scenes.Start();
        Do("click MainMenu/Panel/btnSetting");
        Assert.Equal(new[] { true, false, false, false }, Marks());
        Assert.Equal(Color.cyan, Obj("GameLoader").GetComponent<GameLoader>().EndRing.GetColor("_TintColor"));
    }

    /// <summary>
    /// Enabled state of each theme button's Mark image, in the order Sky, Yellow, Green, Pink.
    /// </summary>
    static bool[] Marks() => new[] { "Sky", "Yellow", "Green", "Pink" }
        .Select(c => Obj("CanvSetting/Panel/btn" + c + "/Mark").GetComponent<Image>().enabled).ToArray();

    [Fact]
    public void Volume_SlidersSave_MusicFollows_StartUpTakesSavedValues()
    {
        Scenes.Start();
        // The sliders save sound 0.3 and music 0.4, and music goes straight to the Music source.
        // After a restart, the saved sound value sets AudioListener.volume and the slider.
        Do("click MainMenu/Panel/btnSetting", "slide CanvSetting/Panel/sldSound 0.3", "slide CanvSetting/Panel/sldMusic 0.4");
        Assert.Equal(0.3f, PlayerPrefs.GetFloat(PPs.SOUNDVOLUME));
        Assert.Equal(0.4f, PlayerPrefs.GetFloat(PPs.MUSICVOLUME));
        Assert.Equal(0.4f, Obj("Music").GetComponent<AudioSource>().volume);

        Engine.Reset();
        Scenes.Start();
        Assert.Equal(0.3f, AudioListener.volume);
        Do("click MainMenu/Panel/btnSetting");
        Assert.Equal(0.3f, Obj("CanvSetting/Panel/sldSound").GetComponent<Slider>().value);
    }

    [Fact]
    public void InputChoice_AlternatesAndSaves_LabelShowsSavedOne()
    {
        Scenes.Start();
        Do("click MainMenu/Panel/btnSetting");
        // With nothing saved the label reads D-PAD. Each click switches between JOYSTICK (1) and
        // D-PAD (0), so the third click leaves JOYSTICK, which the restart then shows.
        Assert.Equal("D-PAD", Text("CanvSetting/Panel/btnInputTlg/Text"));
        Do("click CanvSetting/Panel/btnInputTlg");
        Assert.Equal(("JOYSTICK", 1), (Text("CanvSetting/Panel/btnInputTlg/Text"), PlayerPrefs.GetInt(PPs.PPINPUT_TOGGLE)));
        Do("click CanvSetting/Panel/btnInputTlg");
        Assert.Equal(("D-PAD", 0), (Text("CanvSetting/Panel/btnInputTlg/Text"), PlayerPrefs.GetInt(PPs.PPINPUT_TOGGLE)));
        Do("click CanvSetting/Panel/btnInputTlg");

        Engine.Reset();
        Scenes.Start();
        Do("click MainMenu/Panel/btnSetting");
        Assert.Equal("JOYSTICK", Text("CanvSetting/Panel/btnInputTlg/Text"));
    }

    [Fact]
    public void MainMenu_PanelsOpenAndClose_CoinsShow_SoundToggles_LinksAndExit()
    {
        // Each button hides the menu and opens its panel, and its back button reverses that.
        // Levels has no back path here, so the loop ends on it.
        Start(coins: 55);
        Assert.Equal("55", Text("MainMenu/Panel/txtEarn"));
        foreach (var (button, panel, back) in new[] {
            ("btnSetting", "CanvSetting/Panel", "CanvSetting/Panel/btnExit"),
            ("btnHelp", "CanvInstruction/Panel", "CanvInstruction/Panel/btnClose"),
            ("btnInfo", "CanvInstruction/Panel", "CanvInstruction/Panel/btnClose"),
            ("btnLevels", "CanvLevels/Panel", null) })
        {
            Do("click MainMenu/Panel/" + button);
            Assert.True(Active(panel));
            Assert.False(Active("MainMenu/Panel"));
            if (back == null) break;
            Do("click " + back);
            Assert.True(Active("MainMenu/Panel"));
            Assert.False(Active(panel));
        }

        Engine.Reset();
        Scenes.Start();
        // From a fresh start, the first click turns sound on (1) and the second off (0); the prefs
        // file then holds audiotoggle as int 0.
        var sound = Obj("MainMenu/Panel/btnSound").GetComponent<Image>();
        Do("click MainMenu/Panel/btnSound");
        Assert.Equal(("soundOn", 1f, 1), (sound.sprite.name, AudioListener.volume, PlayerPrefs.GetInt(PPs.PPAUDIO_TOGGLE)));
        Do("click MainMenu/Panel/btnSound");
        Assert.Equal(("soundOff", 0f, 0), (sound.sprite.name, AudioListener.volume, PlayerPrefs.GetInt(PPs.PPAUDIO_TOGGLE)));
        Assert.Contains("audiotoggle\tint\t0", File.ReadAllText(System.Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")));

        // Rate Us and Privacy each print one OpenURL line, and Exit sets HasQuit.
        Do("click MainMenu/Panel/btnRateUs", "click MainMenu/Panel/btnSetting", "click CanvSetting/Panel/btnPrivacy");
        Assert.Equal(1, Count("OpenURL: " + PPs.RATE_US));
        Assert.Equal(1, Count("OpenURL: https://example.com/privacy-policy"));
        Do("click CanvSetting/Panel/btnExit", "click MainMenu/Panel/btnExit");
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void IosExit_ShownOnIphone_QuitsFromMenu_LeavesGamePlayWithTimeRunning()
    {
        // The iOS exit button is hidden by default and shown when UNITY_PLATFORM is IPhonePlayer;
        // Dispose clears that variable.
        Scenes.Start();
        Assert.False(Active("MainMenu/Panel/btnIosExit"));

        Engine.Reset();
        System.Environment.SetEnvironmentVariable("UNITY_PLATFORM", "IPhonePlayer");
        Play(2);
        // Exiting from gameplay while paused by a checkpoint purchase loads MainMenu with time
        // scale back to 1.
        Do("touch Level2/L2/CheckPoint1", "click CanvasCheckPoint/Canvas/btnYes");
        Assert.Equal(0f, Time.timeScale);
        Do("click CanvasInput/Canvas/btnIosExit");
        Assert.Equal(("MainMenu", 1f), (Application.loadedLevelName, Time.timeScale));
        Assert.True(Active("MainMenu/Panel/btnIosExit"));
        Do("click MainMenu/Panel/btnIosExit");
        Assert.True(Engine.HasQuit);
    }
}
