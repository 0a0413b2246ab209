/*
 * Declares an editor-creatable asset listing alien definitions. Each one pairs a string key with
 * the prefab that is spawned as that alien.
 */
using System;
using GG.Framework.Core.Data;
using UnityEngine;

namespace GARTADOR.Game.Data
{
    [CreateAssetMenu(fileName = "AlienDefinitiondatabase", menuName = "Databases/AlienDefinitiondatabase" )]
    public class AlienDefinitionDatabase : AssetDatabase<AlienDefinition>
    {
    }

    [Serializable]
    public class AlienDefinition : IDatabaseElement
    {
        [SerializeField] private string key;

        [SerializeField] private GameObject prefab;

        public GameObject Prefab => prefab;

        public string Key => key;
    }
}
