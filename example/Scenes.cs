/*
 * Builds MainMenu and GamePlay in code through small helpers. Obj makes and places GameObjects,
 * Add attaches a component and fills its fields at once, and Off disables a Behaviour. Label, Btn,
 * Panel and Trigger combine these into texts, wired buttons, hidden panels and tagged trigger
 * boxes. Start registers both builders with SceneManager, so each scene load runs one of them.
 * Sprites, clips, textures and materials come from a static cache keyed by type and name, so every
 * build and both scenes share the same instances. GamePlay adds ten levels, each under an inactive
 * L{n} object, whose tower scripts and several floor and obstacle scripts start disabled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Builds the two scenes in code, as Unity would load them from scene files: the names, child order,
/// components and inspector fields the scripts look up (shared/SCENES.md). Art and sounds are blank
/// placeholders that carry only a name.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The key is the type name followed by the asset name: Asset&lt;Texture&gt;("ball1") is stored
    /// under "Textureball1", so a Sprite and a Texture with the same name stay apart. Being static,
    /// the cache outlives scene loads.
    /// </summary>
    static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

    static T Asset<T>(string name) where T : Object, new()
    {
        // Each asset is created on first request and returned as is afterwards, so references from
        // repeated builds and from both scenes match.
        if (!assets.TryGetValue(typeof(T).Name + name, out var a)) assets[typeof(T).Name + name] = a = new T { name = name };
        return (T)a;
    }

    static Material Mat(string name)
    {
        // Materials take their name in the constructor, so they are made here rather than through
        // Asset, but under the same key scheme. Mat("Ball") therefore gives GameLoader.Ball_ and
        // the player's Renderer the same Material.
        if (!assets.TryGetValue("Material" + name, out var a)) assets["Material" + name] = a = new Material(name);
        return (Material)a;
    }

    /// <summary>Registers both scenes, loads MainMenu and runs a frame.</summary>
    public static void Start()
    {
        SceneManager.Register("MainMenu", MainMenu);
        SceneManager.Register("GamePlay", GamePlay);
        // The load takes effect at the end of a frame, as the note on Application.LoadLevelAsync
        // says. The first step brings MainMenu in, and the second runs a frame of it.
        SceneManager.LoadScene("MainMenu");
        Engine.Step();
        Engine.Step();
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0, float z = 0)
    {
        var go = new GameObject(name);
        // worldPositionStays false keeps the coordinates below local, so x, y and z are offsets
        // from the parent.
        if (parent != null) go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = new Vector3(x, y, z);
        // The active state is set last, after parenting and positioning; anything later built
        // under an inactive object is hidden with it.
        go.SetActive(active);
        return go;
    }

    static T Add<T>(GameObject go, Action<T> set = null) where T : Component, new()
    {
        var c = go.AddComponent<T>();
        // Fields are filled right after AddComponent, before the caller receives the component.
        set?.Invoke(c);
        return c;
    }

    static T Off<T>(T b) where T : Behaviour
    {
        // Returns the same Behaviour so the call can be chained, as in
        // Off(Add<Target2>(aim)).target.
        b.enabled = false;
        return b;
    }

    /// <summary>
    /// Returns the Text, not its object; callers use gameObject to add more to it.
    /// </summary>
    static Text Label(string name, GameObject parent, string text = "") => Add<Text>(Obj(name, parent), t => t.text = text);

    static GameObject Btn(string name, GameObject parent, UnityAction onClick, bool active = true)
    {
        var go = Obj(name, parent, active);
        // Passing active false hides the button, as with both iOS exit buttons.
        Add<Button>(go).onClick.AddListener(onClick);
        return go;
    }

    /// <summary>A root object whose child 0 is a panel, inactive unless said otherwise.</summary>
    static GameObject Panel(string root, string child = "Panel", bool active = false) => Obj(child, Obj(root), active);

    static GameObject Trigger(string name, GameObject parent, string tag = null, float x = 0, float y = 0, float z = 0)
    {
        var go = Obj(name, parent, true, x, y, z);
        // Without a tag, the name doubles as the tag: Trigger("Fail", level) is tagged "Fail".
        // Coins pass "collect" and the pusher passes "Untagged".
        go.tag = tag ?? name;
        Add<BoxCollider>(go).isTrigger = true;
        return go;
    }

    static void MainMenu()
    {
        // Every field is filled from Mat's cache, so each MainMenu load hands GameLoader the same
        // Material objects, including the Ball material GamePlay's player uses.
        Add<GameLoader>(Obj("GameLoader"), g =>
        {
            g.floor_Material = Mat("floor"); g.Stand_ = Mat("Stand"); g.start_ = Mat("start"); g.Side_ = Mat("Side");
            g.Path_ = Mat("Path"); g.StartPrtlRing = Mat("StartPrtlRing"); g.StartPrtlPar1 = Mat("StartPrtlPar1");
            g.StartPrtlGitter1 = Mat("StartPrtlGitter1"); g.StartPrtlGitter2 = Mat("StartPrtlGitter2");
            g.StartPrtlPar2 = Mat("StartPrtlPar2"); g.StartPrtlWind = Mat("StartPrtlWind"); g.EndRing = Mat("EndRing");
            g.Globe_ = Mat("Globe"); g.skybox = Mat("skybox"); g.Ball_ = Mat("Ball");
        });
        var music = Obj("Music");
        Add<AudioSource>(music);
        // MusicScript_ shares its object with the AudioSource added just before it.
        Add<MusicScript_>(music);
        // PlayPauseExit stores itself in PPE_obj in Awake. GamePlay builds its own, so the
        // reference moves to the current scene's instance.
        Add<PlayPauseExit>(Obj("PlayPauseExit"));

        // The only panel in MainMenu built active; the settings, instruction, levels and loader
        // panels start hidden.
        var menu = Panel("MainMenu", active: true);
        var ui = Add<UIMainmenu>(menu, m => { m.sprtOnAudio = Asset<Sprite>("soundOn"); m.sprtOffAudio = Asset<Sprite>("soundOff"); });
        Label("txtEarn", menu);
        // The sound button starts with the sound-on sprite, read from ui after its fields were
        // filled.
        Add<Image>(Btn("btnSound", menu, ui.OnClickAudioToggle)).sprite = ui.sprtOnAudio;
        // Built hidden and kept in UIMainmenu's field.
        ui.btn_iosExit = Btn("btnIosExit", menu, ui.OnClickIos_Exit, false);
        Btn("btnPlay", menu, ui.OnClickPlay);
        Btn("btnSetting", menu, ui.OnClickSetting);
        Btn("btnLevels", menu, ui.OnClickLevels);
        Btn("btnInfo", menu, ui.OnClickInfo);
        Btn("btnHelp", menu, ui.OnClick_Help_Open);
        Btn("btnRateUs", menu, ui.OnClickRateUs);
        Btn("btnExit", menu, ui.OnClickExit);

        var setting = Panel("CanvSetting");
        var set = Add<UISetting>(setting, s => s.strpp_url = "https://example.com/privacy-policy");
        // Each colour button gets a child named Mark with an Image, which is stored in UISetting's
        // matching field.
        set.sky = Add<Image>(Obj("Mark", Btn("btnSky", setting, set.OnClickSkyBtn)));
        set.yellow = Add<Image>(Obj("Mark", Btn("btnYellow", setting, set.OnClickYellowBtn)));
        set.green = Add<Image>(Obj("Mark", Btn("btnGreen", setting, set.OnClickGreenBtn)));
        set.pink = Add<Image>(Obj("Mark", Btn("btnPink", setting, set.OnClickPinkBtn)));
        set.sound = Add<Slider>(Obj("sldSound", setting));
        // The listener drops the slider's value, because the handler takes no argument.
        set.sound.onValueChanged.AddListener(v => set.OnSoundValueChanged());
        set.music = Add<Slider>(Obj("sldMusic", setting));
        set.music.onValueChanged.AddListener(v => set.OnMusicValueChanged());
        // The input toggle's caption is a Text child named Text.
        Label("Text", Btn("btnInputTlg", setting, set.OnClickInputToggle));
        Btn("btnPrivacy", setting, set.PrivacyPloyBtn);
        Btn("btnExit", setting, set.OnclickSetting_Exit);

        var help = Panel("CanvInstruction");
        // Arguments are evaluated left to right, so UIHelpClose is added to the panel before the
        // button that calls it is made.
        Btn("btnClose", help, Add<UIHelpClose>(help).OnClick_Help_Close);
        Panel("CanvLevels");
        // A root with a hidden child 0, the same shape as GamePlay's loader.
        Panel("CanvLoader_");
    }

    static void GamePlay()
    {
        // Player is a root at (0.1, 0.2, 0.9), tagged Player.
        var player = Obj("Player", null, true, 0.1f, 0.2f, 0.9f);
        player.tag = "Player";
        Add<Rigidbody>(player, r => r.mass = 0.5f);
        Add<Renderer>(player).sharedMaterial = Mat("Ball");
        Obj("Shield", player, false);
        // Colli_ is the ball's contact object: it carries the collider, the sound and the three
        // scripts that react to contacts.
        var colli = Obj("Colli_", player);
        var ballPrtl = Obj("BallParticles", player, false);
        var startPrtl = Obj("StartParticles", player, false);
        var endPrtl = Obj("EndParticles", player, false);
        Add<SphereCollider>(colli);
        Add<AudioSource>(colli);
        var gameOver = Add<GameOver>(colli, g =>
        {
            g.ball_t1 = Asset<Texture>("ball1"); g.ball_t2 = Asset<Texture>("ball2"); g.ball_t3 = Asset<Texture>("ball3");
            g.ball_trajery = Asset<Texture>("ballTrajery"); g.ball = player; g.ball_prtl = ballPrtl;
            // prtl_start and startPrtl are the same StartParticles object.
            g.prtl_start = startPrtl; g.startPrtl = startPrtl; g.blue = new Color(0.1f, 0.6f, 1.5f);
        });
        var coinEarn = Add<CoinEarn>(colli, c =>
        {
            // end_ is the ParticleSystem on EndParticles, which is itself built inactive.
            c.ball_prtl = ballPrtl; c.EndPrtl = endPrtl; c.end_ = Add<ParticleSystem>(endPrtl);
            c.obstcleAudio = Asset<AudioClip>("obstacle"); c.coin_audio = Asset<AudioClip>("coin");
            var coinPrtl = new GameObject("CoinParticle");
            Add<ParticleSystem>(coinPrtl);
            // CoinParticle has no parent; CoinPrtl receives what Engine.Asset returns for it.
            c.CoinPrtl = Engine.Asset(coinPrtl);
        });
        var purchase = Add<CheckPointPuchase>(colli, p => p.ball_prtl = ballPrtl);

        // CameraFollow.Start takes the offset from world positions: (0.1, 5.2, -7.1) minus the
        // player's (0.1, 0.2, 0.9) gives (0, 5, -8).
        var camera = Obj("Main Camera", null, true, 0.1f, 5.2f, -7.1f);
        Add<CameraFollow>(camera).target = player.transform;

        var hud = Obj("Canvas", Obj("CanvasInput"));
        Label("txtEarn", hud);
        Label("txtlevelno", hud);
        Add<TimerText>(Label("txttimer", hud).gameObject);
        Label("txtScore", hud);
        Label("txttry", hud);
        // GameOver and CoinEarn hold the same Slider, so a change made by either shows on the one
        // bar.
        gameOver.healthSlider = coinEarn.healthslider = Add<Slider>(Obj("sldHealth", hud));
        // The Muzzle is looked up at click time, so the shield acts on whichever level
        // GameLoader.CurrentLevel names at that moment.
        Btn("btnShield", hud, () => Level(GameLoader.CurrentLevel, "Tower1/Machine/Target/Muzzle").GetComponent<Target_fire>().OnclickShield());

        (purchase.Message, purchase.Cost) = Offer("CanvasCheckPoint", "", purchase.OnClickYes, purchase.OnClickNo, purchase.OnClickOk);
        (purchase.Message_, purchase.Cost_) = Offer("CanvasCheckPoint2", "_", purchase.OnClickYes1, purchase.OnClickNo1, purchase.OnClickOk1);

        // Built hidden, like the panels below it.
        var fail = Panel("CanvasGameFail");
        var uiFail = Add<UIGameFail>(fail, f => { f.canvasSound = Asset<AudioClip>("fail"); f.sky = new Color(1.475882f, 1.475882f, 1.475882f, 0.5f); });
        Label("txtGreet", fail);
        Label("txtResult", fail);
        Btn("btnReplay", fail, uiFail.OnClickReplay);
        Btn("btnMenu", fail, uiFail.OnClickMenu);
        Panel("CanvasGameOver");
        Panel("CanvasTimeover");
        Panel("CanvasPlayerHealth");

        var begin = Panel("CanvasBegin");
        var uiBegin = Add<UICanvasBegin>(begin, b => b.canvasSound = Asset<AudioClip>("begin"));
        // GampPlayLoader's texts and flags sit on the CanvasBegin panel, while its iOS exit button
        // sits hidden on the HUD.
        var scripts = Obj("Scriptss");
        Add<GampPlayLoader>(scripts, l =>
        {
            l.t_text = Label("txtTime", begin); l.p_text = Label("txtPickup", begin); l.h_text = Label("txtHealth", begin);
            // Each of the three texts gets an Animator that is switched off.
            foreach (var t in new[] { l.t_text, l.p_text, l.h_text }) Off(Add<Animator>(t.gameObject));
            l.clockflag = Add<Image>(Obj("flagClock", begin)); l.pickupflag = Add<Image>(Obj("flagPickup", begin));
            l.healthflag = Add<Image>(Obj("flagHealth", begin)); l.FlagImage = Asset<Sprite>("flag");
            l.btn_iosExit = Btn("btnIosExit", hud, () => l.OnClicIosExit(), false);
        });
        Btn("btnOk", begin, uiBegin.OnClickOk);

        var hint = Panel("CavasInstruction");
        // GameOver's msg_ is the instruction panel's txtMessage text.
        gameOver.msg_ = Label("txtMessage", hint);
        Btn("btnOk", hint, Add<UIInstruction>(hint).OnclickOk);
        // PlayPauseExit.Exit_ForGamePlayScene_ finds this object by name and shows its child 0
        // when leaving for MainMenu.
        Panel("CanvLoader_");
        Add<Admob_scripts>(Obj("Admob_DnD"));
        Add<PlayPauseExit>(Obj("PlayPauseExit"));
        Add<GlobePosition>(Obj("Globe")).player = player.transform;
        Add<HealthbarPosition>(Obj("Healthbar"), h => { h.player = player.transform; h.offset = 1f; });
        Add<InstructionPosition>(Obj("InstructionText"), i => { i.player = player.transform; i.offset = 2f; });
        var laser = Obj("Laser");
        // LaserLight's Image is on the same object and starts with fillAmount 0.
        Add<LaserLight>(laser).laser = Add<Image>(laser, i => i.fillAmount = 0f);
        Add<TimerForRate>(Obj("RateTimer"));

        // The bullet is tagged Ball and carries a Rigidbody and a SphereCollider. It is given to
        // Engine.Asset, and every level's Target_fire keeps this same object as ball.
        var bullet = new GameObject("Bullet") { tag = "Ball" };
        Add<Rigidbody>(bullet);
        Add<SphereCollider>(bullet);
        Engine.Asset(bullet);
        // Levels are numbered 1 to 10, the same count as PPs.TOTAL_LEVEL.
        for (int n = 1; n <= 10; n++) BuildLevel(n, player, ballPrtl, bullet);
    }

    /// <summary>A checkpoint offer canvas: message and price texts, Yes, No and Ok.</summary>
    static (Text, Text) Offer(string root, string suffix, UnityAction yes, UnityAction no, UnityAction ok)
    {
        // The canvas is the inactive child named Canvas; CanvasSound plays the offer clip each
        // time it is enabled.
        var canvas = Panel(root, "Canvas");
        Add<CanvasSound>(canvas).canvasSound = Asset<AudioClip>("offer");
        // Only the two texts go back to the caller; the buttons reach CheckPointPuchase through
        // their listeners.
        var texts = (Label("Message" + suffix, canvas), Label("Cost" + suffix, canvas));
        Btn("btnYes", canvas, yes);
        Btn("btnNo", canvas, no);
        Btn("btnOk", canvas, ok);
        return texts;
    }

    /// <summary>An object of the current scene's level n by its path under L{n}.</summary>
    static GameObject Level(int n, string path)
    {
        // GameObject.Find needs the Level{n} root, which BuildLevel leaves active; below it,
        // Transform.Find reaches into the inactive L{n}. Example: Level(3,
        // "Tower1/Machine/Target/Muzzle") walks Level3/L3/Tower1/Machine/Target/Muzzle.
        var t = GameObject.Find("Level" + n).transform.Find("L" + n);
        foreach (var part in path.Split('/')) t = t.Find(part);
        return t.gameObject;
    }

    static void BuildLevel(int n, GameObject player, GameObject ballPrtl, GameObject bullet)
    {
        // L{n} starts inactive under an active Level{n} root, so nothing in a level runs until
        // L{n} is switched on.
        var level = Obj("L" + n, Obj("Level" + n), false);

        // Tower1 at (20, 0, 10) holds Machine, whose Target sits 2 up; Target2 turns it toward the
        // ball once enabled.
        var aim = Obj("Target", Obj("Machine", Obj("Tower1", level, true, 20, 0, 10)), true, 0, 2, 0);
        Off(Add<Target2>(aim)).target = player.transform;
        // Muzzle is 1 ahead of Target along Target's local z, so it follows Target's aim.
        Off(Add<Target_fire>(Obj("Muzzle", aim, true, 0, 0, 1), f =>
        {
            f.player = player; f.ball = bullet; f.speed = 500f; f.Value_mass = 2f; f.player_mass = 5f;
        }));
        // aim's parent is Machine, so Base becomes Machine's second child, next to Target.
        Off(Add<Target_>(Obj("Base", aim.transform.parent.gameObject))).target = player.transform;

        // TowerShock repeats the tower shape at (30, 0, -10) without a Muzzle, with an Effect
        // child as LookAt_Target's particle target.
        var shock = Obj("Target", Obj("Machine", Obj("TowerShock", level, true, 30, 0, -10)), true, 0, 2, 0);
        var effect = Obj("Effect", shock);
        Off(Add<LookAt_Target>(shock, l =>
        {
            l.target = player.transform; l.Player = player; l.prtl_target = effect; l.ball_prtl = ballPrtl;
            l.laserSound = Asset<AudioClip>("laser");
        }));
        Off(Add<Target2>(shock)).target = player.transform;
        Off(Add<Target_>(Obj("Base", shock.transform.parent.gameObject))).target = player.transform;

        // Gate is a trigger at x 60, with Gate1 and its Bar under it.
        Obj("Bar", Obj("Gate1", Trigger("Gate", level, null, 60, 0, 0)));
        // The bound is an int?: with no table it is null, i <= null is false, and no coin is made.
        // With an entry of 3 for level n, at index n - 1, Coin1 to Coin3 stand at x 2, 4 and 6,
        // 0.2 up, tagged collect.
        for (int i = 1; i <= GameLoader.LevelFinishNeededDiamond?[n - 1]; i++) Trigger("Coin" + i, level, "collect", 2 * i, 0.2f, 0);
        foreach (var tag in new[] { "Obstcle", "Fail", "Finish", "Start", "CheckPoint1", "CheckPoint2", "Area", "Area2", "TrajBox" })
            Trigger(tag, level);
        // Level 2 and up get an L{n}1 trigger, and level 4 and up also get L{n}2; level 4 thus has
        // L41 and L42.
        if (n >= 2) Trigger("L" + n + "1", level);
        if (n >= 4) Trigger("L" + n + "2", level);

        // Each pickup is a trigger tagged with its name inside its own floor, 1 below the level,
        // with a hidden Effect child. TextureFloorUp starts off, with PortalIn shown and PortalOut
        // hidden.
        foreach (var tag in new[] { "Texture1", "Texture2", "Texture3", "Trajery" })
        {
            var floor = Obj("Floor" + tag, level, true, 0, -1, 0);
            var pickup = Trigger(tag, floor);
            Obj("Effect", pickup, false);
            Off(Add<TextureFloorUp>(floor, f => { f.EndPoint = 0f; f.firstPrtl = Obj("PortalIn", floor); f.secondPrtl = Obj("PortalOut", floor, false); }));
        }
        foreach (var tag in new[] { "obstcl_1", "obstcl_2" })
        {
            // obstcl_1 and obstcl_2 are triggers 1 up, each with a Platform child handed to its
            // disabled ElevatorMove2.
            var obstacle = Trigger(tag, level, null, 0, 1, 0);
            Off(Add<ElevatorMove2>(obstacle, e => { e.EndPoint = -1f; e.Platform_move = Obj("Platform", obstacle); }));
        }
        // obstcl_3 is a trigger with a Rigidbody and no script.
        Add<Rigidbody>(Trigger("obstcl_3", level));

        // Unlike the towers, the raised floors and the first two obstacles, the lift, lowering
        // floor, moving cube, pusher, hammer and wall scripts are left enabled.
        var lift = Obj("Lift", level);
        Obj("Door", lift);
        Add<ElevatorMove>(lift).EndPoint = 3f;
        Add<TextureFloorDown>(Obj("FloorDown", level, true, 0, 1, 0)).EndPoint = 0f;
        Add<MovingCube>(Obj("MovingCube", level, true, 0, 0, 2));
        var pusher = Trigger("Pusher", level, "Untagged");
        // LookRotation of (1, 0, 0) points the pusher's local forward along its parent's x axis.
        pusher.transform.localRotation = Quaternion.LookRotation(new Vector3(1, 0, 0));
        Add<DestroyBAll>(pusher);
        Add<HammerRotation>(Obj("Hammer", level));
        Add<Texture1_script>(Obj("Wall", level), w => { w.ball = player; w.ball_texture = Asset<Texture>("wall"); });
    }
}
