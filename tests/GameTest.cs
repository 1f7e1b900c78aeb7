using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new run of the game would: a fresh PlayerPrefs file, the engine and the
/// scripts' static fields as they were before anything ran, and the example's scenes; then it plays
/// through the example's commands.
/// </summary>
public abstract class GameTest : IDisposable
{
    static readonly string prefsFile = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".txt");
    static Dictionary<FieldInfo, object> statics;
    protected readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
        File.Delete(prefsFile);
        Engine.Reset();
        var types = typeof(GameLoader).Assembly.GetTypes().Append(typeof(IAPScript));
        statics ??= types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
        foreach (var s in statics) s.Key.SetValue(null, s.Value);
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("UNITY_PLATFORM", null);
        Assert.Empty(Engine.Errors);
    }

    /// <summary>Saved values a former run left, then the start at MainMenu.</summary>
    protected static void Start(int level = 1, int coins = 0)
    {
        PlayerPrefs.SetInt(PPs.PPCURR_LEVEL, level);
        PlayerPrefs.SetInt(PPs.PPSTotalEarnCoin, coins);
        PlayerPrefs.Save();
        Scenes.Start();
    }

    /// <summary>From the main menu into the level, past its goal panel.</summary>
    protected static void Play(int level = 1, int coins = 0)
    {
        Start(level, coins);
        Do("click MainMenu/Panel/btnPlay", "click CanvasBegin/Panel/btnOk");
    }

    protected static void Do(params string[] commands)
    {
        foreach (var c in commands) Commands.Execute(c);
    }

    protected static GameObject Obj(string path) => Commands.Find(path);
    protected static bool Active(string path) => Obj(path).activeInHierarchy;
    protected static string Text(string path) => Obj(path).GetComponent<Text>().text;
    protected static Vector3 BallAt => Obj("Player").transform.position;
    protected static Rigidbody Ball => Obj("Player").GetComponent<Rigidbody>();
    protected int Count(string line) => output.ToString().Split(Environment.NewLine).Count(l => l == line);
}
