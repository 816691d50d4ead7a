/*
 * Reads two or three console values into a value tuple, or builds such a tuple from random draws.
 * Each ReadXTupleN formats promptFormat once per element, passing that element's index, and hands
 * the resulting prompt to the matching single-value reader in BaseTypesUtils. The elements are
 * read in tuple order. The overloads that take an ExceptionHandler wrap those readers: on any
 * exception they pass it to the handler and return the tuple's default value, or rethrow when the
 * handler is null. Random tuples draw every element from the single shared RandomHelper.random.
 */
using NETMouse.Extensions;
using NETMouse.Helpers;

using System;

using static System.Console;

namespace NETMouse.Utils
{
    public static class TuplesUtils
    {
        #region Read2
        /// <summary>
        /// Tuple elements are evaluated left to right, so prompt 0 is formatted and its value read
        /// before prompt 1 appears. The tuple exists only once both reads have returned.
        /// </summary>
        public static (bool, bool) ReadBoolTuple2(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadBool(string.Format(promptFormat, 0)), BaseTypesUtils.ReadBool(string.Format(promptFormat, 1)));
        /// <summary>
        /// Each element formats promptFormat with its own index as argument {0}. A format that
        /// never mentions {0} therefore shows the same prompt three times.
        /// </summary>
        public static (bool, bool, bool) ReadBoolTuple3(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadBool(string.Format(promptFormat, 0)), BaseTypesUtils.ReadBool(string.Format(promptFormat, 1)), BaseTypesUtils.ReadBool(string.Format(promptFormat, 2)));

        /// <summary>
        /// Worked example: with promptFormat "b[{0}] = " the user sees "b[0] = ", answers, and then
        /// sees "b[1] = ".
        /// </summary>
        public static (byte, byte) ReadByteTuple2(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadByte(string.Format(promptFormat, 0)), BaseTypesUtils.ReadByte(string.Format(promptFormat, 1)));
        /// <summary>
        /// A format that references {1} makes string.Format throw FormatException while building
        /// the first prompt, because only one argument is supplied. This happens before any input
        /// is read.
        /// </summary>
        public static (byte, byte, byte) ReadByteTuple3(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadByte(string.Format(promptFormat, 0)), BaseTypesUtils.ReadByte(string.Format(promptFormat, 1)), BaseTypesUtils.ReadByte(string.Format(promptFormat, 2)));

        /// <summary>
        /// A null promptFormat makes string.Format throw ArgumentNullException before the first
        /// prompt. The handler-less overloads let that exception reach the caller.
        /// </summary>
        public static (sbyte, sbyte) ReadSByteTuple2(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadSByte(string.Format(promptFormat, 0)), BaseTypesUtils.ReadSByte(string.Format(promptFormat, 1)));
        /// <summary>
        /// Standard format specifiers apply to the index: "{0:D2}: " produces the prompts "00: ",
        /// "01: " and "02: ".
        /// </summary>
        public static (sbyte, sbyte, sbyte) ReadSByteTuple3(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadSByte(string.Format(promptFormat, 0)), BaseTypesUtils.ReadSByte(string.Format(promptFormat, 1)), BaseTypesUtils.ReadSByte(string.Format(promptFormat, 2)));

        public static (char, char) ReadCharTuple2(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadChar(string.Format(promptFormat, 0)), BaseTypesUtils.ReadChar(string.Format(promptFormat, 1)));
        public static (char, char, char) ReadCharTuple3(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadChar(string.Format(promptFormat, 0)), BaseTypesUtils.ReadChar(string.Format(promptFormat, 1)), BaseTypesUtils.ReadChar(string.Format(promptFormat, 2)));

        public static (decimal, decimal) ReadDecimalTuple2(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadDecimal(string.Format(promptFormat, 0)), BaseTypesUtils.ReadDecimal(string.Format(promptFormat, 1)));
        public static (decimal, decimal, decimal) ReadDecimalTuple3(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadDecimal(string.Format(promptFormat, 0)), BaseTypesUtils.ReadDecimal(string.Format(promptFormat, 1)), BaseTypesUtils.ReadDecimal(string.Format(promptFormat, 2)));

