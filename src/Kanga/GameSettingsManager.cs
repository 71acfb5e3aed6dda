using Core.Utils;
using Kanga.Utils;
using KangaObjects;
using UnityEngine;

namespace Kanga
{
    /// <summary>
    /// Loads the game settings from GameSettings.json in Resources, then tells its listeners.
    /// </summary>
    public class GameSettingsManager : MonoSingleton<GameSettingsManager>
    {
        public const string SETTINGS_FILE = "GameSettings";

        private GameSettings m_gameSettings;

        protected override void Init()
        {
            m_gameSettings = JsonUtility.FromJson<GameSettings>(Resources.Load<TextAsset>(SETTINGS_FILE).text);
            KangaEvents.SendGameSettingsUpdatedEvent();
        }

        public GameSettings GetGameSettings()
        {
            return m_gameSettings;
        }
    }
}
