using System;
using System.IO;

namespace NETMouse.Tests
{
    /// <summary>
    /// Runs an action with the given text as standard input and returns what it wrote. Classes
    /// that use it join the "Console" collection, so they never run at the same time.
    /// </summary>
    internal static class ConsoleRedirect
    {
        internal static string Run(string input, Action action)
        {
            var (oldIn, oldOut) = (Console.In, Console.Out);
            var output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            try { action(); }
            finally { Console.SetIn(oldIn); Console.SetOut(oldOut); }
            return output.ToString();
        }
    }
}
