using System;
using System.Collections.Generic;
using Core.Utils;
using KangaObjects;
using UnityEngine;

namespace Kanga.Market
{
    /// <summary>
    /// The inventory items, read from the items file in Resources.
    /// </summary>
    public class InventoryItemManager : MonoSingleton<InventoryItemManager>
    {
        const string ITEMS_FILE = "InventoryItems";

        [Serializable]
        private class InventoryItemList
        {
            public List<InventoryItem> items;
        }

        private List<InventoryItem> m_items;

        protected override void Init()
        {
            m_items = JsonUtility.FromJson<InventoryItemList>(Resources.Load<TextAsset>(ITEMS_FILE).text).items;
        }

        /// <summary>
        /// Null when no item has that client id.
        /// </summary>
        public InventoryItem GetInventoryItemWithClientID(string clientID)
        {
            return m_items.Find(item => item.clientID == clientID);
        }
    }
}
