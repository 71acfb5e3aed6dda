namespace Kanga.Utils
{
    /// <summary>
    /// Static hub for Kanga events; listeners must unsubscribe or the class keeps them alive.
    /// </summary>
    public class KangaEvents
    {
        public delegate void BasicEvent();

        /// <summary>
        /// Raised once the game settings are loaded; listeners read them from GameSettingsManager.
        /// </summary>
        public static event BasicEvent GameSettingsUpdated;
        public static void SendGameSettingsUpdatedEvent()
        {
            if (GameSettingsUpdated != null)
            {
                GameSettingsUpdated();
            }
        }
    }
}
