/*
 * Wires the start button to emit the go-to-game event and handles mute and quit for the home
 * screen, applying the saved mute setting once on init.
 */
using GG.Framework.MVC;
using GARTADOR.Game.StateMachine.Home.Events;
using UnityEngine;
using UnityEngine.UI;

namespace GARTADOR.Game.StateMachine.Home
{
    public class HomeViewController : ViewController<HomeState>
    {
        [SerializeField] private Button startGame;

        protected override void OnInit()
        {
            Mute(PlayerPrefs.GetInt("mute") == 1);
        }

        protected override void OnIn()
        {
            // Listeners are cleared first, so entering the state again does not add a second emit
            // per click.
            startGame.onClick.RemoveAllListeners();
            startGame.onClick.AddListener(()=> { MVCBase.EmitEvent(new GoToGameEvent()); });
        }

        public GameObject[] muted;
        public GameObject[] unmuted;


        public void Quit()
        {
            Application.Quit();
        }

        protected override void OnOut()
        {
            
        }
        

        /// <summary>
        /// Stores 1 or 0 under "mute", the key the game view also reads, and toggles the muted and
        /// unmuted object sets.
        /// </summary>
        public void Mute(bool on)
        {
            PlayerPrefs.SetInt("mute", on ? 1: 0);
            foreach(var m in unmuted)
            {
                m.SetActive(!on);
            }

            foreach (var m in muted)
            {
                m.SetActive(on);
            }
        }
    }
}
