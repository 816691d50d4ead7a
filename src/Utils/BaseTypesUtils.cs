using NETMouse.Extensions;

using System;

namespace NETMouse.Utils
{
    public static class BaseTypesUtils
    {
        /// <summary>
        /// Both arguments are passed by ref, so the caller's own variables exchange values.
        /// </summary>
        public static void Swap<T>(ref T x, ref T y)
        {
            var temp = x;
            x = y;
            y = temp;
        }

        #region userinput methods with prompt

        /// <summary>
        /// Each reader writes the prompt followed by a space, then parses one whole line. Parse
        /// throws FormatException or OverflowException on bad input, and ArgumentNullException when
        /// the input stream has ended and ReadLine returns null.
        /// </summary>
        public static bool ReadBool(string prompt = "") { prompt.Print(" "); return bool.Parse(Console.ReadLine()); }

        public static byte ReadByte(string prompt = "") { prompt.Print(" "); return byte.Parse(Console.ReadLine()); }

        public static sbyte ReadSByte(string prompt = "") { prompt.Print(" "); return sbyte.Parse(Console.ReadLine()); }

        /// <summary>
        /// ReadKey echoes the key to the console, and keys that produce no character give '\0'.
        /// </summary>
        public static char ReadChar(string prompt = "") { prompt.Print(" "); return Console.ReadKey().KeyChar; }

        public static decimal ReadDecimal(string prompt = "") { prompt.Print(" "); return decimal.Parse(Console.ReadLine()); }

        public static double ReadDouble(string prompt = "") { prompt.Print(" "); return double.Parse(Console.ReadLine()); }

        public static float ReadFloat(string prompt = "") { prompt.Print(" "); return float.Parse(Console.ReadLine()); }

        public static int ReadInt(string prompt = "") { prompt.Print(" "); return int.Parse(Console.ReadLine()); }

        public static uint ReadUInt(string prompt = "") { prompt.Print(" "); return uint.Parse(Console.ReadLine()); }

        public static long ReadLong(string prompt = "") { prompt.Print(" "); return long.Parse(Console.ReadLine()); }

        public static ulong ReadULong(string prompt = "") { prompt.Print(" "); return ulong.Parse(Console.ReadLine()); }

        public static short ReadShort(string prompt = "") { prompt.Print(" "); return short.Parse(Console.ReadLine()); }

        public static ushort ReadUShort(string prompt = "") { prompt.Print(" "); return ushort.Parse(Console.ReadLine()); }

        /// <summary>
        /// Returns null once the input stream has ended.
        /// </summary>
        public static string ReadString(string prompt = "") { prompt.Print(" "); return Console.ReadLine(); }
        #endregion
    }
}
