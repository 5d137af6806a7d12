using UnityEngine;
using Ads;

/// <summary>
/// One rewarded-ad slot; it asks the ad service to load an ad.
/// </summary>
public class Example : MonoBehaviour
{
    public void LoadRewardAd()
    {
        RewardedAds.Load(gameObject.name);
    }
}
