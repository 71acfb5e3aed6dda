namespace Core.Ads
{
    /// <summary>
    /// What the game asks of an ad network.
    /// </summary>
    public interface IAdProvider
    {
        void loadBanner();

        void destroyBanner();

        void showInterstitial(string tag);

        void showRewardedVideo(string tag);
    }
}
