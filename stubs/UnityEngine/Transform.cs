// Stand-in for the Unity engine (not rebuilt).
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Position sums parent offsets, ignoring rotation and scale that Unity applies; reparenting
    /// keeps localPosition, whereas Unity keeps world position.
    /// </summary>
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        private Transform parentTransform;
        public Vector3 localPosition;
        public Quaternion rotation;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        // Directions do not turn with the rotation.
        public Vector3 right => new Vector3(1, 0, 0);

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        internal override void Attach(GameObject owner)
        {
            children = new List<Transform>();
            parentTransform = null;
            base.Attach(owner);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 offsetMax;
        public Vector2 sizeDelta;
    }
}
