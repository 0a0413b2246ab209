/*
 * Carries no data; emitting it makes the home controller load the game scene.
 */
using GG.Framework.MVC;

namespace GARTADOR.Game.StateMachine.Home.Events
{
    public class GoToGameEvent : MVCEvent
    {

    }
}