        public static (double, double) ReadDoubleTuple2(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadDouble(string.Format(promptFormat, 0)), BaseTypesUtils.ReadDouble(string.Format(promptFormat, 1)));
        public static (double, double, double) ReadDoubleTuple3(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadDouble(string.Format(promptFormat, 0)), BaseTypesUtils.ReadDouble(string.Format(promptFormat, 1)), BaseTypesUtils.ReadDouble(string.Format(promptFormat, 2)));

        public static (float, float) ReadFloatTuple2(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadFloat(string.Format(promptFormat, 0)), BaseTypesUtils.ReadFloat(string.Format(promptFormat, 1)));
        public static (float, float, float) ReadFloatTuple3(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadFloat(string.Format(promptFormat, 0)), BaseTypesUtils.ReadFloat(string.Format(promptFormat, 1)), BaseTypesUtils.ReadFloat(string.Format(promptFormat, 2)));

        /// <summary>
        /// If any element's reader throws, the whole tuple is abandoned. Values already read for
        /// earlier elements are lost, and the input they consumed is not given back.
        /// </summary>
        public static (int, int) ReadIntTuple2(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadInt(string.Format(promptFormat, 0)), BaseTypesUtils.ReadInt(string.Format(promptFormat, 1)));
        public static (int, int, int) ReadIntTuple3(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadInt(string.Format(promptFormat, 0)), BaseTypesUtils.ReadInt(string.Format(promptFormat, 1)), BaseTypesUtils.ReadInt(string.Format(promptFormat, 2)));

        public static (uint, uint) ReadUIntTuple2(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadUInt(string.Format(promptFormat, 0)), BaseTypesUtils.ReadUInt(string.Format(promptFormat, 1)));
        public static (uint, uint, uint) ReadUIntTuple3(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadUInt(string.Format(promptFormat, 0)), BaseTypesUtils.ReadUInt(string.Format(promptFormat, 1)), BaseTypesUtils.ReadUInt(string.Format(promptFormat, 2)));

        public static (long, long) ReadLongTuple2(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadLong(string.Format(promptFormat, 0)), BaseTypesUtils.ReadLong(string.Format(promptFormat, 1)));
        public static (long, long, long) ReadLongTuple3(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadLong(string.Format(promptFormat, 0)), BaseTypesUtils.ReadLong(string.Format(promptFormat, 1)), BaseTypesUtils.ReadLong(string.Format(promptFormat, 2)));

        public static (ulong, ulong) ReadULongTuple2(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadULong(string.Format(promptFormat, 0)), BaseTypesUtils.ReadULong(string.Format(promptFormat, 1)));
        public static (ulong, ulong, ulong) ReadULongTuple3(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadULong(string.Format(promptFormat, 0)), BaseTypesUtils.ReadULong(string.Format(promptFormat, 1)), BaseTypesUtils.ReadULong(string.Format(promptFormat, 2)));

        public static (short, short) ReadShortTuple2(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadShort(string.Format(promptFormat, 0)), BaseTypesUtils.ReadShort(string.Format(promptFormat, 1)));
        public static (short, short, short) ReadShortTuple3(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadShort(string.Format(promptFormat, 0)), BaseTypesUtils.ReadShort(string.Format(promptFormat, 1)), BaseTypesUtils.ReadShort(string.Format(promptFormat, 2)));

        public static (ushort, ushort) ReadUShortTuple2(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadUShort(string.Format(promptFormat, 0)), BaseTypesUtils.ReadUShort(string.Format(promptFormat, 1)));
        public static (ushort, ushort, ushort) ReadUShortTuple3(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadUShort(string.Format(promptFormat, 0)), BaseTypesUtils.ReadUShort(string.Format(promptFormat, 1)), BaseTypesUtils.ReadUShort(string.Format(promptFormat, 2)));

