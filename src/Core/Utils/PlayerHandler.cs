using System;
using UnityEngine;

namespace Core.Utils
{
    /// <summary>
    /// The player's id, made on first use and kept in PlayerPrefs.
    /// </summary>
    public class PlayerHandler : MonoSingleton<PlayerHandler>
    {
        const string PLAYER_ID = "player_id";

        protected override void Init()
        {
        }

        public string GetPlayerID()
        {
            if (PlayerPrefs.GetString(PLAYER_ID) == "")
            {
                PlayerPrefs.SetString(PLAYER_ID, Guid.NewGuid().ToString("N"));
            }
            return PlayerPrefs.GetString(PLAYER_ID);
        }
    }
}
