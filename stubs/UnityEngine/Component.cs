// Stand-in for the Unity engine (not rebuilt): only the members that the game and its framework call.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Clone()
        {
            return (Component)MemberwiseClone();
        }

        internal virtual void Attach(GameObject owner)
        {
            gameObject = owner;
            destroyed = false;
        }
    }
}
