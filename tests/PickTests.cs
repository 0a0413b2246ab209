using GARTADOR.Game;
using GARTADOR.Game.Data;
using Xunit;
using Object = UnityEngine.Object;

namespace GARTADOR.Tests
{
    public class PickTests
    {
        [Fact]
        public void RightPicksScoreTakeTheItemAndRefillTheBeltUpToTen()
        {
            var view = Game.StartRound();
            var first = Game.Asked(view);

            for (var i = 0; i < 9; i++)
            {
                Game.Click(Game.Asked(view));
                Game.Run("wait 4.1");
            }

            Assert.True(first == null);
            Assert.Equal(180, view.State.score);
            Assert.Equal(9, view.State.correct);
            Assert.Equal(10, Game.Items().Length);
            Assert.Contains(Game.Items(), i => i.item == view.State.currentItem);
        }

        [Fact]
        public void WrongPickAngersTheAlienAndCostsFifteenSeconds()
        {
            var view = Game.StartRound();
            var time = view.timeBar.value;
            view.State.currentItem = new ObjectDefinition { wrongs = view.State.currentItem.wrongs };

            Game.Click(Game.Items()[0]);
            Game.Click(Game.Items()[0]);

            Assert.Equal(1, view.State.wrongs);
            Assert.Equal(2, Game.Items().Length);
            Assert.Contains(view.buble.One.sprite, view.angerIcons);
            Assert.InRange(time - view.timeBar.value, 15 / 180f, 16 / 180f);
        }

        [Fact]
        public void TranslatorTimeIsCountedAndNothingIsPickedWhileItIsOpen()
        {
            var view = Game.StartRound();

            Game.Run("press Translator", "wait 3");
            Game.Click(Game.Asked(view));
            Game.Run("press CloseTranslator", "wait 1");

            Assert.Equal(0, view.State.score);
            Assert.InRange(view.State.timeSpentInDictionary, 3.2f, 3.3f);
        }

        [Fact]
        public void DragMovesTheBeltItsItemsAndCogsAndPicksNothing()
        {
            var view = Game.StartRound();
            var belt = Object.FindObjectOfType<Belt>();
            var asked = Game.Asked(view);

            Game.Run("drag 0 -4.16 3 -4.16");

            Assert.Equal(0, view.State.score);
            Assert.Equal(3, belt.top.position.x, 3);
            Assert.Equal(3, asked.transform.position.x, 3);
            Assert.All(belt.cogs, c => Assert.Equal(-3, c.rotation.eulerAngles.z, 3));
        }
    }
}
