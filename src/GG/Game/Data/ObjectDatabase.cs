/*
 * Declares an editor-creatable asset that holds the game's object definitions.
 */
using GG.Framework.Core.Data;
using UnityEngine;

namespace GARTADOR.Game.Data
{
    [CreateAssetMenu(fileName = "ObjectDatabase", menuName = "Databases/ObjectDatabase")]
    public class ObjectDatabase : AssetDatabase<ObjectDefinition>
    {
    }
}
