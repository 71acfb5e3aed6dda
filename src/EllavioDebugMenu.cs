/*
 * Runs the debug overlay in debug builds: it builds one page per area under the page holder, shows
 * one page at a time and colours a toggle by the A/B group. Start is the only place m_pages is
 * filled; the four core pages come first, then any pages a subclass adds in AddProjectPages, and
 * that order fixes each page's index. The nested config classes are plain data that pages fill and
 * that the button, text and input field components read.
 */
using Core.Utils;
using Kanga;
using Kanga.Utils;
using KangaObjects;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EllavioDebugMenu : MonoBehaviour
{
    /// <summary>
    /// Describes one button: its label, its colour and the Action run on click. The constructor
    /// leaves m_params unset.
    /// </summary>
    public class DebugButtonConfig
    {
        public string m_buttonDesc;
        public Action m_callBack;
        public Color m_buttonColour;
        public object m_params;

        public DebugButtonConfig(string name, Action callback, Color buttonColour)
        {
            m_buttonDesc = name;
            m_callBack = callback;
            m_buttonColour = buttonColour;
        }
        
    }

    public class DebugTextConfig
    {
        public string m_textString;
        public Color m_colour;
        public int m_fontSize;
        public TextAnchor m_alignment;

        public DebugTextConfig(string text, Color colour, int fontSize, TextAnchor alignment)
        {
            m_textString = text;
            m_colour = colour;
            m_fontSize = fontSize;
            m_alignment = alignment;
        }
    }

    /// <summary>
    /// Describes one input field; m_onEndEdit receives the field's text each time editing ends.
    /// </summary>
    public class DebugInputFieldConfig
    {
        public string m_defaultText;
        public InputField.ContentType m_contentType;
        public Action<string> m_onEndEdit;

        public DebugInputFieldConfig(string defaultText, InputField.ContentType contentType, Action<string> onEndEdit)
        {
            m_defaultText = defaultText;
            m_contentType = contentType;
            m_onEndEdit = onEndEdit;
        }
    }

    [SerializeField]
    protected Canvas m_canvas = null;

    [SerializeField]
    protected GameObject m_pageHolder = null;

    [SerializeField]
    protected GameObject m_debugPage = null;

    [SerializeField]
    protected GameObject m_panel = null;

    [SerializeField]
    protected Image m_panelToggle = null;

    [SerializeField]
    protected Text m_panelText = null;
    
    /// <summary>
    /// Index into m_pages of the visible page; Prev and Next keep it between 0 and m_pages.Count -
    /// 1.
    /// </summary>
    protected int m_currentPage = 0;

    protected List<EllavioDebugPage> m_pages = new List<EllavioDebugPage>();

    /// <summary>
    /// Outside debug builds the menu is destroyed. Otherwise it builds its pages, shows the current
    /// one and paints the test-group toggle, which repaints on settings updates. OnDestroy removes
    /// the same handler so the event holds no reference to a destroyed menu.
    /// </summary>
    protected virtual void Start()
    {
        if (!Debug.isDebugBuild)
        {
            Destroy(gameObject);
            return;
        }
        KangaEvents.GameSettingsUpdated += HandleGameSettingsUpdated;
        AddCorePages();
        AddProjectPages();
        SetActivePage();
        SetToggleColour();
    }

    /// <summary>
    /// Also runs when Start destroys the menu in a non-debug build; removing a handler that was
    /// never added leaves the event unchanged.
    /// </summary>
    protected virtual void OnDestroy()
    {
        KangaEvents.GameSettingsUpdated -= HandleGameSettingsUpdated;
    }

    protected virtual void HandleGameSettingsUpdated()
    {
        SetToggleColour();
    }

    private void SetToggleColour()
    {
        GameSettings gameSettings = GameSettingsManager.Instance.GetGameSettings();
        // The group is compared case-insensitively with "a": "A" or "a" gives red and any other
        // value gives green, while the label shows the group as stored.
        m_panelToggle.color = gameSettings.abGroup.ToLower() == "a" ? Color.red : Color.green;
        m_panelText.text = gameSettings.abGroup;
    }

    protected virtual void AddProjectPages()
    {

    }

    private void AddCorePages()
    {
        AddCorePage();
        AddKangaPage();

        AddXPPage();
        AddAdsPage();
    }

    public void PrevPagePressed()
    {
        if (m_currentPage > 0)
        {
            m_currentPage--;
        }
        else
        {
            // Wraps from the first page to the last; for example, with only the four core pages,
            // index 0 becomes 3.
            m_currentPage = m_pages.Count - 1;
        }
        SetActivePage();
    }

    public void NextPagePressed()
    {
        if (m_currentPage < (m_pages.Count - 1))
        {
            m_currentPage++;
        }
        else
        {
            // Wraps from the last page back to 0. With an empty list the test 0 < -1 fails, so the
            // index stays 0.
            m_currentPage = 0;
        }
        SetActivePage();
    }

    public void ShowHideDebug()
    {
        // Flips the panel based on activeInHierarchy, so while a parent is inactive each call sets
        // the panel active.
        m_panel.SetActive(!m_panel.activeInHierarchy);
    }

    protected void SetActivePage()
    {
        for (int i = 0; i < m_pages.Count; i++)
        {
            if (m_currentPage == i)
            {
                m_pages[i].gameObject.SetActive(true);
            }
            else
            {
                m_pages[i].gameObject.SetActive(false);
            }
        }
    }

    private void AddCorePage()
    {
        // Each page is a fresh clone of the page prefab with the page component added at runtime.
        // Config runs right after, finding the clone's templates and building its contents.
        GameObject obj = Instantiate(m_debugPage, m_pageHolder.transform);
        EllavioDebugPage page = obj.AddComponent<EllavioDebugPage>();
        page.Config("Core");
        m_pages.Add(page);
    }

    private void AddKangaPage()
    {
        GameObject obj = Instantiate(m_debugPage, m_pageHolder.transform);
        KangaDebugPage page = obj.AddComponent<KangaDebugPage>();
        page.Config("Kanga");
        m_pages.Add(page);
    }

    private void AddXPPage()
    {
        GameObject obj = Instantiate(m_debugPage, m_pageHolder.transform);
        XPDebugPage page = obj.AddComponent<XPDebugPage>();
        page.Config("XP System");
        m_pages.Add(page);
    }

    private void AddAdsPage()
    {
        GameObject obj = Instantiate(m_debugPage, m_pageHolder.transform);
        AdsDebugPage page = obj.AddComponent<AdsDebugPage>();
        page.Config("Ads");
        m_pages.Add(page);
    }
}
