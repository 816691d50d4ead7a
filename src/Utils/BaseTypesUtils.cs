/*
 * Provides a generic swap and a set of console readers that print a prompt and then parse one line
 * of input with the target type's Parse method. Each reader returns a single value, and the array
 * readers in ArraysUtils call them once per element.
 */
using NETMouse.Extensions;
using NETMouse.Helpers;

using System;

namespace NETMouse.Utils
{
    public static class BaseTypesUtils
    {
        /// <summary>
        /// Exchanges the two variables through a temporary copy; for reference types only the
        /// references are exchanged, not the objects they point to.
        /// </summary>
        public static void Swap<T>(ref T x, ref T y)
        {
            var temp = x;
            x = y;
            y = temp;
        }

        #region userinput methods with prompt

        /// <summary>
        /// The prompt is printed before the read. Parse throws FormatException on text it cannot
        /// read and ArgumentNullException when ReadLine returns null at end of input; for numeric
        /// types it throws OverflowException when the value is out of range.
        /// </summary>
        public static bool ReadBool(string prompt = EmptyStringHelper.Empty) { prompt.Print(DelimitersHelper.DefaultDelimiter); return bool.Parse(Console.ReadLine()); }

        public static byte ReadByte(string prompt = EmptyStringHelper.Empty) { prompt.Print(DelimitersHelper.DefaultDelimiter); return byte.Parse(Console.ReadLine()); }

        public static sbyte ReadSByte(string prompt = EmptyStringHelper.Empty) { prompt.Print(DelimitersHelper.DefaultDelimiter); return sbyte.Parse(Console.ReadLine()); }

        /// <summary>
        /// ReadKey returns after one key without waiting for Enter, and the key is echoed to the
        /// console.
        /// </summary>
        public static char ReadChar(string prompt = EmptyStringHelper.Empty) { prompt.Print(DelimitersHelper.DefaultDelimiter); return Console.ReadKey().KeyChar; }

        public static decimal ReadDecimal(string prompt = EmptyStringHelper.Empty) { prompt.Print(DelimitersHelper.DefaultDelimiter); return decimal.Parse(Console.ReadLine()); }

        /// <summary>
        /// Parsing of double, float and decimal follows the current culture, so the expected
        /// decimal separator depends on the machine's settings.
        /// </summary>
        public static double ReadDouble(string prompt = EmptyStringHelper.Empty) { prompt.Print(DelimitersHelper.DefaultDelimiter); return double.Parse(Console.ReadLine()); }

        public static float ReadFloat(string prompt = EmptyStringHelper.Empty) { prompt.Print(DelimitersHelper.DefaultDelimiter); return float.Parse(Console.ReadLine()); }

        public static int ReadInt(string prompt = EmptyStringHelper.Empty) { prompt.Print(DelimitersHelper.DefaultDelimiter); return int.Parse(Console.ReadLine()); }

        public static uint ReadUInt(string prompt = EmptyStringHelper.Empty) { prompt.Print(DelimitersHelper.DefaultDelimiter); return uint.Parse(Console.ReadLine()); }

        public static long ReadLong(string prompt = EmptyStringHelper.Empty) { prompt.Print(DelimitersHelper.DefaultDelimiter); return long.Parse(Console.ReadLine()); }

        public static ulong ReadULong(string prompt = EmptyStringHelper.Empty) { prompt.Print(DelimitersHelper.DefaultDelimiter); return ulong.Parse(Console.ReadLine()); }

        public static short ReadShort(string prompt = EmptyStringHelper.Empty) { prompt.Print(DelimitersHelper.DefaultDelimiter); return short.Parse(Console.ReadLine()); }

        public static ushort ReadUShort(string prompt = EmptyStringHelper.Empty) { prompt.Print(DelimitersHelper.DefaultDelimiter); return ushort.Parse(Console.ReadLine()); }

        /// <summary>
        /// Returns the line without parsing it; the result is null once input has ended.
        /// </summary>
        public static string ReadString(string prompt = EmptyStringHelper.Empty) { prompt.Print(DelimitersHelper.DefaultDelimiter); return Console.ReadLine(); }
        #endregion
    }
}
