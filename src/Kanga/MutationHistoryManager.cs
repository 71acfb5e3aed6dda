using Core.Utils;
using UnityEngine;

namespace Kanga
{
    /// <summary>
    /// The player's count of each inventory item, kept in PlayerPrefs.
    /// </summary>
    public class MutationHistoryManager : MonoSingleton<MutationHistoryManager>
    {
        const string INVENTORY = "inventory_";

        protected override void Init()
        {
        }

        public void DoInventoryTransaction(string code, int amount)
        {
            PlayerPrefs.SetInt(INVENTORY + code, PlayerPrefs.GetInt(INVENTORY + code, 0) + amount);
        }
    }
}
