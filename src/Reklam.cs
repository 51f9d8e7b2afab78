using AppodealAds.Unity.Api;
using UnityEngine;

/// <summary>
/// Interstitial ads through Appodeal, unless the player bought ad removal ("noAds", saved by
/// Purchaser).
/// </summary>
public class Reklam : MonoBehaviour {

    public static void InsterstitialGoster()
    {
        if (PlayerPrefs.GetInt("noAds") != 1)
        {
            Appodeal.show(Appodeal.INTERSTITIAL);
        }
    }
}
