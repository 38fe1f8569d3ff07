// A plain stand-in for the Unity engine's UI components: they hold their values and draw nothing.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
    }

    public class Image : Component
    {
        public Color color = Color.white;
    }

    public class Slider : Component
    {
        public float minValue = 0f, maxValue = 1f;
        float current;

        /// <summary>Kept within minValue..maxValue.</summary>
        public float value
        {
            get => current;
            set => current = Math.Clamp(value, minValue, maxValue);
        }
    }
}
