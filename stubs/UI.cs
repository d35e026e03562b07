// Stand-in for Unity's UI package: UnityEngine.UI (Text, Image, Button, ScrollRect),
// UnityEngine.EventSystems (EventSystem) and UnityEngine.SceneManagement. Nothing is drawn; the
// components hold what the screen would show.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
    }

    public class Image : Behaviour
    {
        private Sprite replacement;
        private float fill = 1f;

        public Sprite sprite;
        public Color color = Color.white;

        /// <summary>The sprite shown: the replacement when one is set, else the Image's own sprite.</summary>
        public Sprite overrideSprite
        {
            get { return replacement ?? sprite; }
            set { replacement = value; }
        }

        /// <summary>Clamped to 0..1, as the engine does.</summary>
        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp(value, 0f, 1f); }
        }
    }

    public class Button : Behaviour
    {
    }

    public class ScrollRect : Behaviour
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        /// <summary>Set by whoever feeds input: true while the pointer is on a UI element.</summary>
        public static bool pointerOnUI;

        public static EventSystem current
        {
            get { return Object.FindObjectOfType<EventSystem>(); }
        }

        public bool IsPointerOverGameObject(int pointerId)
        {
            return pointerOnUI;
        }

        public bool IsPointerOverGameObject()
        {
            return pointerOnUI;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>The scripts import this namespace but call none of its members.</summary>
    public static class SceneManager
    {
    }
}
