// A plain stand-in for the Unity engine's keyboard input: the host presses a key for one frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        /// <summary>True only in the frame in which the host pressed the key.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return pressed.Contains(key);
        }

        public static void Press(KeyCode key)
        {
            pressed.Add(key);
        }

        public static void ReleaseAll()
        {
            pressed.Clear();
        }
    }
}
