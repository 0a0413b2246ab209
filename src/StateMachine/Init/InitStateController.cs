/*
 * Logs in to PlayFab using the device's unique identifier as the Android device id, creating the
 * account if needed. On success it stores the player's PlayFab id and loads build index 1. On
 * failure it logs the message and tries again after five seconds.
 */
using System.Collections;
using GG.Framework.Core.Diagnostics;
using UnityEngine.SceneManagement;
using PlayFab;
using GG.Framework.MVC;
using PlayFab.ClientModels;
using UnityEngine;
using Logger = GG.Framework.Core.Diagnostics.Logger;

namespace GARTADOR.Game.StateMachine.Init
{
    public class InitStateController : StateController<InitState, InitViewController>
    {
        protected override void OnInit()
        {
            
        }
        
        /// <summary>
        /// Static, so the game view can still match this player's leaderboard row after the scene
        /// changes.
        /// </summary>
        public static string MyID;
        
        
        protected override void OnIn()
        {
            PlayFabClientAPI.LoginWithAndroidDeviceID(new LoginWithAndroidDeviceIDRequest
            {
                AndroidDeviceId = SystemInfo.deviceUniqueIdentifier,
                CreateAccount = true
            }, OnLoginSuccess, OnLoginError);
        }

        private void OnLoginError(PlayFabError obj)
        {
            Logger.Log(obj.ErrorMessage);   
            // Each failure schedules one full login retry five seconds later, with no cap on the
            // number of attempts.
            View.StartCoroutine(Retry());
        }

        private IEnumerator Retry()
        {
            yield return new WaitForSeconds(5);
            OnIn();
        }

        private void OnLoginSuccess(LoginResult obj)
        {
            MyID = obj.PlayFabId;
            Logger.Log("LogedIn");
            SceneManager.LoadScene(1);
        }

        protected override void OnViewIn()
        {
        }

        protected override void OnOut()
        {
        }

        public string Unique()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }

        protected override InitState OnCreateState()
        {
            return new InitState();
        }
    }
}
