/*
 * Sells three upgrades, boost, net and idle, whose levels are stored as PlayerPrefs integers
 * starting at 0. Each level indexes the matching upgrade array in the game settings. An entry's
 * value is the current effect, and its cost is the price of the next purchase. A purchase checks
 * affordability, spends the cash, increments the level, sends an analytics event and plays a
 * sound. Past the end of an array, the effect getters keep returning the last entry and the cost
 * getters return 0.
 */
using Core.Utils;
using Core.Analytics;
using UnityEngine;
using Core.Audio;

public class UpgradeManager : MonoSingleton<UpgradeManager>
{
    /// <summary>
    /// These are the PlayerPrefs keys for the three levels. Changing one makes saved levels read
    /// back as 0.
    /// </summary>
    const string BOOST = "boost";
    const string NET = "net";
    const string IDLE = "idle";

    protected override void Init()
    {
        
    }

    /// <summary>
    /// The cost is taken at the current level before it is incremented. Buying at level 2 charges
    /// entry 2's cost and moves to level 3, whose value and cost then apply.
    /// </summary>
    public void UpgradeBoost()
    {
        ulong cost = Instance.GetBoostCost();
        if (CashManager.Instance.CanAfford(cost))
        {
            CashManager.Instance.SpendCash(cost);
            int boost = PlayerPrefs.GetInt(BOOST, 0);
            boost++;
            PlayerPrefs.SetInt(BOOST, boost);
            // The event reports the level after the purchase and the cost that was charged.
            BoostPurchasedEvent(cost, boost);
            AudioManager.Instance.PlayOneShot(AudioClips.UPGRADE, BUCKET.SOUNDS_ALL, 1f);
        }
    }

    /// <summary>
    /// Follows the same order as UpgradeBoost: cost at the current level, spend, increment, event,
    /// sound.
    /// </summary>
    public void UpgradeNetSize()
    {
        ulong cost = Instance.GetNetCost();
        if (CashManager.Instance.CanAfford(cost))
        {
            CashManager.Instance.SpendCash(cost);
            int net = PlayerPrefs.GetInt(NET, 0);
            net++;
            PlayerPrefs.SetInt(NET, net);
            NetPurchasedEvent(cost, net);
            AudioManager.Instance.PlayOneShot(AudioClips.UPGRADE, BUCKET.SOUNDS_ALL, 1f);
        }
    }

    /// <summary>
    /// Follows the same order as UpgradeBoost, but for idle earnings.
    /// </summary>
    public void UpgradeIdle()
    {
        ulong cost = Instance.GetIdleCost();
        if (CashManager.Instance.CanAfford(cost))
        {
            CashManager.Instance.SpendCash(cost);
            int idle = PlayerPrefs.GetInt(IDLE, 0);
            idle++;
            PlayerPrefs.SetInt(IDLE, idle);
            IdlePurchasedEvent(cost, idle);
            AudioManager.Instance.PlayOneShot(AudioClips.UPGRADE, BUCKET.SOUNDS_ALL, 1f);
        }
    }

    public int GetBoostLevel()
    {
        return PlayerPrefs.GetInt(BOOST, 0);
    }

    public int GetIdleLevel()
    {
        return PlayerPrefs.GetInt(IDLE, 0);
    }

    public int GetNetLevel()
    {
        return PlayerPrefs.GetInt(NET, 0);
    }

    /// <summary>
    /// A level past the array returns the last entry's value. For example, with 3 entries, level 5
    /// reads entry 2.
    /// </summary>
    public int GetBoostDistance()
    {
        int boostLevel = PlayerPrefs.GetInt(BOOST, 0);
        var gameSettings = FishGameSettingsManager.Instance.GetGameSettings();
        if (boostLevel < gameSettings.upgradeSettings.boost.Length)
        {
            return (int)gameSettings.upgradeSettings.boost[boostLevel].value;
        }

        return (int)gameSettings.upgradeSettings.boost[gameSettings.upgradeSettings.boost.Length - 1].value;
    }

    /// <summary>
    /// Clamps the net level to the last entry in the same way as GetBoostDistance.
    /// </summary>
    public int GetNetSize()
    {
        int netLevel = PlayerPrefs.GetInt(NET, 0);
        var gameSettings = FishGameSettingsManager.Instance.GetGameSettings();
        if (netLevel < gameSettings.upgradeSettings.net.Length)
        {
            return (int)gameSettings.upgradeSettings.net[netLevel].value;
        }

        return (int)gameSettings.upgradeSettings.net[gameSettings.upgradeSettings.net.Length - 1].value;
    }

    /// <summary>
    /// Clamps to the last entry and returns the idle value as an unsigned amount.
    /// </summary>
    public ulong GetIdleEarnings()
    {
        int idleLevel = PlayerPrefs.GetInt(IDLE, 0);
        var gameSettings = FishGameSettingsManager.Instance.GetGameSettings();
        if (idleLevel < gameSettings.upgradeSettings.idle.Length)
        {
            return (ulong)gameSettings.upgradeSettings.idle[idleLevel].value;
        }

        return (ulong)gameSettings.upgradeSettings.idle[gameSettings.upgradeSettings.idle.Length - 1].value;
    }

    /// <summary>
    /// Returns 0 once the level has passed the last entry. With 3 entries, levels 0 to 2 have a
    /// price and level 3 returns 0, which UpgradeUI treats as maxed out.
    /// </summary>
    public ulong GetBoostCost()
    {
        int boostLevel = PlayerPrefs.GetInt(BOOST, 0);
        var gameSettings = FishGameSettingsManager.Instance.GetGameSettings();
        if (boostLevel < gameSettings.upgradeSettings.boost.Length)
        {
            return (ulong)gameSettings.upgradeSettings.boost[boostLevel].cost;
        }

        return 0;
    }

    /// <summary>
    /// Returns 0 past the last net entry, which marks net as maxed out.
    /// </summary>
    public ulong GetNetCost()
    {
        int netLevel = PlayerPrefs.GetInt(NET, 0);
        var gameSettings = FishGameSettingsManager.Instance.GetGameSettings();
        if (netLevel < gameSettings.upgradeSettings.net.Length)
        {
            return (ulong)gameSettings.upgradeSettings.net[netLevel].cost;
        }

        return 0;
    }

    /// <summary>
    /// Returns 0 past the last idle entry, which marks idle as maxed out.
    /// </summary>
    public ulong GetIdleCost()
    {
        var idleLevel = PlayerPrefs.GetInt(IDLE, 0);
        var gameSettings = FishGameSettingsManager.Instance.GetGameSettings();
        if (idleLevel < gameSettings.upgradeSettings.idle.Length)
        {
            return (ulong)gameSettings.upgradeSettings.idle[idleLevel].cost;
        }

        return 0;
    }

    /// <summary>
    /// Sends the analytics event with the new boost level and the price paid.
    /// </summary>
    private void BoostPurchasedEvent(ulong cost, int level)
    {
        Dispatcher.SendEvent("boost_purchased", new Dispatcher.Param[] {
            new Dispatcher.Param("boost_level", level),
            new Dispatcher.Param("cost", cost) });
    }

    private void NetPurchasedEvent(ulong cost, int level)
    {
        Dispatcher.SendEvent("net_purchased", new Dispatcher.Param[] {
            new Dispatcher.Param("net_level", level),
            new Dispatcher.Param("cost", cost) });
    }

    private void IdlePurchasedEvent(ulong cost, int level)
    {
        Dispatcher.SendEvent("idle_purchased", new Dispatcher.Param[] {
            new Dispatcher.Param("idle_level", level),
            new Dispatcher.Param("cost", cost) });
    }
}
