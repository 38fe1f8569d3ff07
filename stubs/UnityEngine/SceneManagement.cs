// A plain stand-in for the Unity engine's UnityEngine.SceneManagement namespace: MainMenu imports it and calls
// nothing in it, so it holds no more than the one type that makes the namespace exist.
namespace UnityEngine.SceneManagement
{
    internal static class SceneManager
    {
    }
}
