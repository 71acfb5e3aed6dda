using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds in code what the game's scene holds and sets the serialized fields as the scene does. Each screen is
/// built inactive and switched on once its fields are set, as loading a scene does.
/// </summary>
public static class Scene
{
    public static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    /// <summary>
    /// The component on the first object below root with that name.
    /// </summary>
    public static T Find<T>(Component root, string name)
    {
        foreach (Transform child in root.transform)
        {
            T found = child.name == name ? child.GetComponent<T>() : Find<T>(child, name);
            if (found != null)
            {
                return found;
            }
        }
        return default;
    }

    /// <summary>
    /// What a debug menu item shows: a button's label, or the text itself.
    /// </summary>
    public static string Label(Transform item)
    {
        return (Find<Text>(item, "Label") ?? item.GetComponent<Text>()).text;
    }

    public static AddMoney BuildCashLabel()
    {
        var label = new GameObject("CashLabel");
        label.SetActive(false);
        AddMoney addMoney = label.AddComponent<AddMoney>();
        EngineStandIn.SetField(addMoney, "m_currentMoney", label.AddComponent<Text>());
        label.SetActive(true);
        return addMoney;
    }

    /// <summary>
    /// Labels "boost", "net", "idle", prices "boostCost"…, buttons "boostButton"… wired to the purchases.
    /// </summary>
    public static UpgradeUI BuildUpgradeScreen()
    {
        var screen = new GameObject("UpgradeScreen");
        screen.SetActive(false);
        UpgradeUI upgradeUI = screen.AddComponent<UpgradeUI>();
        string[] upgrades = { "boost", "net", "idle" };
        UnityAction[] purchases = { upgradeUI.OnPurchaseBoostPressed, upgradeUI.OnPurchaseNetPressed, upgradeUI.OnPurchaseIdlePressed };
        for (int i = 0; i < upgrades.Length; i++)
        {
            EngineStandIn.SetField(upgradeUI, "m_" + upgrades[i], Child(screen, upgrades[i]).AddComponent<Text>());
            EngineStandIn.SetField(upgradeUI, "m_" + upgrades[i] + "Cost", Child(screen, upgrades[i] + "Cost").AddComponent<Text>());
            Button button = Child(screen, upgrades[i] + "Button").AddComponent<Button>();
            button.onClick.AddListener(purchases[i]);
            EngineStandIn.SetField(upgradeUI, "m_" + upgrades[i] + "Button", button);
        }
        screen.SetActive(true);
        return upgradeUI;
    }

    public static SeaColour BuildSea(HookDive hook, Color[] colours)
    {
        var sea = new GameObject("Sea");
        sea.SetActive(false);
        SeaColour seaColour = sea.AddComponent<SeaColour>();
        EngineStandIn.SetField(seaColour, "m_colours", colours);
        EngineStandIn.SetField(seaColour, "m_hook", hook);
        EngineStandIn.SetField(seaColour, "m_image", sea.AddComponent<Image>());
        sea.SetActive(true);
        return seaColour;
    }

    /// <summary>
    /// The menu with "Panel" holding "PageHolder", the toggle "PanelToggle" with its "PanelText", and the page
    /// template, kept outside the scene as a prefab is.
    /// </summary>
    public static EllavioDebugMenu BuildDebugMenu()
    {
        var menuObject = new GameObject("DebugMenu");
        menuObject.SetActive(false);
        EllavioDebugMenu menu = menuObject.AddComponent<EllavioDebugMenu>();
        EngineStandIn.SetField(menu, "m_canvas", menuObject.AddComponent<Canvas>());
        GameObject panel = Child(menuObject, "Panel");
        EngineStandIn.SetField(menu, "m_panel", panel);
        EngineStandIn.SetField(menu, "m_pageHolder", Child(panel, "PageHolder"));
        GameObject toggle = Child(menuObject, "PanelToggle");
        EngineStandIn.SetField(menu, "m_panelToggle", toggle.AddComponent<Image>());
        EngineStandIn.SetField(menu, "m_panelText", Child(toggle, "PanelText").AddComponent<Text>());
        EngineStandIn.SetField(menu, "m_debugPage", BuildPageTemplate());
        menuObject.SetActive(true);
        return menu;
    }

    private static GameObject BuildPageTemplate()
    {
        var page = new GameObject("DebugPage");
        Child(page, "TitleTextObject").AddComponent<Text>();
        GameObject scrollView = Child(page, "ScrollView");
        scrollView.AddComponent<ScrollRect>();
        GameObject grid = Child(scrollView, "Grid");
        grid.AddComponent<GridLayoutGroup>();

        GameObject button = Child(grid, "DebugButton");
        EllavioDebugButton debugButton = button.AddComponent<EllavioDebugButton>();
        EngineStandIn.SetField(debugButton, "m_button", button.AddComponent<Button>());
        EngineStandIn.SetField(debugButton, "m_buttonImage", button.AddComponent<Image>());
        EngineStandIn.SetField(debugButton, "m_buttonDesc", Child(button, "Label").AddComponent<Text>());

        GameObject text = Child(grid, "DebugText");
        EngineStandIn.SetField(text.AddComponent<EllavioDebugText>(), "m_text", text.AddComponent<Text>());

        GameObject inputField = Child(grid, "DebugInputField");
        EngineStandIn.SetField(inputField.AddComponent<EllavioDebugInputField>(), "m_inputField", inputField.AddComponent<InputField>());
        return page;
    }
}
