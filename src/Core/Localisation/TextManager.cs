using System.Collections.Generic;
using UnityEngine;

namespace Core.Localisation
{
    /// <summary>
    /// The game's texts, read once from the English strings file in Resources ("key&lt;TAB&gt;text" lines).
    /// </summary>
    public static class TextManager
    {
        const string STRINGS_FILE = "Strings/English";

        private static Dictionary<string, string> m_texts;

        public static string Get(string key)
        {
            if (m_texts == null)
            {
                m_texts = new Dictionary<string, string>();
                foreach (string line in Resources.Load<TextAsset>(STRINGS_FILE).text.Split('\n'))
                {
                    string[] parts = line.TrimEnd('\r').Split('\t');
                    if (parts.Length == 2)
                    {
                        m_texts[parts[0]] = parts[1];
                    }
                }
            }
            return m_texts[key];
        }
    }
}
