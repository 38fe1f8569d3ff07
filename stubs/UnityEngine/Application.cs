// A plain stand-in for the Unity engine's Application and AudioListener: they record what the scripts ask for.
namespace UnityEngine
{
    public static class Application
    {
        /// <summary>The scene that LoadLevel asked for, for the host to load; null when none is asked for.</summary>
        public static string loadedLevelName;

        /// <summary>Set by Quit; the host ends, not this process.</summary>
        public static bool quitRequested;

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
        }

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }
}
