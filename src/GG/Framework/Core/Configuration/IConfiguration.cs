/*
 * Settings: Playground awaits Load at startup, and Log gates Logger output.
 */
using System.Threading.Tasks;

namespace GG.Framework.Core.Configuration
{
    public interface IConfiguration
    {
        bool Log { get; }

        Task Load();
    }
}
