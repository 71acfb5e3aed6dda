using System;
using KangaObjects;

/// <summary>
/// The game settings with this game's upgrade tables; field names match the JSON keys.
/// </summary>
[Serializable]
public class FishGameSettings : GameSettings
{
    /// <summary>
    /// Entry i is the value at level i and the price of level i + 1. The last entry costs 0.
    /// </summary>
    [Serializable]
    public class UpgradeLevel
    {
        public float value;
        public int cost;
    }

    [Serializable]
    public class UpgradeSettings
    {
        public UpgradeLevel[] boost;
        public UpgradeLevel[] net;
        public UpgradeLevel[] idle;
    }

    public UpgradeSettings upgradeSettings;
}
