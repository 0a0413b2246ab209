// Stand-in for the Unity engine (not rebuilt): the namespace that MoveBackground imports.
using System;

namespace UnityEngine.Serialization
{
    public class FormerlySerializedAsAttribute : Attribute
    {
    }
}
