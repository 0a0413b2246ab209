/*
 * Serializable database entry, identified by Key, linking a prefab and a sound to categories, an
 * alien definition and the corect and wrongs clips.
 */
using GG.Framework.Core.Data;
using UnityEngine;

namespace GARTADOR.Game.Data
{
    [System.Serializable]
    public class ObjectDefinition: IDatabaseElement
    {
        /// <summary>
        /// Unity serializes these private fields and the properties below expose them read-only.
        /// </summary>
        [SerializeField] private string key;
        [SerializeField] private AssetReference<Category>[] categories;
        [SerializeField] private GameObject prefab;
        [SerializeField] private AudioClip sound;
        public AudioClip[] wrongs;
        public AudioClip corect;
        public AssetReference<AlienDefinition> alien;

        public AudioClip Sound => sound;

        public AssetReference<Category>[] Categories => categories;

        public GameObject Prefab => prefab;

        public string Key => key;
    }
}
