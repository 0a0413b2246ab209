/*
 * Loads database assets from Resources, keeping them in load order, and answers element-type
 * lookups with the first loaded AssetDatabase<T>.
 */
using System.Collections.Generic;
using System.Linq;
using GG.Framework.Core.Diagnostics;
using UnityEngine;

namespace GG.Framework.Core.Data
{
    public class ResourcesUtility : IAssetProvider
    {
        private readonly bool verbose;
        private readonly List<ScriptableObject> databases = new List<ScriptableObject>();

        public ResourcesUtility(bool verbose)
        {
            this.verbose = verbose;
        }

        public TDb LoadAssetDatabase<TDb>(string path) where TDb : ScriptableObject
        {
            var database = Resources.Load<TDb>(path);
            databases.Add(database);
            if (verbose)
            {
                // Printed only when the configuration's Log is also true, since Logger checks
                // that.
                Logger.Log("Loaded " + path);
            }
            return database;
        }

        public AssetDatabase<T> GetDatabaseByElement<T>() where T : IDatabaseElement
        {
            // A subclass of AssetDatabase<T> matches, but an AssetDatabase of a base element type
            // does not.
            return databases.OfType<AssetDatabase<T>>().FirstOrDefault();
        }
    }
}
