/*
 * Binds one input field prefab to a DebugInputFieldConfig: Config sets its starting text and
 * content type, and every finished edit passes the entered string to the config's m_onEndEdit.
 */
using UnityEngine;
using UnityEngine.UI;

public class EllavioDebugInputField : MonoBehaviour
{
    [SerializeField]
    private InputField m_inputField = null;

    private EllavioDebugMenu.DebugInputFieldConfig m_config;

    public void Config(EllavioDebugMenu.DebugInputFieldConfig settings)
    {
        m_config = settings;

        m_inputField.text = settings.m_defaultText;
        m_inputField.contentType = settings.m_contentType;

        m_inputField.onEndEdit.AddListener(OnEndEdit);
    }

    private void OnEndEdit(string value)
    {
        m_config.m_onEndEdit(value);
    }
    
}
