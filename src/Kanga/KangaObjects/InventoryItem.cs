using System;

namespace KangaObjects
{
    [Serializable]
    public class InventoryItem
    {
        public string code;
        public string clientID;
    }
}
