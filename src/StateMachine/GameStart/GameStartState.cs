/*
 * Per-round data shared by the game controller and view: the score, the item the alien wants,
 * counts of right and wrong picks, and seconds spent in the translator.
 */
using GG.Framework.MVC;
using GARTADOR.Game.Data;

namespace GARTADOR.Game.StateMachine.GameStart
{
    public class GameStartState : State
    {
        public int score = 0;
        public ObjectDefinition currentItem;

        public int wrongs;
        public int correct;

        public float timeSpentInDictionary;
    }
}
