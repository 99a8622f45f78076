// Stand-ins for the two ad plug-ins, which are ad services and are not rebuilt here. Each prints
// the request and grants nothing: the grant is the button's own handler.
using System;
using UnityEngine;

namespace NewAdmob
{
    public static class Admob
    {
        public static void ShowInterstitial()
        {
            Console.WriteLine("Admob: interstitial requested");
        }
    }
}

namespace UnityAdsPlug
{
    public static class UADS
    {
        public static void ShowReward(GameObject target)
        {
            Console.WriteLine($"UADS: rewarded video requested for {target.name}");
        }
    }
}
