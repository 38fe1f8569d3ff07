// A plain stand-in for the Unity engine's Color: the components and the two colours the scripts use.
namespace UnityEngine
{
    public readonly record struct Color(float r, float g, float b, float a)
    {
        public static Color white => new Color(1f, 1f, 1f, 1f);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1f);
    }
}
