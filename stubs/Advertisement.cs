// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no ad network is reached; showing a
// video ad only logs that it was shown.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static string gameId;

        public static void Initialize(string id, bool testMode) => gameId = id;

        /// <summary>Ready once initialized.</summary>
        public static bool IsReady() => gameId != null;

        public static void Show() => Debug.Log("[ad] video ad shown (game id " + gameId + ")");
    }
}
