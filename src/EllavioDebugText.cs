/*
 * Applies a DebugTextConfig's string, colour, font size and alignment to one Text element, keeping
 * no reference to the config.
 */
using UnityEngine;
using UnityEngine.UI;

public class EllavioDebugText : MonoBehaviour
{
    [SerializeField]
    private Text m_text = null;
    
    
    public void Config(EllavioDebugMenu.DebugTextConfig settings)
    {
        m_text.text = settings.m_textString;
        m_text.color = settings.m_colour;
        m_text.fontSize = settings.m_fontSize;
        m_text.alignment = settings.m_alignment;
    }
}
