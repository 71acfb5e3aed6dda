using Ads;
using Core.Utils;

namespace Core.Ads
{
    /// <summary>
    /// Owns the ad provider and whether banner ads are on.
    /// </summary>
    public class AdsManager : MonoSingleton<AdsManager>
    {
        private IAdProvider m_adProvider;
        private bool m_bannerAdsEnabled = false;

        protected override void Init()
        {
            m_adProvider = new StandInAdProvider();
        }

        public void EnableBannerAds(bool enabled)
        {
            m_bannerAdsEnabled = enabled;
        }

        public IAdProvider GetAdProvider()
        {
            return m_adProvider;
        }
    }
}
