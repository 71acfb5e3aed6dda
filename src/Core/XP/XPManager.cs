using Core.Utils;
using UnityEngine;

namespace Core.XP
{
    /// <summary>
    /// The player's XP, kept in PlayerPrefs.
    /// </summary>
    public class XPManager : MonoSingleton<XPManager>
    {
        const string XP = "xp";

        protected override void Init()
        {
        }

        public void GiveXP(int amount)
        {
            PlayerPrefs.SetInt(XP, PlayerPrefs.GetInt(XP, 0) + amount);
        }
    }
}
