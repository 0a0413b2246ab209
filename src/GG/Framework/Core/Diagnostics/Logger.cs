using GG.Framework.Core.Configuration;
using GG.Framework.Core.Ground;

namespace GG.Framework.Core.Diagnostics
{
    public static class Logger
    {
        // Writes through the registered logger, only where the configuration allows it.
        public static void Log(string message)
        {
            if (Playground.Find<IConfiguration>()?.Log == true)
            {
                Playground.Find<ILogger>()?.Log(message);
            }
        }
    }
}
