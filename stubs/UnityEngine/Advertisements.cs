// Stand-in for Unity Ads, not its code: an ad is shown to nobody; the placement is printed and
// kept in Engine.AdsShown for the host.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show(string placementId)
        {
            Console.WriteLine("Ad shown: " + placementId);
            Engine.AdsShown.Add(placementId);
        }
    }
}
