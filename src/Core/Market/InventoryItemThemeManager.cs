using System;
using System.Collections.Generic;
using Core.Utils;
using UnityEngine;

namespace Core.Market
{
    /// <summary>
    /// The theme accessors, read from the themes file in Resources.
    /// </summary>
    public class InventoryItemThemeManager : MonoSingleton<InventoryItemThemeManager>
    {
        const string THEMES_FILE = "Themes";

        [Serializable]
        public class ThemeAccessor
        {
            public string clientID;
        }

        [Serializable]
        private class ThemeList
        {
            public List<ThemeAccessor> accessors;
        }

        private List<ThemeAccessor> m_accessors;

        protected override void Init()
        {
            m_accessors = JsonUtility.FromJson<ThemeList>(Resources.Load<TextAsset>(THEMES_FILE).text).accessors;
        }

        public List<ThemeAccessor> GetAllAccessors()
        {
            return m_accessors;
        }
    }
}
