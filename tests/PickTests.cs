using System;
using System.Linq;
using GARTADOR.Game;
using GARTADOR.Game.Data;
using GARTADOR.Game.StateMachine.GameStart;
using GARTADOR.Game.Visual;
using Xunit;
using Object = UnityEngine.Object;

namespace GARTADOR.Tests
{
    public class PickTests
    {
        static GameStartViewController StartRound()
        {
            Game.Play("wait 1", "press Start", "wait 0.1");
            return Object.FindObjectOfType<GameStartViewController>();
        }

        static Item[] Items() => Object.FindObjectsOfType<Item>();

        static void Click(Item item) => Game.Run(FormattableString.Invariant($"click {item.transform.position.x} {item.transform.position.y}"));

        static void PickAsked(GameStartViewController view) => Click(Items().First(i => i.item == view.State.currentItem));

        [Fact]
        public void RightPickScoresRefillsTheBeltAndTheAlienAsksForAnItemOnIt()
        {
            var view = StartRound();
            var asked = Items().First(i => i.item == view.State.currentItem);

            Click(asked);
            Game.Run("wait 4.1");

            Assert.Equal(20, view.State.score);
            Assert.Equal(1, view.State.correct);
            Assert.True(asked == null);
            Assert.Equal(3, Items().Length);
            Assert.Contains(Items(), i => i.item == view.State.currentItem);
        }

        [Fact]
        public void WrongPickAngersTheAlienAndCostsFifteenSeconds()
        {
            var view = StartRound();
            var time = view.timeBar.value;
            view.State.currentItem = new ObjectDefinition { wrongs = view.State.currentItem.wrongs };

            Click(Items()[0]);
            Click(Items()[0]);

            Assert.Equal(1, view.State.wrongs);
            Assert.Equal(0, view.State.score);
            Assert.Equal(2, Items().Length);
            Assert.Contains(view.buble.One.sprite, view.angerIcons);
            Assert.InRange(time - view.timeBar.value, 15 / 180f, 16 / 180f);
        }

        [Fact]
        public void TheBeltHoldsAtMostTenItems()
        {
            var view = StartRound();

            for (var i = 0; i < 9; i++)
            {
                PickAsked(view);
                Game.Run("wait 4.1");
            }

            Assert.Equal(9, view.State.correct);
            Assert.Equal(10, Items().Length);
        }

        [Fact]
        public void TranslatorTimeIsCountedAndNothingIsPickedWhileItIsOpen()
        {
            var view = StartRound();

            Game.Run("press Translator", "wait 3");
            PickAsked(view);
            Game.Run("press CloseTranslator", "wait 1");

            Assert.Equal(0, view.State.score);
            Assert.InRange(view.State.timeSpentInDictionary, 3.2f, 3.3f);
        }

        [Fact]
        public void DragMovesTheBeltItsItemsAndCogsAndPicksNothing()
        {
            var view = StartRound();
            var belt = Object.FindObjectOfType<Belt>();
            var asked = Items().First(i => i.item == view.State.currentItem);

            Game.Run("drag 0 -4.16 3 -4.16");

            Assert.Equal(0, view.State.score);
            Assert.Equal(3, belt.top.position.x, 3);
            Assert.Equal(3, asked.transform.position.x, 3);
            Assert.All(belt.cogs, c => Assert.Equal(-3, c.rotation.eulerAngles.z, 3));
        }
    }
}
