// Stand-in for the Unity engine: Application, AsyncOperation and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

    public static class Application
    {
        /// <summary>LinuxPlayer, unless the UNITY_PLATFORM environment variable names another (Android, IPhonePlayer).</summary>
        public static RuntimePlatform platform =>
            Enum.TryParse(Environment.GetEnvironmentVariable("UNITY_PLATFORM"), out RuntimePlatform p) ? p : RuntimePlatform.LinuxPlayer;

        public static string loadedLevelName => Engine.currentScene;

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Engine.HasQuit = true;
        }

        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);

        public static void LoadLevel(string name) => SceneManager.LoadScene(name);

        /// <summary>The scene loads at the end of the frame; isDone turns true then.</summary>
        public static AsyncOperation LoadLevelAsync(string name)
        {
            SceneManager.LoadScene(name);
            return Engine.pendingOp = new AsyncOperation();
        }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    /// <summary>
    /// Values live in a plain text file, one line per key: key, type and value separated by tabs. It
    /// is read at first use and written by Save. Its path is the PLAYERPREFS_FILE environment
    /// variable, by default playerprefs.txt in the working folder.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, (string type, string value)> data;

        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

        static Dictionary<string, (string type, string value)> Data
        {
            get
            {
                if (data != null) return data;
                data = new Dictionary<string, (string, string)>();
                if (File.Exists(FilePath))
                    foreach (var parts in File.ReadAllLines(FilePath).Select(l => l.Split('\t', 3)).Where(p => p.Length == 3))
                        data[parts[0]] = (parts[1], parts[2].Replace("\\n", "\n").Replace("\\\\", "\\"));
                return data;
            }
        }

        static string Get(string key, string type) =>
            Data.TryGetValue(key, out var v) && v.type == type ? v.value : null;

        static void Set(string key, string type, string value) => Data[key] = (type, value);

        public static bool HasKey(string key) => Data.ContainsKey(key);
        public static int GetInt(string key) => int.Parse(Get(key, "int") ?? "0", CultureInfo.InvariantCulture);
        public static float GetFloat(string key) => float.Parse(Get(key, "float") ?? "0", CultureInfo.InvariantCulture);
        public static string GetString(string key) => Get(key, "string") ?? "";
        public static void SetInt(string key, int value) => Set(key, "int", value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Set(key, "float", value.ToString("R", CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, "string", value);

        public static void Save() => File.WriteAllLines(FilePath,
            Data.Select(kv => kv.Key + "\t" + kv.Value.type + "\t" + kv.Value.value.Replace("\\", "\\\\").Replace("\n", "\\n")));

        /// <summary>Forgets what was read, so the next use reads the file again, as a new run would.</summary>
        internal static void Unload() => data = null;
    }
}
