/*
 * Builds one debug page inside a cloned page prefab. Config finds the template button, text and
 * input field in the clone, lets subclasses fill the three config lists through virtual hooks,
 * clones one template per config into the grid, and then hides the templates. Subclasses override
 * only the list hooks, while the build order stays in the base. With no overrides, a page shows no
 * buttons or input fields and three text lines with version and player details.
 */
using Core.Utils;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class EllavioDebugPage : MonoBehaviour
{
    /// <summary>
    /// SetTitle looks for a direct child with this exact name.
    /// </summary>
    private const string TITLE_NAME = "TitleTextObject";

    [SerializeField]
    protected EllavioDebugButton m_debugButton = null;

    [SerializeField]
    protected EllavioDebugText m_textObject = null;

    [SerializeField]
    protected EllavioDebugInputField m_inputField = null;

    [SerializeField]
    protected ScrollRect m_scrollView = null;

    [SerializeField]
    protected GridLayoutGroup m_grid = null;    

    protected List<EllavioDebugMenu.DebugButtonConfig> m_debugButtons = new List<EllavioDebugMenu.DebugButtonConfig>();
    protected List<EllavioDebugMenu.DebugTextConfig> m_debugText = new List<EllavioDebugMenu.DebugTextConfig>();
    protected List<EllavioDebugMenu.DebugInputFieldConfig> m_inputFields = new List<EllavioDebugMenu.DebugInputFieldConfig>();
    
    /// <summary>
    /// Order matters: templates are found before any cloning and lists are filled before the Add
    /// steps read them. CleanUp comes last because hiding a template first would make every later
    /// clone start inactive.
    /// </summary>
    public virtual void Config(string title)
    {
        SetTitle(title);
        GetButtonPrefab();
        GetTextPrefab();
        GetScrollView();
        GetGrid();
        GetInputField();

        AddFunctionButtonsToList();
        AddInputFieldsToList();
        AddTextStringsToList();

        AddFunctionButtons();
        AddInputFields();
        AddTextStrings();

        gameObject.name = title;
        CleanUp();
    }

    

    protected virtual void CleanUp()
    {
        // The templates stay in the page, hidden, after the clones are made; only the text and
        // button config lists are cleared here.
        m_debugButton.gameObject.SetActive(false);
        m_textObject.gameObject.SetActive(false);
        m_inputField.gameObject.SetActive(false);
        m_debugText.Clear();
        m_debugButtons.Clear();
        
    }

    protected virtual void AddFunctionButtonsToList()
    {
        
    }

    protected virtual void AddTextStringsToList()
    {
        m_debugText.Add(new EllavioDebugMenu.DebugTextConfig("Version:1.0.0.762", Color.black, 14, TextAnchor.MiddleCenter));
        // Reads the player ID through PlayerHandler when the page is built, so the line does not
        // change afterwards.
        m_debugText.Add(new EllavioDebugMenu.DebugTextConfig("PlayerID: " + PlayerHandler.Instance.GetPlayerID(), Color.black, 14, TextAnchor.MiddleCenter));
        m_debugText.Add(new EllavioDebugMenu.DebugTextConfig("Editor Version: " + Core.Utils.Application.GetApplicationVersion(), Color.black, 14, TextAnchor.MiddleCenter));
    }

    protected virtual void AddInputFieldsToList()
    {

    }

    private void AddInputFields()
    {

        foreach (EllavioDebugMenu.DebugInputFieldConfig fieldConfig in m_inputFields)
        {
            EllavioDebugInputField inputField = GameObject.Instantiate(m_inputField, m_grid.transform);
            inputField.Config(fieldConfig);
        }
    }

    private void AddTextStrings()
    {
        foreach (EllavioDebugMenu.DebugTextConfig textConfig in m_debugText)
        {
            EllavioDebugText textObject = GameObject.Instantiate(m_textObject, m_grid.transform);
            textObject.Config(textConfig);
        }
    }

    private void AddFunctionButtons()
    {
        foreach (EllavioDebugMenu.DebugButtonConfig buttonConfig in m_debugButtons)
        {
            EllavioDebugButton button = GameObject.Instantiate(m_debugButton, m_grid.transform);
            button.Config(buttonConfig);
        }

    }

    protected void GetGrid()
    {
        // GetComponentInChildren returns the first match in the page's hierarchy, including the
        // page object itself, and skips inactive objects, so the templates must be active when
        // Config runs.
        m_grid = gameObject.transform.GetComponentInChildren<GridLayoutGroup>();
    }

    protected void GetButtonPrefab()
    {
        m_debugButton = gameObject.transform.GetComponentInChildren<EllavioDebugButton>();
    }

    protected void GetInputField()
    {
        m_inputField = gameObject.transform.GetComponentInChildren<EllavioDebugInputField>();
    }

    protected void GetScrollView()
    {
        m_scrollView = gameObject.transform.GetComponentInChildren<ScrollRect>();
    }

    protected void GetTextPrefab()
    {
        m_textObject = gameObject.transform.GetComponentInChildren<EllavioDebugText>();
    }

    protected void SetTitle(string title)
    {
        // Iterating a Transform visits only direct children. Every child with the title name and a
        // Text component receives the title, and nothing happens if none match.
        foreach (Transform child in transform)
        {
            if (child.name == TITLE_NAME)
            {
                Text childText = child.gameObject.GetComponent<Text>();

                if (childText)
                {
                    childText.text = title;
                }
            }
        }
    }
}
