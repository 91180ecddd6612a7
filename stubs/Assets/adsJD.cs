// Stand-in for the ad service (adsJD): each call prints what it would show; no reward is invented.
using UnityEngine;

public class adsJD : MonoBehaviour
{
    public void requestInterstitialAd()
    {
        Debug.Log("Ad: interstitial requested");
    }

    public void showInterstitialAd()
    {
        Debug.Log("Ad: interstitial shown");
    }

    public void showBannerAd()
    {
        Debug.Log("Ad: banner shown");
    }

    public void destroyBanner()
    {
        Debug.Log("Ad: banner destroyed");
    }

    public void showRewardVideoAd()
    {
        Debug.Log("Ad: reward video shown");
    }
}
