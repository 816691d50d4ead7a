/*
 * Builds arrays of a given length in three ways: from a generator function, from random or
 * constant values, or by reading one console entry per element. The readers format a prompt with
 * each zero-based index and pass it to the matching BaseTypesUtils reader, so entries arrive in
 * index order and the first one that fails to parse ends the whole read. Overloads taking an
 * ExceptionHandler wrap the bool and numeric readers. They send any failure to the caller's
 * callback and then return an array of default values instead of throwing.
 */
using NETMouse.Extensions;

using System;

namespace NETMouse.Utils
{
    public static class ArraysUtils
    {
        /// <summary>
        /// Fills each slot by calling the selector with the slot index shifted by firstIndex, so
        /// the selector sees the values firstIndex through firstIndex + count - 1 and never sees
        /// the array itself.
        /// </summary>
        public static T[] GenerateArray<T>(int count, Func<int, T> selector, int firstIndex = 0)
        {
            // Both checks run before any allocation or selector call; a count of zero passes them
            // and yields an empty array without calling the selector.
            if (count < 0) throw new ArgumentOutOfRangeException(nameof(count));
            if (selector == null) throw new ArgumentNullException(nameof(selector));

            T[] result = new T[count];
            for (int i = 0; i < result.Length; i++)
            {
                // Example: count 3, firstIndex 1 and selector x => x * x call selector(1),
                // selector(2) and selector(3), so the result is {1, 4, 9}.
                result[i] = selector(i + firstIndex);
            }
            return result;
        }

        /// <summary>
        /// Builds a chain in which each element is computed from the one before it; next is called
        /// count - 1 times, in order, and each result is stored as soon as it is produced.
        /// </summary>
        public static T[] GenerateArray<T>(int count, T first, Func<T, T> next)
        {
            if (count < 0) throw new ArgumentOutOfRangeException(nameof(count));
            if (next == null) throw new ArgumentNullException(nameof(next));

            T[] result = new T[count];
            // This guard keeps a zero-length request from writing past the end; with count 0 the
            // value first is ignored and next is never called.
            if (result.Length > 0) result[0] = first;
            for (int i = 1; i < result.Length; i++)
            {
                // Example: count 4, first 1 and next x => x * 2 give {1, 2, 4, 8}; each call reads
                // the value just stored at i - 1.
                result[i] = next(result[i - 1]);
            }
            return result;
        }

        /// <summary>
        /// Draws each element separately from the shared Helpers.RandomHelper.random source, using
        /// the BordersHelper defaults when no bounds are given.
        /// </summary>
        public static int[] CreateRandomIntArray(int count, int low = Helpers.BordersHelper.DefaultIntLow, int high = Helpers.BordersHelper.DefaultIntHigh)
        {
            if (count < 0) throw new ArgumentOutOfRangeException(nameof(count));
            // Only low greater than high is rejected, so equal bounds are accepted and passed to
            // the random source unchanged.
            if (low > high) throw new ArgumentException(nameof(low));

            int[] result = new int[count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = Helpers.RandomHelper.random.Next(low, high);
            }
            return result;
        }

        /// <summary>
        /// Same loop as the int version, but with float bounds, calling the Next overload on the
        /// shared random source that takes floats.
        /// </summary>
        public static float[] CreateRandomFloatArray(int count, float low = Helpers.BordersHelper.DefaultFloatLow, float high = Helpers.BordersHelper.DefaultFloatHigh)
        {
            if (count < 0) throw new ArgumentOutOfRangeException(nameof(count));
            if (low > high) throw new ArgumentException(nameof(low));

            float[] result = new float[count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = Helpers.RandomHelper.random.Next(low, high);
            }
            return result;
        }

        /// <summary>
        /// Stores the same value in each slot; when T is a reference type every slot refers to the
        /// one object passed in, so a change made through one element is seen through all of them.
        /// </summary>
        public static T[] CreateFilledArray<T>(int count, T value)
        {
            if (count < 0) throw new ArgumentOutOfRangeException(nameof(count));

            T[] result = new T[count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = value;
            }
            return result;
        }

