// Stand-in for the Unity engine (not rebuilt).
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class SerializeField : Attribute
    {
    }

    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName;
        public string menuName;
    }
}

namespace UnityEngine.Serialization
{
    /// <summary>
    /// Takes no old name, unlike Unity's, which requires one.
    /// </summary>
    public class FormerlySerializedAsAttribute : Attribute
    {
    }
}
