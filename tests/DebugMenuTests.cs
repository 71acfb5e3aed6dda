/*
 * Builds the debug menu, lets one frame run, and then checks its pages through the scene
 * hierarchy. The checks cover titles, which page is active, the items each page makes from its
 * templates, and the colour and text that follow the settings' test group. They also cover what
 * each button sets in preferences or writes to the log. Pages are the children of PageHolder, and
 * items are the active children of each page's Grid.
 */
using System.Linq;
using Core.Utils;
using Kanga;
using Kanga.Utils;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DebugMenuTests : EngineTest
{
    /// <summary>
    /// BuildMenu sets this field, and each test calls BuildMenu first.
    /// </summary>
    private EllavioDebugMenu m_menu;

    private Transform[] BuildMenu()
    {
        m_menu = Scene.BuildDebugMenu();
        EngineStandIn.RunFrame();
        return Scene.Find<Transform>(m_menu, "PageHolder").Cast<Transform>().ToArray();
    }

    private static Transform[] Items(Transform page)
    {
        // Inactive children are skipped, which leaves only the items the page has shown.
        return Scene.Find<Transform>(page, "Grid").Cast<Transform>().Where(item => item.gameObject.activeSelf).ToArray();
    }

    private static void Click(Transform page, string label)
    {
        // Single throws when no shown item carries the label, or when more than one does, and that
        // fails the test.
        Items(page).Single(item => Scene.Label(item) == label).GetComponent<Button>().onClick.Invoke();
    }

    private static bool[] Shown(Transform[] pages)
    {
        return pages.Select(page => page.gameObject.activeSelf).ToArray();
    }

    [Fact]
    public void MenuShowsFourTitledPagesTogglesThePanelAndPaintsTheGroup()
    {
        Transform[] pages = BuildMenu();

        Assert.True((bool)m_menu);
        Assert.Equal(new[] { "Core", "Kanga", "XP System", "Ads" }, pages.Select(page => Scene.Find<Text>(page, "TitleTextObject").text));
        Assert.Equal(new[] { true, false, false, false }, Shown(pages));
        Image toggle = Scene.Find<Image>(m_menu, "PanelToggle");
        Assert.Equal(Color.red, toggle.color);
        Assert.Equal("a", Scene.Find<Text>(m_menu, "PanelText").text);

        // The group is set on the shared settings, and the update event is what makes the menu
        // repaint. "A" is expected to keep group a's red, and "b" to switch the toggle to green.
        GameSettingsManager.Instance.GetGameSettings().abGroup = "A";
        KangaEvents.SendGameSettingsUpdatedEvent();
        Assert.Equal(Color.red, toggle.color);
        GameSettingsManager.Instance.GetGameSettings().abGroup = "b";
        KangaEvents.SendGameSettingsUpdatedEvent();
        Assert.Equal(Color.green, toggle.color);
        Assert.Equal("b", Scene.Find<Text>(m_menu, "PanelText").text);

        GameObject panel = Scene.Find<Transform>(m_menu, "Panel").gameObject;
        m_menu.ShowHideDebug();
        Assert.False(panel.activeSelf);
        m_menu.ShowHideDebug();
        Assert.True(panel.activeSelf);
    }

    [Fact]
    public void NextAndPrevWrapAroundThePages()
    {
        Transform[] pages = BuildMenu();

        // Going back from the first of the four pages wraps to the last, and going forward from
        // the last wraps to the first.
        m_menu.PrevPagePressed();
        Assert.Equal(new[] { false, false, false, true }, Shown(pages));
        m_menu.NextPagePressed();
        Assert.Equal(new[] { true, false, false, false }, Shown(pages));
        m_menu.NextPagePressed();
        Assert.Equal(new[] { false, true, false, false }, Shown(pages));
    }

    [Fact]
    public void PagesBuildTheirItemsFromTheTemplatesAndHideTheTemplates()
    {
        Transform[] pages = BuildMenu();

        // The first two pages are expected to list the same three texts.
        string[] texts = { "Version:1.0.0.762", "PlayerID: " + PlayerHandler.Instance.GetPlayerID(), "Editor Version: 1.0.0" };
        Assert.Equal(texts, Items(pages[0]).Select(Scene.Label));
        Assert.Equal(texts, Items(pages[1]).Select(Scene.Label));
        Assert.Equal(new[] { "Unlock All Items", "Give 100 XP" }, Items(pages[2]).Select(Scene.Label));
        Assert.Equal(new[] { "LoadBanner", "DestroyBanner", "ShowInterstitial", "ShowReward" }, Items(pages[3]).Select(Scene.Label));
        // The third ads item, ShowInterstitial, is the one painted blue.
        Assert.Equal(Color.blue, Items(pages[3])[2].GetComponent<Image>().color);
        foreach (string template in new[] { "DebugButton", "DebugText", "DebugInputField" })
        {
            Assert.False(Scene.Find<Transform>(pages[2], template).gameObject.activeSelf);
        }
    }

    [Fact]
    public void AdsButtonsReachTheAdProviderTaggedDebug()
    {
        Transform adsPage = BuildMenu()[3];

        foreach (string button in new[] { "LoadBanner", "DestroyBanner", "ShowInterstitial", "ShowReward" })
        {
            Click(adsPage, button);
        }

        Assert.Equal(new[] { "Ads: banner loaded", "Ads: banner destroyed", "Ads: interstitial shown, tag Debug", "Ads: rewarded video shown, tag Debug" },
            m_log.ToString().Split('\n').Where(line => line.StartsWith("Ads:")).Select(line => line.TrimEnd()));
    }

    [Fact]
    public void EachXPButtonRunsOnlyItsOwnAction()
    {
        Transform xpPage = BuildMenu()[2];

        Click(xpPage, "Give 100 XP");
        // An unset preference reads as 0, so these checks show the XP button granted XP and left
        // the item locked.
        Assert.Equal(100, PlayerPrefs.GetInt("xp"));
        Assert.Equal(0, PlayerPrefs.GetInt("inventory_THEME_REEF"));

        Click(xpPage, "Unlock All Items");
        // XP stays at 100, so unlocking the items does not grant XP as well.
        Assert.Equal(100, PlayerPrefs.GetInt("xp"));
        Assert.Equal(1, PlayerPrefs.GetInt("inventory_THEME_REEF"));
        Assert.Equal(1, PlayerPrefs.GetInt("inventory_THEME_ARCTIC"));
    }
}
