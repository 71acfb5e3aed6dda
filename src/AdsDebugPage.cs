/*
 * Supplies the Ads page of the debug menu: four coloured buttons that drive the ad provider
 * returned by AdsManager. It also overrides the text hook with an empty body, so the page shows
 * none of the base page's text lines.
 */
using Core.Ads;
using UnityEngine;

public class AdsDebugPage : EllavioDebugPage
{
    protected override void AddFunctionButtonsToList()
    {
        m_debugButtons.Add(new EllavioDebugMenu.DebugButtonConfig("LoadBanner", LoadBanner, Color.red));
        m_debugButtons.Add(new EllavioDebugMenu.DebugButtonConfig("DestroyBanner", DestroyBanner, Color.green));
        m_debugButtons.Add(new EllavioDebugMenu.DebugButtonConfig("ShowInterstitial", ShowInterstitial, Color.blue));
        m_debugButtons.Add(new EllavioDebugMenu.DebugButtonConfig("ShowReward", ShowReward, Color.yellow));
    }

    protected override void AddTextStringsToList()
    {
    }

    /// <summary>
    /// Turns banner ads on in AdsManager before asking the provider to load a banner; DestroyBanner
    /// does the reverse order, destroying first and then disabling.
    /// </summary>
    public void LoadBanner()
    {
        AdsManager.Instance.EnableBannerAds(true);
        AdsManager.Instance.GetAdProvider().loadBanner();
    }

    public void DestroyBanner()
    {
        AdsManager.Instance.GetAdProvider().destroyBanner();
        AdsManager.Instance.EnableBannerAds(false);
    }

    public void ShowInterstitial()
    {
        // Both show calls pass "Debug" as the placement string.
        AdsManager.Instance.GetAdProvider().showInterstitial("Debug");
    }

    public void ShowReward()
    {
        AdsManager.Instance.GetAdProvider().showRewardedVideo("Debug");
    }
    
}
