/*
 * Sets up the game's state machine on the MVCBase framework: it registers three states, each
 * paired with a state controller and a view controller, and picks the state each scene starts in.
 */
using GG.Framework.MVC;
using GARTADOR.Game.StateMachine.GameStart;
using GARTADOR.Game.StateMachine.Home;
using GARTADOR.Game.StateMachine.Init;

namespace GARTADOR.Game.Core
{
    public class GGJmvc:MVCBase
    {
        protected override void InitializeStates()
        {
            RegisterState<InitState, InitStateController, InitViewController>();
            RegisterState<HomeState, HomeStateController, HomeViewController>();
            RegisterState<GameStartState, GameStartStateController, GameStartViewController>();
        }

        protected override void LoadSceneFirstState(int sceneID)
        {
            // Scene ID 0 starts in InitState, 1 in HomeState and 2 in GameStartState; any other ID
            // matches no case, so no state is loaded here.
            switch (sceneID)
            {
                case 0:
                {
                    LoadState<InitState>();
                    break;
                }
                case 1:
                {
                    LoadState<HomeState>();
                    break;
                }
                case 2:
                {
                    LoadState<GameStartState>();
                    break;
                }
            }
        }
    }
}
