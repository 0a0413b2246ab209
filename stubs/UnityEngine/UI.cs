// Stand-in for Unity's UI (not rebuilt): what the views show, and buttons that call their listeners.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>
    /// Slider value is unclamped, unlike Unity's, which clamps to its min and max.
    /// </summary>
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Color color = Color.white;
    }

    public class Slider : Component
    {
        public float value;
    }

    public class InputField : Component
    {
        public string text = "";
        public Image image;
    }

    public class Button : Component
    {
        public UnityEvent onClick = new UnityEvent();
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private Action listeners;

        public void AddListener(Action call) => listeners += call;

        public void RemoveAllListeners() => listeners = null;

        public void Invoke() => listeners?.Invoke();
    }
}
