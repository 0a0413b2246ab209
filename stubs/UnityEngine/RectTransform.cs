// Stand-in for the Unity engine (not rebuilt): only the members that the game and its framework call.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 offsetMax;
        public Vector2 sizeDelta;
    }
}
