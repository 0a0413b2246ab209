using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GARTADOR.Game;
using GARTADOR.Game.StateMachine.GameStart;
using GARTADOR.Game.StateMachine.Home.Events;
using GG.Framework.MVC;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace GARTADOR.Tests
{
    public class StartTests
    {
        [Fact]
        public void BootsSignedInToHome()
        {
            var output = Game.Play("wait 1");

            Assert.Contains("LogedIn", output);
            Assert.Contains("Home In", output);
        }

        [Fact]
        public void FailedSignInLogsItsMessage()
        {
            var device = SystemInfo.deviceUniqueIdentifier;
            SystemInfo.deviceUniqueIdentifier = "";
            var output = Game.Play("wait 1");
            SystemInfo.deviceUniqueIdentifier = device;

            Assert.Contains("AndroidDeviceId is required", output);
            Assert.DoesNotContain("Home In", output);
            Assert.Contains("Home In", Game.Run("wait 5"));
        }

        [Fact]
        public void StartOpensARoundAskingForTheFirstObject()
        {
            var view = Game.StartRound();
            var first = view.State.currentItem;

            Assert.Equal("cup", first.Key);
            Assert.NotNull(view.alien.gameObject.GetComponentInChildren<Animator>());
            Assert.Equal(first.Categories.Select(c => c.Asset.Icon), new[] { view.buble.One.sprite, view.buble.Two.sprite, view.buble.Tree.sprite });
            Assert.Equal(first.Sound, view.buble.source.clip);
            Assert.Equal(2, Game.Items().Length);
            Assert.Contains(Game.Items(), i => i.item == first);
            Assert.True(view.timeBar.value > 0.99f);
        }

        [Fact]
        public void ViewIsInitializedOnceAndStateListenersAreDroppedOnLeaving()
        {
            var view = Game.StartRound();

            MVCBase.EmitEvent(new GoToGameEvent());
            Game.Run("wait 0.1");

            Assert.Same(view, Object.FindObjectOfType<GameStartViewController>());
            Assert.Equal(101, ((IList)typeof(GameStartViewController).GetField("slots", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view)).Count);
        }

        static string[] Buttons() => Object.FindObjectsOfType<Button>().Select(b => b.gameObject.name).ToArray();

        [Fact]
        public void MuteIsKeptFromHomeIntoTheRound()
        {
            Game.Play("wait 1", "press Mute", "press Start", "wait 0.1");
            Assert.Contains("Unmute", Buttons());
            Assert.DoesNotContain("Mute", Buttons());
        }

        [Fact]
        public void BackgroundDriftsOutOfViewAndBackToItsStart()
        {
            Game.Play("wait 1");
            var cloud = Object.FindObjectOfType<MoveBackground>().transform;
            var seen = new List<float>();
            for (var i = 0; i < 30; i++)
            {
                Game.Run("wait 1");
                seen.Add(cloud.position.x);
            }

            Assert.Contains(seen.Zip(seen.Skip(1)), p => p.First > 6 && p.Second < -10);
        }

        [Fact]
        public void QuitEndsTheProgramOnEitherScreen()
        {
            Game.Play("wait 1", "press Quit");
            Assert.False(Application.isPlaying);

            Game.StartRound();
            Game.Run("press Quit");
            Assert.False(Application.isPlaying);
        }
    }
}
