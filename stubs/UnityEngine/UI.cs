// Stand-in for the Unity engine's UI package: the widgets' state, with no drawing.
// It is not the engine; it holds only what the game's scripts use, so they can build and run here.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public Color color;
        public int fontSize;
        public TextAnchor alignment;
    }

    public class Image : Component
    {
        public Color color;
    }

    public class Button : Component
    {
        public UnityEvent onClick = new UnityEvent();
        public bool interactable = true;
    }

    public class InputField : Component
    {
        public enum ContentType
        {
            Standard,
        }

        public string text;
        public ContentType contentType;
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();
    }

    public class ScrollRect : Component
    {
    }

    public class GridLayoutGroup : Component
    {
    }
}
