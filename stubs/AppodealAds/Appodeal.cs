// Stand-in for the Appodeal ad service's Unity API (an ad service, not rebuilt): show logs the ad type
// asked for (3 interstitial, 128 rewarded video) and keeps it in Shown; no ad is drawn.
using System.Collections.Generic;
using UnityEngine;

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public const int INTERSTITIAL = 3;
        /// <summary>Every ad type shown, in order.</summary>
        public static readonly List<int> Shown = new List<int>();

        public static bool show(int adTypes)
        {
            Shown.Add(adTypes);
            Debug.Log("Appodeal.show(" + adTypes + ")");
            return true;
        }
    }
}
