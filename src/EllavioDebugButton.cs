/*
 * Binds one debug button prefab to a DebugButtonConfig: Config copies the label and colour onto
 * the UI and routes clicks to the config's callback.
 */
using UnityEngine;
using UnityEngine.UI;

public class EllavioDebugButton : MonoBehaviour
{
    [SerializeField]
    private Text m_buttonDesc = null;

    [SerializeField]
    private Button m_button = null;

    [SerializeField]
    private Image m_buttonImage = null;

    private EllavioDebugMenu.DebugButtonConfig m_config;

    public void Config(EllavioDebugMenu.DebugButtonConfig settings)
    {
        m_config = settings;
        // Each Config call adds another listener, so configuring twice runs the callback twice per
        // click.
        m_button.onClick.AddListener(OnButtonClicked);
        m_buttonDesc.text = settings.m_buttonDesc;
        m_buttonImage.color = settings.m_buttonColour;
    }

    private void OnButtonClicked()
    {
        m_config.m_callBack();
    }
}
