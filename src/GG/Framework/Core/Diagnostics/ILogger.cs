/*
 * Output for log lines, registered by Playground and used by Logger.
 */
namespace GG.Framework.Core.Diagnostics
{
    public interface ILogger
    {
        void Log(string message);
    }
}
