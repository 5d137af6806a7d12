// Stand-in for a rewarded-ad service: it shows nothing and reports each shown ad as watched to the
// end one frame later.
using System;
using UnityEngine;

namespace Ads
{
    public static class RewardedAds
    {
        /// <summary>Nothing needs loading here.</summary>
        public static void Load(string id) { }

        public static void Show(string id, Action onRewarded) => Engine.Later(onRewarded);
    }
}
