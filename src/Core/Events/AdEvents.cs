/*
 * Static publish points for ad state, where each event has a matching Send method that callers use
 * to notify every attached handler at once. Availability events pass a bool, while the shown and
 * started events pass nothing. The events are static, so handlers stay attached, and their target
 * objects stay reachable, until they are removed with -=.
 */
using UnityEngine;

namespace Core.Events
{
    public class AdEvents
    {
        public delegate void AvailabilityEvent(bool available);

        public static event AvailabilityEvent RewardAdAvailability;
        public static void SendRewardAdAvailabilityEvent(bool available)
        {
            // The null check skips the call when no handler is attached, because invoking a null
            // delegate would throw NullReferenceException.
            if (RewardAdAvailability != null)
            {
                RewardAdAvailability(available);
            }
        }

        public static event AvailabilityEvent InterstitialAdAvailability;
        public static void SendInterstitialAdAvailabilityEvent(bool available)
        {
            if (InterstitialAdAvailability != null)
            {
                InterstitialAdAvailability(available);
            }
        }

        /// <summary>
        /// This event is separate from the reward and interstitial availability events, so sending
        /// one of those does not raise it and the caller must send each event it needs.
        /// </summary>
        public static event AvailabilityEvent AdsAvailability;
        public static void SendAdsAvailableEvent(bool available)
        {
            if (AdsAvailability != null)
            {
                AdsAvailability(available);
            }
        }

        /// <summary>
        /// The shown and started events use this delegate because they carry no data.
        /// </summary>
        public delegate void BasicEvent();

        public static event BasicEvent RewardAdShown;
        public static void SendRewardAdShownEvent()
        {
            if (RewardAdShown != null)
            {
                RewardAdShown();
            }
        }

        public static event BasicEvent InterstitialAdShown;
        public static void SendInterstitialAdShownEvent()
        {
            if (InterstitialAdShown != null)
            {
                InterstitialAdShown();
            }
        }

        public static event BasicEvent CrossPromotionAdShown;
        public static void SendCrossPromotionAdShownEvent()
        {
            if (CrossPromotionAdShown != null)
            {
                CrossPromotionAdShown();
            }
        }

        public static event BasicEvent CrossPromotionAdStartedShow;
        public static void SendCrossPromotionAdStartedShowEvent()
        {
            if (CrossPromotionAdStartedShow != null)
            {
                CrossPromotionAdStartedShow();
            }
        }

        /// <summary>
        /// Only SendAdShownEvent raises this event, and the reward, interstitial and
        /// cross-promotion shown senders leave it untouched.
        /// </summary>
        public static event BasicEvent AdShown;
        public static void SendAdShownEvent()
        {
            if (AdShown != null)
            {
                AdShown();
            }
        }

        public static event BasicEvent AdStartedShow;
        public static void SendAdStartedShowEvent()
        {
            if (AdStartedShow != null)
            {
                AdStartedShow();
            }
        }
    }
}
