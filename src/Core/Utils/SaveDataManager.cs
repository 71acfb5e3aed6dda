using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Core.Utils
{
    /// <summary>
    /// Saves values through PlayerPrefs under their bucket's key and their full key (prefix + key). Every BucketBase
    /// of the game registers its prefixes once, on first use.
    /// </summary>
    public static class SaveDataManager
    {
        private static Dictionary<string, BucketBase> m_keyBuckets;

        public static bool GetBool(string prefix, string key, bool defaultValue)
        {
            return PlayerPrefs.GetInt(GetSaveKey(prefix, key), defaultValue ? 1 : 0) == 1;
        }

        public static void SetBool(string prefix, string key, bool value)
        {
            PlayerPrefs.SetInt(GetSaveKey(prefix, key), value ? 1 : 0);
        }

        public static void SetBool(string key, bool value)
        {
            SetBool(key, "", value);
        }

        public static ulong GetULong(string key, ulong defaultValue)
        {
            return ulong.Parse(PlayerPrefs.GetString(GetSaveKey(key, ""), defaultValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
        }

        public static void SetULong(string key, ulong value)
        {
            PlayerPrefs.SetString(GetSaveKey(key, ""), value.ToString(CultureInfo.InvariantCulture));
        }

        private static string GetSaveKey(string prefix, string key)
        {
            if (m_keyBuckets == null)
            {
                m_keyBuckets = new Dictionary<string, BucketBase>();
                foreach (Type type in typeof(BucketBase).Assembly.GetTypes())
                {
                    if (type.IsSubclassOf(typeof(BucketBase)) && !type.IsAbstract)
                    {
                        ((BucketBase)Activator.CreateInstance(type)).AddKeys(m_keyBuckets);
                    }
                }
            }
            return m_keyBuckets[prefix].GetBucketKey() + "." + prefix + key;
        }
    }
}
