// Stand-in for the AdMob interstitial service the game's Admob_DnD object carries: no ad network is
// reached; showing an interstitial only logs that it was shown.
using UnityEngine;

public class Admob_scripts : MonoBehaviour
{
    public void ShowInterstitial()
    {
        Debug.Log("[ad] interstitial ad shown");
    }
}
