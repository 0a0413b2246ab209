/*
 * Base type for the model each StateController creates on entry.
 */
namespace GG.Framework.MVC
{
    public abstract class State
    {
    }
}
