/*
 * Chainable helpers that set the console's process-wide foreground or background colour and return
 * the receiver unchanged.
 */
using System;

namespace NETMouse.Extensions.ConsoleSpecific
{
    public static class ConsoleExtensions
    {
        public static T SetForegroundColor<T>(this T obj, ConsoleColor color)
        {
            Console.ForegroundColor = color;
            // Returning obj lets a colour change sit inside a fluent call chain.
            return obj;
        }

        public static T SetBackgroundColor<T>(this T obj, ConsoleColor color)
        {
            Console.BackgroundColor = color;
            return obj;
        }
    }
}
