/*
 * Subscribes to the go-to-game event on entry and answers it by loading build index 2, the game
 * scene, logging the entry.
 */
using GG.Framework.MVC;
using GARTADOR.Game.StateMachine.Home.Events;
using UnityEngine.SceneManagement;

namespace GARTADOR.Game.StateMachine.Home
{
    using GG.Framework.Core.Diagnostics;

    public class HomeStateController : StateController<HomeState, HomeViewController>
    {
        protected override void OnInit()
        {
            
        }

        protected override void OnIn()
        {
            MVCBase.RegisterForEvent<GoToGameEvent>(OnGoToGame);
            Logger.Log("Home In");
        }

        private void OnGoToGame(GoToGameEvent e)
        {
            // Loads by build index, so the game scene must stay at index 2 in the build settings.
            SceneManager.LoadScene(2);
        }

        protected override void OnViewIn()
        {
            
        }

        protected override void OnOut()
        {
            
        }

        protected override HomeState OnCreateState()
        {
            return new HomeState();
        }
    }
}