        public static (string, string) ReadStringTuple2(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadString(string.Format(promptFormat, 0)), BaseTypesUtils.ReadString(string.Format(promptFormat, 1)));
        public static (string, string, string) ReadStringTuple3(string promptFormat = FormatStringsHelper.WithOneIndex)
            => (BaseTypesUtils.ReadString(string.Format(promptFormat, 0)), BaseTypesUtils.ReadString(string.Format(promptFormat, 1)), BaseTypesUtils.ReadString(string.Format(promptFormat, 2)));
        #endregion Read2
        #region Random
        /// <summary>
        /// Random.Next(low, high) includes low and excludes high, so with low 1 and high 3 each
        /// element is 1 or 2. When low equals high the result is low; when low is above high,
        /// ArgumentOutOfRangeException is thrown.
        /// </summary>
        public static (int, int) CreateRandomIntTuple2(int low = BordersHelper.DefaultIntLow, int high = BordersHelper.DefaultIntHigh)
            => (RandomHelper.random.Next(low, high), RandomHelper.random.Next(low, high));

        /// <summary>
        /// The three draws are independent and may repeat each other. They advance the one shared
        /// generator, so they interleave with every other draw made from RandomHelper.random.
        /// </summary>
        public static (int, int, int) CreateRandomIntTuple3(int low = BordersHelper.DefaultIntLow, int high = BordersHelper.DefaultIntHigh)
            => (RandomHelper.random.Next(low, high), RandomHelper.random.Next(low, high), RandomHelper.random.Next(low, high));

        /// <summary>
        /// The float bounds select a Next overload that takes float arguments rather than the int
        /// one, so the range rules for these elements are that overload's.
        /// </summary>
        public static (float, float) CreateRandomFloatTuple2(float low = BordersHelper.DefaultFloatLow, float high = BordersHelper.DefaultFloatHigh)
            => (RandomHelper.random.Next(low, high), RandomHelper.random.Next(low, high));

