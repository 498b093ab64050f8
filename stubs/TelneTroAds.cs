// Stand-in for the TelneTroAds ad service: no ad is served here; each call writes one log line.
using UnityEngine;

public class TelneTroAds
{
    public static readonly TelneTroAds Instance = new TelneTroAds();

    public void HideBanner() { Debug.Log("Ads: HideBanner"); }
    public void ShowBanner() { Debug.Log("Ads: ShowBanner"); }
    public void ShowInterstitial() { Debug.Log("Ads: ShowInterstitial"); }
    public void ShowVideoAd() { Debug.Log("Ads: ShowVideoAd"); }
}
