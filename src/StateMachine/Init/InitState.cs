/*
 * Holds no data; the login result is kept in a static field instead.
 */
using GG.Framework.MVC;

namespace GARTADOR.Game.StateMachine.Init
{
    public class InitState : State
    {
    }
}
