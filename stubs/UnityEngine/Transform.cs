// Stand-in for the Unity engine (not rebuilt): only the members that the game and its framework call.
using System.Collections.Generic;

namespace UnityEngine
{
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

        // The stand-in does not turn directions with the rotation.
        public Vector3 right => Vector3.right;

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
}
