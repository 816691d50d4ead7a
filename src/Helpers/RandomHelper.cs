/*
 * Holds one Random, created once, which every caller draws from.
 */
using System;

namespace NETMouse.Helpers
{
    // https://stackoverflow.com/a/768062
    // https://stackoverflow.com/questions/19270507/random-doesnt-seems-to-be-random-in-c-sharp
    internal static class RandomHelper
    {
        internal static readonly Random random = new Random();
    }
}
