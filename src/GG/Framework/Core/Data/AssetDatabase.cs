/*
 * Serialized asset holding the keyed elements that AssetReference searches.
 */
using UnityEngine;

namespace GG.Framework.Core.Data
{
    public abstract class AssetDatabase<T> : ScriptableObject where T : IDatabaseElement
    {
        [SerializeField] private T[] elements;

        public T[] Elements => elements;
    }
}
