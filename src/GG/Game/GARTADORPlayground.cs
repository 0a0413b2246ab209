/*
 * Sets up the game at boot: it supplies the configuration and logger and registers the shared
 * singletons. These are the MVC instance and one resources-based asset provider holding the
 * object, alien and category databases. Progress sections are only logged.
 */
using GG.Framework.Core.Ground;
using GG.Framework.Core.Diagnostics;
using System.Threading.Tasks;
using GARTADOR.Game.Runtime.Core;
using GG.Framework.Core.Configuration;
using GG.Framework.Core.Data;
using GG.Framework.MVC;
using GARTADOR.Game.Core;
using GARTADOR.Game.Data;

namespace GARTADOR.Game
{
    public class GARTADORPlayground : Playground
    {
        public override Task OnInit()
        {
            return null;
        }

        public override void OnMainSceneLoaded()
        {

        }

        public override void SetProgress(string section)
        {
            Logger.Log(section);
        }

        protected override IConfiguration RegisterConfig()
        {
            return new ConfigUtil();
        }

        protected override ILogger RegisterLogger()
        {
            return new DefaultLogger();
        }

        protected override void RegisterSingletons()
        {
            RegisterSingleton<MVCBase>(new GGJmvc());
            // All three databases are loaded before the provider is registered. Anything that
            // later finds IAssetProvider, such as the game controller reading object definitions,
            // gets them already loaded.
            var resources = new ResourcesUtility(true);
            resources.LoadAssetDatabase<ObjectDatabase>("Data/ObjectDatabase");
            resources.LoadAssetDatabase<AlienDefinitionDatabase>("Data/AlienDefinitiondatabase");
            resources.LoadAssetDatabase<CategoryDatabase>("Data/CategoryDatabase");
            RegisterSingleton<IAssetProvider>(resources);
        }
    }
}
