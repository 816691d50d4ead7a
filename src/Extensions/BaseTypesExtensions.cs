/*
 * Extension methods on primitive values: an inclusive integer range check, inclusive ascending and
 * descending integer sequences, an endless stepped sequence, and console printing. ToThis picks
 * between To and DownTo by the sign of its target. Each Print or PrintLine overload writes its
 * value through Console and returns that same value, so the call can sit inside a larger
 * expression.
 */
using NETMouse.Utils;

using System.Collections.Generic;
using System.Linq;

using static System.Console;

namespace NETMouse.Extensions
{
    public static class BaseTypesExtensions
    {
        #region Basic
        /// <summary>
        /// Borders may arrive in either order and both ends are inclusive: 5.IsBetween(10, 1) swaps
        /// them to 1 and 10 and returns true, and 10.IsBetween(10, 1) is true as well.
        /// </summary>
        public static bool IsBetween(this int target, int firstBorder, int secondBorder)
        {
            // Swap works on the parameter copies, so the caller's own variables keep their values.
            if (firstBorder > secondBorder)
                BaseTypesUtils.Swap(ref firstBorder, ref secondBorder);

            return target >= firstBorder && target <= secondBorder;
        }

        /// <summary>
        /// Ascending and inclusive: 3.To(5) has count 5 - 3 + 1 = 3 and yields 3, 4, 5, while
        /// 5.To(5) yields just 5.
        /// </summary>
        public static IEnumerable<int> To(this int from, int to)
        {
            // This is not an iterator, so this check runs at the call itself, unlike DownTo's
            // check, which waits until enumeration starts.
            if (from > to)
                return Enumerable.Empty<int>();
            // [from; to]
            return Enumerable.Range(from, to - from + 1);
        }

        /// <summary>
        /// Descending mirror of To: 5.DownTo(3) yields 5, 4, 3, and a start below the end yields
        /// nothing.
        /// </summary>
        public static IEnumerable<int> DownTo(this int from, int to)
        {
            if (from < to)
                yield break;

            // [from; to]
            for (var i = from; i >= to; i--)
                yield return i;
        }

        /// <summary>
        /// Counts from 0 toward the target, with both ends included: -3 gives 0, -1, -2, -3; 4
        /// gives 0 through 4; and 0 gives a single 0.
        /// </summary>
        public static IEnumerable<int> ToThis(this int to)
        {
            if (to < 0)
                return DownTo(0, to);

            return To(0, to);
        }

        /// <summary>
        /// Never ends, so callers must cut it with Take or TakeWhile: 1.Stepped(3) yields 1, 4, 7,
        /// and so on, and a step of 0 repeats from forever.
        /// </summary>
        public static IEnumerable<int> Stepped(this int from, int step)
        {
            while (true)
            {
                yield return from;
                from += step;
            }
        }
        #endregion Basic

        #region Print
        /// <summary>
        /// PrintLine differs from Print only by using WriteLine, which adds a line terminator after
        /// the value.
        /// </summary>
        public static bool Print(this bool item)
        {
            Write(item);
            return item;
        }
        public static bool PrintLine(this bool item)
        {
            WriteLine(item);
            return item;
        }

        public static byte Print(this byte item)
        {
            Write(item);
            return item;
        }
        public static byte PrintLine(this byte item)
        {
            WriteLine(item);
            return item;
        }

        public static sbyte Print(this sbyte item)
        {
            Write(item);
            return item;
        }
        public static sbyte PrintLine(this sbyte item)
        {
            WriteLine(item);
            return item;
        }

        /// <summary>
        /// Console.Write(char) prints the character itself, not its numeric code.
        /// </summary>
        public static char Print(this char item)
        {
            Write(item);
            return item;
        }
        public static char PrintLine(this char item)
        {
            WriteLine(item);
            return item;
        }

        /// <summary>
        /// Decimal and floating-point text follows the current culture's number format, so the
        /// decimal separator may be a comma.
        /// </summary>
        public static decimal Print(this decimal item)
        {
            Write(item);
            return item;
        }
        public static decimal PrintLine(this decimal item)
        {
            WriteLine(item);
            return item;
        }

        public static double Print(this double item)
        {
            Write(item);
            return item;
        }
        public static double PrintLine(this double item)
        {
            WriteLine(item);
            return item;
        }

        public static float Print(this float item)
        {
            Write(item);
            return item;
        }
        public static float PrintLine(this float item)
        {
            WriteLine(item);
            return item;
        }

        public static int Print(this int item)
        {
            Write(item);
            return item;
        }
        public static int PrintLine(this int item)
        {
            WriteLine(item);
            return item;
        }

        public static uint Print(this uint item)
        {
            Write(item);
            return item;
        }
        public static uint PrintLine(this uint item)
        {
            WriteLine(item);
            return item;
        }

        public static long Print(this long item)
        {
            Write(item);
            return item;
        }
        public static long PrintLine(this long item)
        {
            WriteLine(item);
            return item;
        }

        public static ulong Print(this ulong item)
        {
            Write(item);
            return item;
        }
        public static ulong PrintLine(this ulong item)
        {
            WriteLine(item);
            return item;
        }

        public static short Print(this short item)
        {
            Write(item);
            return item;
        }
        public static short PrintLine(this short item)
        {
            WriteLine(item);
            return item;
        }

        public static ushort Print(this ushort item)
        {
            Write(item);
            return item;
        }
        public static ushort PrintLine(this ushort item)
        {
            WriteLine(item);
            return item;
        }

        /// <summary>
        /// Writes the string and then the delimiter, with no newline, and returns the string.
        /// </summary>
        public static string Print(this string item, string delimiter)
        {
            // A null item or null delimiter writes nothing for that part, and a null item is still
            // returned as null.
            Write(item);
            Write(delimiter);
            return item;
        }
        #endregion Print
    }
}
