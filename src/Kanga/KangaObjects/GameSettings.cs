using System;

namespace KangaObjects
{
    /// <summary>
    /// The game settings shared by every game; field names match the JSON keys.
    /// </summary>
    [Serializable]
    public class GameSettings
    {
        public string abGroup;
    }
}
