/*
 * Base type for messages passed to MVCBase.EmitEvent listeners.
 */
namespace GG.Framework.MVC
{
    public abstract class MVCEvent
    {
    }
}
