using Core.Utils;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CashAndUpgradeTests : EngineTest
{
    private static string Shown(Component screen, string name)
    {
        return Scene.Find<Text>(screen, name).text;
    }

    /// <summary>
    /// Cash is saved before the screen is built, so the first frame already reads it when it sets
    /// up the buttons.
    /// </summary>
    private static UpgradeUI UpgradeScreenWithCash(ulong cash)
    {
        SaveDataManager.SetULong(BucketGameplay.CASH_AMMOUNT, cash);
        UpgradeUI screen = Scene.BuildUpgradeScreen();
        EngineStandIn.RunFrame();
        return screen;
    }

    private static bool IsOn(UpgradeUI screen, string upgrade)
    {
        return Scene.Find<Button>(screen, upgrade + "Button").interactable;
    }

    [Fact]
    public void CashLabelCountsTowardsEachNewTotal()
    {
        AddMoney label = Scene.BuildCashLabel();
        EngineStandIn.RunFrame();
        Assert.Equal("$0", label.GetComponent<Text>().text);

        GameEvents.SendMoneyValueChangedEvent(100);
        var shown = new string[3];
        for (int frame = 0; frame < shown.Length; frame++)
        {
            EngineStandIn.RunFrame();
            shown[frame] = label.GetComponent<Text>().text;
        }
        // These figures fit a label that moves a quarter of the remaining gap each frame and drops
        // the fraction: 100/4 = 25, then 25 + 75/4 = 43.75 shown as 43, then 43 + 57/4 = 57.25
        // shown as 57.
        Assert.Equal(new[] { "$25", "$43", "$57" }, shown);
    }

    [Theory]
    [InlineData("boost", "50m", "$100", "75m", "$250", "boost_purchased {boost_level=1, cost=100}")]
    [InlineData("net", "3 Fish", "$150", "4 Fish", "$400", "net_purchased {net_level=1, cost=150}")]
    [InlineData("idle", "$10/min", "$200", "$25/min", "$500", "idle_purchased {idle_level=1, cost=200}")]
    public void PressingAnUpgradeSpendsItsCostAndShowsTheNextLevel(string upgrade, string value, string price, string nextValue, string nextPrice, string analyticEvent)
    {
        SaveDataManager.SetULong(BucketGameplay.CASH_AMMOUNT, 1000);
        AddMoney label = Scene.BuildCashLabel();
        UpgradeUI screen = Scene.BuildUpgradeScreen();
        EngineStandIn.RunFrame();
        Assert.Equal(value, Shown(screen, upgrade));
        Assert.Equal(price, Shown(screen, upgrade + "Cost"));

        Scene.Find<Button>(screen, upgrade + "Button").onClick.Invoke();

        // The amount spent is the price text without its leading dollar sign, for example 1000 -
        // 150 = 850 for the net.
        ulong cash = 1000 - ulong.Parse(price.Substring(1));
        Assert.Equal(cash, CashManager.Instance.GetCash());
        Assert.Equal(nextValue, Shown(screen, upgrade));
        Assert.Equal(nextPrice, Shown(screen, upgrade + "Cost"));
        Assert.Contains("Analytics.CustomEvent " + analyticEvent, m_log.ToString());
        Assert.Contains("AudioSource.PlayOneShot Audio/Upgrade volume 1", m_log.ToString());
        // This gives the counting label enough frames to settle on the new total.
        for (int frame = 0; frame < 40; frame++)
        {
            EngineStandIn.RunFrame();
        }
        Assert.Equal("$" + cash, label.GetComponent<Text>().text);
    }

    [Fact]
    public void UpgradeScreenRefreshesOnCashChangeSettingsUpdateAndReEnable()
    {
        UpgradeUI screen = UpgradeScreenWithCash(120);
        Assert.True(IsOn(screen, "boost"));
        Assert.False(IsOn(screen, "net"));

        // Saved cash is raised to the net's price before the event is sent, so the refresh that
        // the event triggers finds 150 and enables the net button.
        SaveDataManager.SetULong(BucketGameplay.CASH_AMMOUNT, 150);
        GameEvents.SendMoneyValueChangedEvent(150);
        Assert.True(IsOn(screen, "net"));

        // This changes the live settings table in place, and the settings-updated event is what
        // makes the screen redraw and show the new first boost value.
        FishGameSettingsManager.Instance.GetGameSettings().upgradeSettings.boost[0].value = 60;
        Kanga.Utils.KangaEvents.SendGameSettingsUpdatedEvent();
        Assert.Equal("60m", Shown(screen, "boost"));

        // Cash drops here with no event sent, so the disable and re-enable that follow are
        // expected to refresh the buttons.
        SaveDataManager.SetULong(BucketGameplay.CASH_AMMOUNT, 0);
        screen.gameObject.SetActive(false);
        screen.gameObject.SetActive(true);
        Assert.False(IsOn(screen, "boost"));
    }

    [Fact]
    public void PurchaseThatCannotBeAffordedLeavesCashAndLevel()
    {
        // 99 is one short of the first boost's $100 price.
        UpgradeUI screen = UpgradeScreenWithCash(99);

        screen.OnPurchaseBoostPressed();

        Assert.Equal(99UL, CashManager.Instance.GetCash());
        Assert.Equal(0, UpgradeManager.Instance.GetBoostLevel());
        Assert.DoesNotContain("boost_purchased", m_log.ToString());
    }

    [Fact]
    public void MaxedUpgradeShowsMaxAndKeepsTheLastValuePastTheTable()
    {
        UpgradeUI screen = UpgradeScreenWithCash(10000);
        screen.OnPurchaseNetPressed();
        screen.OnPurchaseNetPressed();

        Assert.Equal("MAX", Shown(screen, "netCost"));
        Assert.False(IsOn(screen, "net"));
        Assert.Equal("5 Fish", Shown(screen, "net"));

        // A direct call to the manager skips the screen's check. The level goes past the table,
        // the size stays at the last entry and the cost reads 0.
        UpgradeManager.Instance.UpgradeNetSize();
        Assert.Equal(3, UpgradeManager.Instance.GetNetLevel());
        Assert.Equal(5, UpgradeManager.Instance.GetNetSize());
        Assert.Equal(0UL, UpgradeManager.Instance.GetNetCost());
    }
}
