// Stand-in for the Unity engine: scene loading. A scene is a builder method registered by name; loading
// one, at the end of the frame, destroys the root objects not kept by DontDestroyOnLoad and builds it.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        public static void Register(string name, Action build) => scenes[name] = build;

        public static void LoadScene(string name) => Engine.pendingScene = name;

        internal static void Build(string name) => scenes[name]();
    }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>The scripts import this namespace and use nothing from it.</summary>
    internal static class Unused { }
}
