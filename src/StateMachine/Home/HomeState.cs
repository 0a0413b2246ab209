/*
 * Holds no data; the home screen keeps no per-state values.
 */
using GG.Framework.MVC;

namespace GARTADOR.Game.StateMachine.Home
{
    public class HomeState : State
    {
        
    }
}
