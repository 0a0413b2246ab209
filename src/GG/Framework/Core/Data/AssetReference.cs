/*
 * Serialized key resolved on each read of Asset to the matching element of the registered
 * provider's database, or default.
 */
using System.Linq;
using GG.Framework.Core.Ground;
using UnityEngine;

namespace GG.Framework.Core.Data
{
    [System.Serializable]
    public class AssetReference<T> where T : IDatabaseElement
    {
        [SerializeField] private string key;

        public T Asset => Playground.Find<IAssetProvider>().GetDatabaseByElement<T>().Elements.FirstOrDefault(e => e.Key == key);
    }
}
