// Stand-in for the Unity engine (not rebuilt): only the members that the game and its framework call.
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;
        internal bool kept;

        static bool Alive(Object o)
        {
            return !ReferenceEquals(o, null) && !o.destroyed;
        }

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static GameObject Instantiate(GameObject original, Transform parent = null)
        {
            var copy = new GameObject(original.name + "(Clone)");
            copy.activeSelf = original.activeSelf;
            foreach (var c in original.components)
            {
                copy.Attach(c.Clone());
            }
            copy.transform.parent = parent;
            foreach (var child in original.transform.children.ToList())
            {
                Instantiate(child.gameObject, copy.transform);
            }
            return copy;
        }

        public static void Destroy(Object obj)
        {
            var go = (GameObject)obj;
            foreach (var child in go.transform.children.ToList())
            {
                Destroy(child.gameObject);
            }
            go.transform.parent = null;
            go.destroyed = true;
            go.components.ForEach(c => c.destroyed = true);
            Engine.objects.Remove(go);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var active = Engine.objects.Where(o => o.activeInHierarchy);
            return active.OfType<T>().Concat(active.SelectMany(o => o.components.OfType<T>())).ToArray();
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }
    }
}
