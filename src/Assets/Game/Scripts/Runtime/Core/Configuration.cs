/*
 * Implements IConfiguration with all four logging flags on and no stored values.
 */
using System.Threading.Tasks;
using GG.Framework.Core.Configuration;

namespace GARTADOR.Game.Runtime.Core
{
    public class ConfigUtil:IConfiguration
    {
        public bool Log => true;
        public bool Warning => true;
        public bool Error => true;
        public bool Trace => true;
        public string Fetch(string primaryKey)
        {
            // Returns an empty string for any key.
            return "";
        }

        public Task Load()
        {
            return null;
        }
    }
}