        /// <summary>
        /// Each of the three floats is a separate draw from the shared generator, taken left to
        /// right.
        /// </summary>
        public static (float, float, float) CreateRandomFloatTuple3(float low = BordersHelper.DefaultFloatLow, float high = BordersHelper.DefaultFloatHigh)
            => (RandomHelper.random.Next(low, high), RandomHelper.random.Next(low, high), RandomHelper.random.Next(low, high));
        #endregion Random
        #region Safe
        #region Read2
        /// <summary>
        /// Flow: buf starts as (false, false). If ReadBoolTuple2 returns, buf takes its result. If
        /// it throws and a handler is present, the handler receives the exception and (false,
        /// false) is returned.
        /// </summary>
        public static (bool, bool) ReadBoolTuple2(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            // buf must be initialized here because the catch path falls through to the return
            // without assigning it.
            var buf = default((bool, bool));
            try
            {
                buf = ReadBoolTuple2(promptFormat);
            }
            catch (Exception ex)
            {
                // throw; rethrows the caught exception with its original stack trace, so with no
                // handler the call behaves exactly like the handler-less overload.
                if (handler is null)
                    throw;
                // Anything the handler itself throws leaves the method, since it runs inside the
                // catch block and nothing encloses it.
                handler(ex);
            }
            return buf;
        }
        /// <summary>
        /// buf is assigned only after all three reads finish. A failure on the third element
        /// therefore discards the first two values and returns (false, false, false).
        /// </summary>
        public static (bool, bool, bool) ReadBoolTuple3(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((bool, bool, bool));
            try
            {
                buf = ReadBoolTuple3(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }

        /// <summary>
        /// Callers can't tell a handled failure from real input: entering 0 twice also yields (0,
        /// 0).
        /// </summary>
        public static (byte, byte) ReadByteTuple2(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((byte, byte));
            try
            {
                buf = ReadByteTuple2(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }
        /// <summary>
        /// The handler runs once per failed call and no retry follows. A caller that wants another
        /// attempt has to loop itself.
        /// </summary>
        public static (byte, byte, byte) ReadByteTuple3(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((byte, byte, byte));
            try
            {
                buf = ReadByteTuple3(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }

        /// <summary>
        /// The catch is on Exception, so a FormatException from a bad promptFormat reaches the
        /// handler in the same way as an error from reading input.
        /// </summary>
        public static (sbyte, sbyte) ReadSByteTuple2(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((sbyte, sbyte));
            try
            {
                buf = ReadSByteTuple2(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }
        public static (sbyte, sbyte, sbyte) ReadSByteTuple3(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((sbyte, sbyte, sbyte));
            try
            {
                buf = ReadSByteTuple3(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }

        /// <summary>
        /// When the handler absorbs an exception, the result is (0m, 0m).
        /// </summary>
        public static (decimal, decimal) ReadDecimalTuple2(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((decimal, decimal));
            try
            {
                buf = ReadDecimalTuple2(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }
        /// <summary>
        /// The same promptFormat is passed on unchanged to the handler-less three-element overload,
        /// so the prompts match that overload's.
        /// </summary>
        public static (decimal, decimal, decimal) ReadDecimalTuple3(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((decimal, decimal, decimal));
            try
            {
                buf = ReadDecimalTuple3(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }

        /// <summary>
        /// The default double is 0.0, not NaN, so a handled failure can't be detected by testing
        /// the elements for NaN.
        /// </summary>
        public static (double, double) ReadDoubleTuple2(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((double, double));
            try
            {
                buf = ReadDoubleTuple2(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }
        public static (double, double, double) ReadDoubleTuple3(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((double, double, double));
            try
            {
                buf = ReadDoubleTuple3(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }

        /// <summary>
        /// As with double, a handled failure gives (0f, 0f), which is also an ordinary value the
        /// user could have entered.
        /// </summary>
        public static (float, float) ReadFloatTuple2(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((float, float));
            try
            {
                buf = ReadFloatTuple2(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }
        public static (float, float, float) ReadFloatTuple3(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((float, float, float));
            try
            {
                buf = ReadFloatTuple3(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }

        /// <summary>
        /// A handled failure returns (0, 0). Any signal that the read failed has to come from what
        /// the handler itself records.
        /// </summary>
        public static (int, int) ReadIntTuple2(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((int, int));
            try
            {
                buf = ReadIntTuple2(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }
        public static (int, int, int) ReadIntTuple3(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((int, int, int));
            try
            {
                buf = ReadIntTuple3(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }

        /// <summary>
        /// On a handled failure the result is (0u, 0u), the lowest value a uint can hold.
        /// </summary>
        public static (uint, uint) ReadUIntTuple2(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((uint, uint));
            try
            {
                buf = ReadUIntTuple2(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }
        public static (uint, uint, uint) ReadUIntTuple3(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((uint, uint, uint));
            try
            {
                buf = ReadUIntTuple3(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }

        /// <summary>
        /// A handled failure returns (0L, 0L).
        /// </summary>
        public static (long, long) ReadLongTuple2(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((long, long));
            try
            {
                buf = ReadLongTuple2(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }
        public static (long, long, long) ReadLongTuple3(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((long, long, long));
            try
            {
                buf = ReadLongTuple3(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }

        /// <summary>
        /// On a handled failure the result is (0UL, 0UL), the smallest ulong.
        /// </summary>
        public static (ulong, ulong) ReadULongTuple2(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((ulong, ulong));
            try
            {
                buf = ReadULongTuple2(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }
        public static (ulong, ulong, ulong) ReadULongTuple3(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((ulong, ulong, ulong));
            try
            {
                buf = ReadULongTuple3(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }

        /// <summary>
        /// On a handled failure each short element is 0, the value in the middle of the short
        /// range.
        /// </summary>
        public static (short, short) ReadShortTuple2(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((short, short));
            try
            {
                buf = ReadShortTuple2(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }
        public static (short, short, short) ReadShortTuple3(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((short, short, short));
            try
            {
                buf = ReadShortTuple3(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }

        /// <summary>
        /// A handled failure returns two zeros, the lowest ushort value.
        /// </summary>
        public static (ushort, ushort) ReadUShortTuple2(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((ushort, ushort));
            try
            {
                buf = ReadUShortTuple2(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }
        /// <summary>
        /// Like every handler-taking reader here, this calls the handler-less overload with the
        /// same promptFormat, so prompts and reading order are identical. Only the failure path
        /// differs.
        /// </summary>
        public static (ushort, ushort, ushort) ReadUShortTuple3(ExceptionHandler handler, string promptFormat = FormatStringsHelper.WithOneIndex)
        {
            var buf = default((ushort, ushort, ushort));
            try
            {
                buf = ReadUShortTuple3(promptFormat);
            }
            catch (Exception ex)
            {
                if (handler is null)
                    throw;
                handler(ex);
            }
            return buf;
        }
        #endregion Read2
        #endregion Safe
    }
}
