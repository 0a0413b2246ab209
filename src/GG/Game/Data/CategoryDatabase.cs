/*
 * Declares an editor-creatable asset of categories, each a string key with an icon sprite. The
 * game view shows three such icons in the speech bubble.
 */
using System;
using GG.Framework.Core.Data;
using UnityEngine;

namespace GARTADOR.Game
{
    [CreateAssetMenu(fileName = "CategoryDatabase", menuName = "Databases/CategoryDatabase")]
    public class CategoryDatabase : AssetDatabase<Category>
    {
    }

    [Serializable]
    public class Category : IDatabaseElement
    {
        [SerializeField] private string key;

        [SerializeField] private Sprite icon;

        public Sprite Icon => icon;

        public string Key => key;
    }
}
