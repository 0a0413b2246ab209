// Stand-in for the Unity engine (not rebuilt).
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component Clone() => (Component)MemberwiseClone();

        internal virtual void Attach(GameObject owner)
        {
            gameObject = owner;
            destroyed = false;
        }
    }
}
