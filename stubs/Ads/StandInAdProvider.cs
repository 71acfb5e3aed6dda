// Stand-in for the ad network: no ads are shown here; each call and its tag go to the log.
using Core.Ads;
using UnityEngine;

namespace Ads
{
    public class StandInAdProvider : IAdProvider
    {
        private bool m_bannerLoaded = false;

        public void loadBanner()
        {
            m_bannerLoaded = true;
            Debug.Log("Ads: banner loaded");
        }

        public void destroyBanner()
        {
            Debug.Log(m_bannerLoaded ? "Ads: banner destroyed" : "Ads: no banner to destroy");
            m_bannerLoaded = false;
        }

        public void showInterstitial(string tag)
        {
            Debug.Log("Ads: interstitial shown, tag " + tag);
        }

        public void showRewardedVideo(string tag)
        {
            Debug.Log("Ads: rewarded video shown, tag " + tag);
        }
    }
}
