/*
 * Covers three separate pieces: the sea background, whose colour follows how far the hook has
 * dived; the replay manager's analytics calls; and the static event hubs for ads, currency,
 * inventory, market, money and settings. The hub test first sends every event with nobody
 * subscribed, then again with one recording handler on each. It removes the handlers before
 * checking the recorded order.
 */
using System.Collections.Generic;
using Core.Events;
using Kanga.Utils;
using UnityEngine;
using Xunit;

public class SeaAndEventsTests : EngineTest
{
    [Fact]
    public void SeaBlendsItsColoursByTheHooksDistanceFromTheOrigin()
    {
        // Red climbs by 0.2 per colour, so a red value marks a point on the scale; for example,
        // 0.5 lies halfway between colours[2] and colours[3].
        Color[] colours = { new Color(0f, 0f, 0f), new Color(0.2f, 0f, 0f), new Color(0.4f, 0f, 0f), new Color(0.6f, 0f, 0f), new Color(0.8f, 0f, 1f) };
        HookDive hook = new GameObject("Hook").AddComponent<HookDive>();
        SeaColour sea = Scene.BuildSea(hook, colours);

        // The hook is 250 from the origin, since sqrt(150² + 200²) = 250, and the blended red is
        // compared to three decimal places.
        hook.transform.position = new Vector3(150f, -200f, 0f);
        EngineStandIn.RunFrame();
        Assert.Equal(0.5f, sea.GetComponent<UnityEngine.UI.Image>().color.r, 3);

        // A distance of 900 is expected to give the last colour exactly, blue included.
        hook.transform.position = new Vector3(0f, -900f, 0f);
        EngineStandIn.RunFrame();
        Assert.Equal(colours[4], sea.GetComponent<UnityEngine.UI.Image>().color);
    }

    [Fact]
    public void ReplayEventsReachTheAnalyticsWithTheirParameters()
    {
        EveryplayManager.Instance.SendReplayPressedAnalyticEvent("button");
        EveryplayManager.Instance.SendUploadAnalyticEvent("share_sheet", 42);

        Assert.Contains("Analytics.CustomEvent replay_moment_clicked {method=button}", m_log.ToString());
        Assert.Contains("Analytics.CustomEvent replay_moment_shared {method=share_sheet, video_id=42}", m_log.ToString());
        // StartRecording is expected to report false in this run.
        Assert.False(EveryplayManager.Instance.StartRecording());
    }

    [Fact]
    public void HubsCallTheirSubscribersWithTheValueSentAndNothingWhenNoneIsSubscribed()
    {
        var received = new List<string>();
        AdEvents.AvailabilityEvent rewardAvailable = available => received.Add("reward " + available);
        AdEvents.AvailabilityEvent interstitialAvailable = available => received.Add("interstitial " + available);
        AdEvents.AvailabilityEvent adsAvailable = available => received.Add("ads " + available);
        AdEvents.BasicEvent adShown = () => received.Add("shown");
        System.Action<int> currency = value => received.Add("currency " + value);
        InventoryEvents.BasicEvent inventory = () => received.Add("inventory");
        MarketEvents.ProductsFetchedDelegate products = () => received.Add("products");
        GameEvents.MoneyEvent money = value => received.Add("money " + value);
        KangaEvents.BasicEvent settings = () => received.Add("settings");

        void SendAll()
        {
            AdEvents.SendRewardAdAvailabilityEvent(true);
            AdEvents.SendInterstitialAdAvailabilityEvent(false);
            AdEvents.SendAdsAvailableEvent(true);
            AdEvents.SendRewardAdShownEvent();
            AdEvents.SendInterstitialAdShownEvent();
            AdEvents.SendCrossPromotionAdShownEvent();
            AdEvents.SendCrossPromotionAdStartedShowEvent();
            AdEvents.SendAdShownEvent();
            AdEvents.SendAdStartedShowEvent();
            CurrencyEvents.SendEventCurrencyUpdate(5);
            InventoryEvents.SendInventoryFetchedEvent();
            MarketEvents.SendProductsFetchedEvent();
            GameEvents.SendMoneyValueChangedEvent(7);
            KangaEvents.SendGameSettingsUpdatedEvent();
        }

        // With no handler attached, each send must return without throwing, or the test fails
        // before its first assertion.
        SendAll();
        Assert.Empty(received);

        // One handler, adShown, is attached to six events, so it records "shown" six times in a
        // row.
        AdEvents.RewardAdAvailability += rewardAvailable;
        AdEvents.InterstitialAdAvailability += interstitialAvailable;
        AdEvents.AdsAvailability += adsAvailable;
        AdEvents.RewardAdShown += adShown;
        AdEvents.InterstitialAdShown += adShown;
        AdEvents.CrossPromotionAdShown += adShown;
        AdEvents.CrossPromotionAdStartedShow += adShown;
        AdEvents.AdShown += adShown;
        AdEvents.AdStartedShow += adShown;
        CurrencyEvents.CurrencyUpdated += currency;
        InventoryEvents.InventoryFetched += inventory;
        MarketEvents.ProductsFetched += products;
        GameEvents.MoneyValueChanged += money;
        KangaEvents.GameSettingsUpdated += settings;
        SendAll();
        // The hubs are reached through their types, so the handlers would stay attached after the
        // test unless they are removed here.
        AdEvents.RewardAdAvailability -= rewardAvailable;
        AdEvents.InterstitialAdAvailability -= interstitialAvailable;
        AdEvents.AdsAvailability -= adsAvailable;
        AdEvents.RewardAdShown -= adShown;
        AdEvents.InterstitialAdShown -= adShown;
        AdEvents.CrossPromotionAdShown -= adShown;
        AdEvents.CrossPromotionAdStartedShow -= adShown;
        AdEvents.AdShown -= adShown;
        AdEvents.AdStartedShow -= adShown;
        CurrencyEvents.CurrencyUpdated -= currency;
        InventoryEvents.InventoryFetched -= inventory;
        MarketEvents.ProductsFetched -= products;
        GameEvents.MoneyValueChanged -= money;
        KangaEvents.GameSettingsUpdated -= settings;

        // The entries are in send order, and a bool prints as True or False.
        Assert.Equal(new[] { "reward True", "interstitial False", "ads True", "shown", "shown", "shown", "shown", "shown", "shown",
            "currency 5", "inventory", "products", "money 7", "settings" }, received);
    }
}
