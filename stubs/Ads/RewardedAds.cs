// Stand-in for a rewarded-ad service: it shows nothing and reports each shown ad as watched to the
// end one frame later.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Ads
{
    public static class RewardedAds
    {
        static readonly HashSet<string> loaded = new HashSet<string>();

        public static void Load(string id) => loaded.Add(id);

        public static void Show(string id, Action onRewarded) => Engine.Later(onRewarded);
    }
}
