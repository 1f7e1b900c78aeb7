/*
 * Drives the game from a text script. Run reads lines, echoes each one and hands it to Execute,
 * which splits a verb from its argument, resolves the target with Find and acts on it as a
 * player's input would. Inputs that act on the game end with Frame: one engine step, plus a second
 * when that step loaded a scene. wait steps through Engine.Run instead and calls FrameEnded after
 * each frame. show prints an object's state without stepping and accepts inactive objects; every
 * other object verb needs its target active in the hierarchy.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns typed commands into what a player's input would do: clicks, slider moves, the ball's
/// rolling and contacts, waiting, adding a script, and a look at any object. Each input is followed
/// by one frame, as frames keep running between a player's actions.
/// </summary>
public static class Commands
{
    /// <summary>
    /// Default body for touch and leave: the ball's collider child, which Scenes.GamePlay gives the
    /// SphereCollider and the GameOver, CoinEarn and CheckPointPuchase scripts.
    /// </summary>
    const string Ball = "Player/Colli_";

    /// <summary>Called after each frame of a wait.</summary>
    public static Action FrameEnded;

    /// <summary>Reads commands, one a line, until the input ends or the game quits.</summary>
    public static void Run(TextReader input)
    {
        string line;
        // HasQuit is tested before each read, so a command that calls Application.Quit ends the
        // run even with lines left in the input.
        while (!Engine.HasQuit && (line = input.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            // With Program's frame-folding writer as Console.Out, flushing first prints any
            // pending repeat count and unfinished frame text, so they appear above the echoed
            // command rather than after it.
            Console.Out.Flush();
            Console.WriteLine("> " + line);
            Execute(line);
        }
    }

    /// <summary>An object by GameObject names from a root joined by /, active or not.</summary>
    public static GameObject Find(string path)
    {
        // The first part must name a root; each later part goes through Transform.Find, and a
        // missing step leaves t null so the remaining parts are skipped. Example: "Player/Colli_"
        // finds root Player, then its child Colli_.
        var parts = path.Split('/');
        var t = Engine.Roots.FirstOrDefault(g => g.name == parts[0])?.transform;
        foreach (var part in parts.Skip(1)) t = t?.Find(part);
        return t?.gameObject;
    }

    public static void Execute(string line)
    {
        // At most two pieces: the verb and everything after it, so a path containing spaces stays
        // whole in arg.
        var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string verb = words[0], arg = words.Length > 1 ? words[1] : "";
        if (verb == "wait")
        {
            // Invariant culture means "0.5" always parses with a dot. No Frame follows, because
            // Engine.Run does the stepping and reports each frame to FrameEnded.
            if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) Engine.Run(seconds, FrameEnded);
            else Console.WriteLine("usage: wait SECONDS");
            return;
        }
        if (verb == "roll")
        {
            // A word that does not parse becomes NaN, so "roll 1 x 0" fails the NaN check below
            // and prints usage instead of setting a velocity.
            var v = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : float.NaN).ToArray();
            var player = Find("Player");
            if (v.Length != 3 || v.Any(float.IsNaN)) Console.WriteLine("usage: roll X Y Z");
            else if (player == null) Console.WriteLine("no object Player");
            else
            {
                // The velocity is set directly on the Player root's Rigidbody, and then one frame
                // is allowed to pass.
                player.GetComponent<Rigidbody>().velocity = new Vector3(v[0], v[1], v[2]);
                Frame();
            }
            return;
        }
        // An argument that names an object as a whole wins, so "show Main Camera" keeps its space.
        // Otherwise the first word is the path and the second is the command's extra value, as in
        // "slide CanvSetting/Panel/sldSound 0.5".
        var args = Find(arg) != null ? new[] { arg } : arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var target = args.Length > 0 ? Find(args[0]) : null;
        if (target == null)
        {
            // An unknown verb with no argument lands here and prints usage; with a found target it
            // reaches the default case below.
            Console.WriteLine(args.Length == 0 ? "usage: click|slide|touch|leave|land|off|attach|show PATH, roll X Y Z, wait SECONDS" : "no object " + args[0]);
            return;
        }
        if (verb == "show")
        {
            Show(target);
            return;
        }
        // show has already returned, so only the acting verbs are refused on an inactive object.
        if (!target.activeInHierarchy)
        {
            Console.WriteLine(args[0] + " is not active");
            return;
        }
        switch (verb)
        {
            // The when guards send a click without a Button, or a slide without a Slider or a
            // numeric value, to the shared message below, which returns without a frame.
            case "click" when target.GetComponent<Button>() != null: target.GetComponent<Button>().onClick.Invoke(); break;
            case "slide" when target.GetComponent<Slider>() != null && args.Length > 1 && float.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float value):
                target.GetComponent<Slider>().value = value;
                break;
            case "click":
            case "slide": Console.WriteLine($"no {(verb == "click" ? "button" : "slider with a VALUE")} at {args[0]}"); return;
            case "touch":
            case "leave":
                // Without a second path, the ball's collider is the other side of the contact.
                var body = Find(args.Length > 1 ? args[1] : Ball);
                if (body == null) { Console.WriteLine("no object " + args[1]); return; }
                // The contact needs at least one trigger collider; a side without a Collider
                // counts as not a trigger.
                if (target.GetComponent<Collider>()?.isTrigger != true && body.GetComponent<Collider>()?.isTrigger != true) { Console.WriteLine(args[0] + " is not a trigger"); return; }
                Contact(target, body, verb == "touch" ? "OnTriggerEnter" : "OnTriggerExit");
                break;
            // The Collision is built from the Player root, whatever object the target is.
            case "land": target.SendMessage("OnCollisionEnter", new Collision(Find("Player"))); break;
            case "off": target.SendMessage("OnCollisionExit", new Collision(Find("Player"))); break;
            case "attach":
                string name = args.Length > 1 ? args[1] : "";
                // The name is looked up as a full type name in GameLoader's assembly and must be a
                // MonoBehaviour subclass.
                var script = name.Length > 0 ? typeof(GameLoader).Assembly.GetType(name) : null;
                if (script == null || !script.IsSubclassOf(typeof(MonoBehaviour))) { Console.WriteLine("no script named " + name); return; }
                // The type is only known as a Type value, so AddComponent is made generic over it
                // at run time.
                typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(target, null);
                break;
            default: Console.WriteLine("unknown command " + verb); return;
        }
        // Reached only after a case that acted; every error case returns before it.
        Frame();
    }

    /// <summary>The frame after an input, and one more when it loaded a scene.</summary>
    static void Frame()
    {
        // A change in ScenesLoaded across the step shows that the input loaded a scene. The second
        // step then gives that scene a frame before the next command is read.
        int loads = Engine.ScenesLoaded;
        Engine.Step();
        if (loads != Engine.ScenesLoaded) Engine.Step();
    }

    /// <summary>Both sides of a trigger contact get the message with the other's collider.</summary>
    static void Contact(GameObject trigger, GameObject body, string message)
    {
        // The body is told first, then the trigger; each receives the other side's Collider.
        body.SendMessage(message, trigger.GetComponent<Collider>());
        trigger.SendMessage(message, body.GetComponent<Collider>());
    }

    /// <summary>What the screen and the inspector would show of the object.</summary>
    static void Show(GameObject go)
    {
        // activeSelf true with activeInHierarchy false means an ancestor is inactive.
        Console.WriteLine($"{go.name}: {(go.activeInHierarchy ? "active" : go.activeSelf ? "active (parent inactive)" : "inactive")}, position {go.transform.position}, tag {go.tag}");
        foreach (var c in go.GetComponents<Component>())
        {
            // Cases are tried in order, so a component that matches one of the earlier types
            // prints that line only, never the field list of the MonoBehaviour case. Components
            // that match none, such as a Transform, print nothing.
            switch (c)
            {
                case Text t: Console.WriteLine($"  Text: \"{t.text}\""); break;
                case Slider s: Console.WriteLine($"  Slider: value {s.value}, max {s.maxValue}"); break;
                case Image i: Console.WriteLine($"  Image: sprite {i.sprite?.name ?? "none"}, fill {i.fillAmount}, enabled {i.enabled}"); break;
                case Renderer r:
                    var m = r.sharedMaterial;
                    Console.WriteLine($"  Renderer: material {m.name}, texture {m.mainTexture?.name ?? "none"}{Colors(m)}");
                    break;
                case Rigidbody b: Console.WriteLine($"  Rigidbody: velocity {b.velocity}, mass {b.mass}"); break;
                case AudioSource a: Console.WriteLine($"  AudioSource: volume {a.volume}, listener volume {AudioListener.volume}"); break;
                case Animator an: Console.WriteLine($"  Animator ({(an.enabled ? "enabled" : "disabled")})"); break;
                case Collider col: Console.WriteLine($"  {col.GetType().Name}: trigger {col.isTrigger}"); break;
                case MonoBehaviour mb:
                    Console.WriteLine($"  {mb.GetType().Name} ({(mb.enabled ? "enabled" : "disabled")})");
                    // Public instance and static fields are read by reflection; a static field is
                    // read with a null target.
                    foreach (var f in mb.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
                        Console.WriteLine($"    {(f.IsStatic ? "static " : "")}{f.Name} = {Value(f.GetValue(f.IsStatic ? null : mb))}");
                    break;
            }
        }
    }

    /// <summary>
    /// string comes before IEnumerable, so text is quoted rather than split into characters, and
    /// Material comes before it too. Only the last case formats with invariant culture; list
    /// elements use their own ToString. Example: an array of 1 and 2 prints "[1, 2]".
    /// </summary>
    static string Value(object v) => v switch
    {
        null => "null",
        string s => "\"" + s + "\"",
        Material m => m.name + Colors(m),
        IEnumerable e => "[" + string.Join(", ", e.Cast<object>()) + "]",
        _ => Convert.ToString(v, CultureInfo.InvariantCulture),
    };

    /// <summary>
    /// Each entry of the material's Colors adds ", key value", so a material with no entries adds
    /// nothing after its name.
    /// </summary>
    static string Colors(Material m) => string.Concat(m.Colors.Select(kv => $", {kv.Key} {kv.Value}"));
}
