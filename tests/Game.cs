using System;
using System.IO;
using GARTADOR.Example;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GARTADOR.Tests
{
    // Runs the game as the README says, through the example's scenes and commands, and returns all it printed.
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
            foreach (var command in commands)
            {
                Program.Run(command);
            }
            return output.ToString();
        }
    }
}