        #region userinput methods with prompt
        /// <summary>
        /// Creates an array of bool of <paramref name="count"/> items by reading input from user where each bool separated by line break.
        /// </summary>
        public static bool[] ReadBoolArray(int count, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {
            // A negative count is rejected before any prompt is printed.
            if (count < 0)
                throw new ArgumentOutOfRangeException(nameof(count));
            bool[] result = new bool[count];
            for (int i = 0; i < count; i++)
            {
                // The zero-based index i is the only argument given to string.Format, so
                // promptFormat may use {0}, but a placeholder such as {1} throws FormatException
                // as soon as the first prompt is built.
                result[i] = BaseTypesUtils.ReadBool(string.Format(promptFormat, i));
            }
            return result;
        }

        /// <summary>
        /// Creates an array of byte of <paramref name="count"/> items by reading input from user where each byte separated by line break.
        /// </summary>
        public static byte[] ReadByteArray(int count, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {
            if (count < 0)
                throw new ArgumentOutOfRangeException(nameof(count));
            byte[] result = new byte[count];
            // Each entry is parsed on its own; a value outside 0 to 255 makes byte.Parse throw
            // OverflowException, which stops the loop and leaves the later slots unread.
            for (int i = 0; i < count; i++)
            {
                result[i] = BaseTypesUtils.ReadByte(string.Format(promptFormat, i));
            }
            return result;
        }

        /// <summary>
        /// Creates an array of sbyte of <paramref name="count"/> items by reading input from user where each sbyte separated by line break.
        /// </summary>
        public static sbyte[] ReadSByteArray(int count, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {
            if (count < 0)
                throw new ArgumentOutOfRangeException(nameof(count));
            sbyte[] result = new sbyte[count];
            for (int i = 0; i < count; i++)
            {
                result[i] = BaseTypesUtils.ReadSByte(string.Format(promptFormat, i));
            }
            return result;
        }
        /// <summary>
        /// Unlike the other readers, each element here comes from a single key press through
        /// BaseTypesUtils.ReadChar, so the user does not press Enter between characters.
        /// </summary>
        public static char[] ReadCharArray(int count, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {
            if (count < 0)
                throw new ArgumentOutOfRangeException(nameof(count));
            char[] result = new char[count];
            for (int i = 0; i < count; i++)
            {
                result[i] = BaseTypesUtils.ReadChar(string.Format(promptFormat, i));
            }
            return result;
        }
        public static decimal[] ReadDecimalArray(int count, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {
            if (count < 0)
                throw new ArgumentOutOfRangeException(nameof(count));
            decimal[] result = new decimal[count];
            for (int i = 0; i < count; i++)
            {
                result[i] = BaseTypesUtils.ReadDecimal(string.Format(promptFormat, i));
            }
            return result;
        }
        public static double[] ReadDoubleArray(int count, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {
            if (count < 0)
                throw new ArgumentOutOfRangeException(nameof(count));
            double[] result = new double[count];
            for (int i = 0; i < count; i++)
            {
                result[i] = BaseTypesUtils.ReadDouble(string.Format(promptFormat, i));
            }
            return result;
        }
        public static float[] ReadFloatArray(int count, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {
            if (count < 0)
                throw new ArgumentOutOfRangeException(nameof(count));
            float[] result = new float[count];
            for (int i = 0; i < count; i++)
            {
                result[i] = BaseTypesUtils.ReadFloat(string.Format(promptFormat, i));
            }
            return result;
        }
        public static int[] ReadIntArray(int count, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {
            if (count < 0)
                throw new ArgumentOutOfRangeException(nameof(count));
            int[] result = new int[count];
            for (int i = 0; i < count; i++)
            {
                result[i] = BaseTypesUtils.ReadInt(string.Format(promptFormat, i));
            }
            return result;
        }
        public static uint[] ReadUIntArray(int count, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {
            if (count < 0)
                throw new ArgumentOutOfRangeException(nameof(count));
            uint[] result = new uint[count];
            for (int i = 0; i < count; i++)
            {
                result[i] = BaseTypesUtils.ReadUInt(string.Format(promptFormat, i));
            }
            return result;
        }
        public static long[] ReadLongArray(int count, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {
            if (count < 0)
                throw new ArgumentOutOfRangeException(nameof(count));
            long[] result = new long[count];
            for (int i = 0; i < count; i++)
            {
                result[i] = BaseTypesUtils.ReadLong(string.Format(promptFormat, i));
            }
            return result;
        }
        public static ulong[] ReadULongArray(int count, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {
            if (count < 0)
                throw new ArgumentOutOfRangeException(nameof(count));
            ulong[] result = new ulong[count];
            for (int i = 0; i < count; i++)
            {
                result[i] = BaseTypesUtils.ReadULong(string.Format(promptFormat, i));
            }
            return result;
        }
        public static short[] ReadShortArray(int count, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {
            if (count < 0)
                throw new ArgumentOutOfRangeException(nameof(count));
            short[] result = new short[count];
            for (int i = 0; i < count; i++)
            {
                result[i] = BaseTypesUtils.ReadShort(string.Format(promptFormat, i));
            }
            return result;
        }
        public static ushort[] ReadUShortArray(int count, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {
            if (count < 0)
                throw new ArgumentOutOfRangeException(nameof(count));
            ushort[] result = new ushort[count];
            for (int i = 0; i < count; i++)
            {
                result[i] = BaseTypesUtils.ReadUShort(string.Format(promptFormat, i));
            }
            return result;
        }
        /// <summary>
        /// Creates an array of string of <paramref name="count"/> items by reading input from user where each string separated by line break.
        /// </summary>
        public static string[] ReadStringArray(int count, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {
            if (count < 0)
                throw new ArgumentOutOfRangeException(nameof(count));
            string[] items = new string[count];
            for (int i = 0; i < count; i++)
            {
                // Each entry is a whole console line kept as typed, with no parsing, so this
                // reader raises no format or range errors; an entry can be null once input has
                // ended.
                items[i] = BaseTypesUtils.ReadString(string.Format(promptFormat, i));
            }
            return items;
        }

        /// <summary>
        /// Calls the prompting ReadBoolArray inside a try block; on success that array is returned,
        /// and on any exception the handler decides what happens next.
        /// </summary>
        public static bool[] ReadBoolArray(int count, ExceptionHandler handler, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {

            // This placeholder is allocated before the try and is what the method returns when
            // reading fails. The caller then gets count default values (false), not the entries
            // read before the failure.
            bool[] array = new bool[count];

            try
            {
                // The placeholder is replaced only after the inner reader returns, so a partly
                // filled array is never handed back.
                array = ReadBoolArray(count, promptFormat);
            }
            catch (Exception ex)
            {
                // With no handler the exception is rethrown with throw;, which keeps its original
                // stack trace.
                if (handler == null) throw;

                // If the handler returns normally, control falls through and the placeholder is
                // returned; if the handler itself throws, that exception propagates instead.
                handler(ex);
            }

            return array;
        }

        public static byte[] ReadByteArray(int count, ExceptionHandler handler, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {

            byte[] array = new byte[count];

            try
            {
                array = ReadByteArray(count, promptFormat);
            }
            catch (Exception ex)
            {
                if (handler == null) throw;

                handler(ex);
            }

            return array;
        }

        public static sbyte[] ReadSByteArray(int count, ExceptionHandler handler, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {

            sbyte[] array = new sbyte[count];

            try
            {
                array = ReadSByteArray(count, promptFormat);
            }
            catch (Exception ex)
            {
                if (handler == null) throw;

                handler(ex);
            }

            return array;
        }

        public static decimal[] ReadDecimalArray(int count, ExceptionHandler handler, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {

            decimal[] array = new decimal[count];

            try
            {
                array = ReadDecimalArray(count, promptFormat);
            }
            catch (Exception ex)
            {
                if (handler == null) throw;

                handler(ex);
            }

            return array;
        }

        public static double[] ReadDoubleArray(int count, ExceptionHandler handler, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {

            double[] array = new double[count];

            try
            {
                array = ReadDoubleArray(count, promptFormat);
            }
            catch (Exception ex)
            {
                if (handler == null) throw;

                handler(ex);
            }

            return array;
        }

        public static float[] ReadFloatArray(int count, ExceptionHandler handler, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {

            float[] array = new float[count];

            try
            {
                array = ReadFloatArray(count, promptFormat);
            }
            catch (Exception ex)
            {
                if (handler == null) throw;

                handler(ex);
            }

            return array;
        }

        /// <summary>
        /// Same pattern as the bool overload: the handler receives whatever int.Parse threw for the
        /// failing entry, and the caller gets an array of count zeros.
        /// </summary>
        public static int[] ReadIntArray(int count, ExceptionHandler handler, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {

            int[] array = new int[count];

            try
            {
                array = ReadIntArray(count, promptFormat);
            }
            catch (Exception ex)
            {
                if (handler == null) throw;

                handler(ex);
            }

            return array;
        }

        public static uint[] ReadUIntArray(int count, ExceptionHandler handler, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {

            uint[] array = new uint[count];

            try
            {
                array = ReadUIntArray(count, promptFormat);
            }
            catch (Exception ex)
            {
                if (handler == null) throw;

                handler(ex);
            }

            return array;
        }

        public static long[] ReadLongArray(int count, ExceptionHandler handler, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {

            long[] array = new long[count];

            try
            {
                array = ReadLongArray(count, promptFormat);
            }
            catch (Exception ex)
            {
                if (handler == null) throw;

                handler(ex);
            }

            return array;
        }

        public static ulong[] ReadULongArray(int count, ExceptionHandler handler, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {

            ulong[] array = new ulong[count];

            try
            {
                array = ReadULongArray(count, promptFormat);
            }
            catch (Exception ex)
            {
                if (handler == null) throw;

                handler(ex);
            }

            return array;
        }

        public static short[] ReadShortArray(int count, ExceptionHandler handler, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {

            short[] array = new short[count];

            try
            {
                array = ReadShortArray(count, promptFormat);
            }
            catch (Exception ex)
            {
                if (handler == null) throw;

                handler(ex);
            }

            return array;
        }

        public static ushort[] ReadUShortArray(int count, ExceptionHandler handler, string promptFormat = Helpers.FormatStringsHelper.WithOneIndex)
        {

            ushort[] array = new ushort[count];

            try
            {
                // As in the other wrappers, an entry outside 0 to 65535 makes ushort.Parse throw
                // OverflowException, and that exception reaches the handler instead of the caller.
                array = ReadUShortArray(count, promptFormat);
            }
            catch (Exception ex)
            {
                if (handler == null) throw;

                handler(ex);
            }

            return array;
        }
        #endregion
    }
}
