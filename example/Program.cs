using System;
using System.Linq;
using Core.Utils;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the game's screens: builds them, runs frames, clicks buttons and prints what each
/// screen shows. The first argument is the starting cash (default 1000).
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        ulong startingCash = args.Length > 0 ? ulong.Parse(args[0]) : 1000;
        SaveDataManager.SetULong(BucketGameplay.CASH_AMMOUNT, startingCash);

        AddMoney cashLabel = Scene.BuildCashLabel();
        UpgradeUI upgrades = Scene.BuildUpgradeScreen();
        HookDive hook = new GameObject("Hook").AddComponent<HookDive>();
        SeaColour sea = Scene.BuildSea(hook, new[] { new Color(0.6f, 0.9f, 1f), new Color(0.2f, 0.6f, 0.9f), new Color(0.1f, 0.4f, 0.7f), new Color(0.05f, 0.2f, 0.5f), new Color(0f, 0.05f, 0.2f) });
        EllavioDebugMenu menu = Scene.BuildDebugMenu();
        EngineStandIn.RunFrame();

        Console.WriteLine("== Upgrade screen, cash label " + cashLabel.GetComponent<Text>().text);
        PrintUpgrades(upgrades);
        foreach (string upgrade in new[] { "boost", "net", "idle" })
        {
            Button button = Scene.Find<Button>(upgrades, upgrade + "Button");
            // A button that is not interactable takes no click.
            Console.WriteLine("Press " + upgrade + ": " + (button.interactable ? "clicked" : "button is off, no click"));
            if (button.interactable)
            {
                button.onClick.Invoke();
            }
            PrintUpgrades(upgrades);
            string shown = null;
            for (int frame = 0; frame < 100 && shown != cashLabel.GetComponent<Text>().text; frame++)
            {
                shown = cashLabel.GetComponent<Text>().text;
                Console.WriteLine("  cash label: " + shown);
                EngineStandIn.RunFrame();
            }
        }

        Console.WriteLine("== Sea");
        foreach (float distance in new[] { 0f, 250f, 700f })
        {
            hook.transform.position = new Vector3(0f, -distance, 0f);
            EngineStandIn.RunFrame();
            Console.WriteLine("hook at " + distance + ": sea colour " + sea.GetComponent<Image>().color);
        }

        Console.WriteLine("== Debug menu");
        Transform holder = Scene.Find<Transform>(menu, "PageHolder");
        Transform[] pages = holder.Cast<Transform>().ToArray();
        for (int i = 0; i < pages.Length; i++)
        {
            Transform page = ShownPage(holder);
            Console.WriteLine("Page " + Scene.Find<Text>(page, "TitleTextObject").text);
            foreach (Transform item in Scene.Find<Transform>(page, "Grid"))
            {
                if (item.gameObject.activeSelf)
                {
                    Console.WriteLine((item.GetComponent<Button>() ? "  button: " : "  text: ") + Scene.Label(item));
                }
            }
            menu.NextPagePressed();
        }
        Console.WriteLine("After Next from the last page: " + ShownPage(holder).name);
        menu.PrevPagePressed();
        Console.WriteLine("After Prev from the first page: " + ShownPage(holder).name);
        Console.WriteLine("Toggle: " + Scene.Find<Image>(menu, "PanelToggle").color + " \"" + Scene.Find<Text>(menu, "PanelText").text + "\"");
        menu.ShowHideDebug();
        Console.WriteLine("ShowHideDebug: panel " + (Scene.Find<Transform>(menu, "Panel").gameObject.activeSelf ? "shown" : "hidden"));

        foreach (string pageTitle in new[] { "XP System", "Ads" })
        {
            Transform page = pages.First(p => p.name == pageTitle);
            foreach (Transform item in Scene.Find<Transform>(page, "Grid"))
            {
                if (item.gameObject.activeSelf && item.GetComponent<Button>())
                {
                    Console.WriteLine("Click " + pageTitle + " / " + Scene.Label(item));
                    item.GetComponent<Button>().onClick.Invoke();
                }
            }
        }
        Console.WriteLine("XP: " + PlayerPrefs.GetInt("xp") + ", items: THEME_REEF " + PlayerPrefs.GetInt("inventory_THEME_REEF") + ", THEME_ARCTIC " + PlayerPrefs.GetInt("inventory_THEME_ARCTIC"));
    }

    private static void PrintUpgrades(UpgradeUI upgrades)
    {
        foreach (string upgrade in new[] { "boost", "net", "idle" })
        {
            Console.WriteLine("  " + upgrade + ": " + Scene.Find<Text>(upgrades, upgrade).text + ", price " + Scene.Find<Text>(upgrades, upgrade + "Cost").text + ", button " + (Scene.Find<Button>(upgrades, upgrade + "Button").interactable ? "on" : "off"));
        }
    }

    private static Transform ShownPage(Transform holder)
    {
        return holder.Cast<Transform>().First(page => page.gameObject.activeSelf);
    }

}
