using System.Collections;
using System.Linq;
using System.Reflection;
using GARTADOR.Game.StateMachine.GameStart;
using GARTADOR.Game.StateMachine.Home;
using GARTADOR.Game.StateMachine.Home.Events;
using GG.Framework.MVC;
using UnityEngine;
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
            Assert.NotNull(Object.FindObjectOfType<HomeViewController>());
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
    }
}
