// Stand-in for the Unity engine (not rebuilt).
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;
        internal bool kept;

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static GameObject Instantiate(GameObject original, Transform parent = null)
        {
            var copy = new GameObject(original.name + "(Clone)") { activeSelf = original.activeSelf };
            original.components.ForEach(c => copy.Attach(c.Clone()));
            copy.transform.parent = parent;
            original.transform.children.ToList().ForEach(c => Instantiate(c.gameObject, copy.transform));
            return copy;
        }

        /// <summary>
        /// Destroys at once, where Unity waits for the end of the frame; passing a component throws
        /// here, where Unity removes that component.
        /// </summary>
        public static void Destroy(Object obj)
        {
            var go = (GameObject)obj;
            go.transform.children.ToList().ForEach(c => Destroy(c.gameObject));
            go.transform.parent = null;
            go.destroyed = true;
            go.components.ForEach(c => c.destroyed = true);
            Engine.objects.Remove(go);
        }

        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var active = Engine.objects.Where(o => o.activeInHierarchy);
            return active.OfType<T>().Concat(active.SelectMany(o => o.components.OfType<T>())).ToArray();
        }

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
    }
}
