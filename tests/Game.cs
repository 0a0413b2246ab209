using System;
using System.IO;
using System.Linq;
using GARTADOR.Example;
using GARTADOR.Game.StateMachine.GameStart;
using GARTADOR.Game.Visual;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GARTADOR.Tests
{
    // Runs the game through the example's scenes and commands; returns what it printed.
    public static class Game
    {
        private static readonly StringWriter output = new StringWriter();

        public static string Play(params string[] commands)
        {
            Console.SetOut(output);
            output.GetStringBuilder().Clear();
            Program.Start();
            return Run(commands);
        }

        public static string Run(params string[] commands)
        {
            commands.ToList().ForEach(Program.Run);
            return output.ToString();
        }

        public static GameStartViewController StartRound()
        {
            Play("wait 1", "press Start", "wait 0.1");
            return Object.FindObjectOfType<GameStartViewController>();
        }

        public static Item[] Items() => Object.FindObjectsOfType<Item>();

        public static void Click(Item item) => Run(FormattableString.Invariant($"click {item.transform.position.x} {item.transform.position.y}"));

        public static Item Asked(GameStartViewController view) => Items().First(i => i.item == view.State.currentItem);
    }
}
