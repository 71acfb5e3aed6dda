using Core.Utils;
using Kanga;
using UnityEngine;

/// <summary>
/// This game's settings, read from the same GameSettings.json as GameSettingsManager.
/// </summary>
public class FishGameSettingsManager : MonoSingleton<FishGameSettingsManager>
{
    private FishGameSettings m_gameSettings;

    protected override void Init()
    {
        m_gameSettings = JsonUtility.FromJson<FishGameSettings>(Resources.Load<TextAsset>(GameSettingsManager.SETTINGS_FILE).text);
    }

    public FishGameSettings GetGameSettings()
    {
        return m_gameSettings;
    }
}
