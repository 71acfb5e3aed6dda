/*
 * Supplies the XP System debug page: one button grants an item for every theme accessor that maps
 * to inventory, and another grants 100 XP. The text hook is overridden empty, so the page shows no
 * text lines.
 */
using Core.Market;
using Core.Utils;
using Core.XP;
using Kanga;
using Kanga.Market;
using KangaObjects;
using UnityEngine;
using UnityEngine.UI;

public class XPDebugPage : EllavioDebugPage
{
    protected override void AddFunctionButtonsToList()
    {
        m_debugButtons.Add(new EllavioDebugMenu.DebugButtonConfig("Unlock All Items", UnlockAllItems, Color.red));
        m_debugButtons.Add(new EllavioDebugMenu.DebugButtonConfig("Give 100 XP", GiveXP, Color.green));
    }

    protected override void AddTextStringsToList()
    {
    }

    public void UnlockAllItems()
    {
        var accessors = InventoryItemThemeManager.Instance.GetAllAccessors();

        for (int i = 0; i < accessors.Count; i++)
        {
            // Accessors whose clientID maps to no inventory item are skipped; each found item gets
            // a transaction of quantity 1 on its code.
            var invItem = InventoryItemManager.Instance.GetInventoryItemWithClientID(accessors[i].clientID);
            if (invItem != null)
            {
                MutationHistoryManager.Instance.DoInventoryTransaction(invItem.code, 1);
            }
        }
        
    }

    public void GiveXP()
    {
        XPManager.Instance.GiveXP(100);
    }
}
