// Stand-in for the Unity engine (not rebuilt): only the members that the game and its framework call.
namespace UnityEngine
{
    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1, 0, 0);

        public static Color green => new Color(0, 1, 0);

        public static Color white => new Color(1, 1, 1);

        public override string ToString()
        {
            return $"RGBA({r}, {g}, {b}, {a})";
        }
    }
}
