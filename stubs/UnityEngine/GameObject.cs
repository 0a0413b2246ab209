// Stand-in for the Unity engine (not rebuilt).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public Component AddComponent(Type type) => Attach((Component)Activator.CreateInstance(type));

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        // A new Transform (or RectTransform) takes the place of the one the object had.
        internal Component Attach(Component component)
        {
            if (component is Transform t)
            {
                components.Remove(transform);
                transform = t;
            }
            components.Add(component);
            component.Attach(this);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Searches inactive children too, unlike Unity, which by default skips inactive ones.
        /// </summary>
        public T GetComponentInChildren<T>() => transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).Prepend(GetComponent<T>()).FirstOrDefault(c => c != null);
    }
}
