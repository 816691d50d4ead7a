/*
 * Tests the console readers for single values, arrays, matrices and tuples. Each test feeds
 * scripted lines to standard input through ConsoleRedirect, then checks both the prompt text that
 * was written and the values that came back. The error cases split two ways. With a handler, the
 * parse exception goes to the handler and an all-default result comes back. With a null handler,
 * the exception escapes to the caller.
 */
using NETMouse.Utils;

using System;

using Xunit;

namespace NETMouse.Tests
{
    /// <summary>
    /// Every test here swaps the process-wide Console.In and Console.Out, so the class joins the
    /// "Console" collection; running beside another class that does the same would mix their input
    /// and output.
    /// </summary>
    [Collection("Console")]
    public class ConsoleReadersTests
    {
        [Fact]
        public void ReadValue_ShowsPromptWithSpaceAndParsesLine()
        {
            int value = 0;
            // The prompt "n:" shows up as "n: ", so the reader adds a space after it before
            // parsing the line "42".
            string output = ConsoleRedirect.Run("42\n", () => value = BaseTypesUtils.ReadInt("n:"));

            Assert.Equal("n: ", output);
            Assert.Equal(42, value);
        }

        [Fact]
        public void ReadValue_BadInputThrowsAndEndOfInputGivesNullString()
        {
            // "x" cannot parse as an int, so FormatException escapes. With empty input the string
            // reader hands back null instead of throwing, and text starts as "unset" so that the
            // null must have come from the reader.
            ConsoleRedirect.Run("x\n", () => Assert.Throws<FormatException>(() => BaseTypesUtils.ReadInt()));

            string text = "unset";
            ConsoleRedirect.Run("", () => text = BaseTypesUtils.ReadString());
            Assert.Null(text);
        }

        [Fact]
        public void ReadArray_PromptsEachIndex()
        {
            int[] array = null;
            // With no prompt given, each item is prompted as "item {index}: " with no line break
            // between prompts.
            string output = ConsoleRedirect.Run("5\n-7\n", () => array = ArraysUtils.ReadIntArray(2));

            Assert.Equal("item 0: item 1: ", output);
            Assert.Equal(new[] { 5, -7 }, array);
        }

        [Fact]
        public void ReadArray_HandlerGetsBadInputAndDefaultsComeBack_NullHandlerRethrows()
        {
            Exception handled = null;
            int[] array = null;
            // The first line parses as 5 and the second fails, yet the array comes back as { 0, 0
            // }, not { 5, 0 }.
            ConsoleRedirect.Run("5\nx\n", () => array = ArraysUtils.ReadIntArray(2, e => handled = e));

            Assert.IsType<FormatException>(handled);
            Assert.Equal(new[] { 0, 0 }, array);
            // The cast picks the overload that takes a handler and passes it null, which lets the
            // exception through.
            ConsoleRedirect.Run("x\n", () => Assert.Throws<FormatException>(() => ArraysUtils.ReadIntArray(1, (ExceptionHandler)null)));
        }

        [Fact]
        public void ReadArray_NegativeCountThrowsBeforeAnyPrompt()
        {
            bool called = false;
            // A count of -1 fails before anything is written, so output stays empty. Without a
            // handler the exception is ArgumentOutOfRangeException; with one it is
            // OverflowException and the handler is never called.
            string output = ConsoleRedirect.Run("1\n", () =>
            {
                Assert.Throws<ArgumentOutOfRangeException>(() => ArraysUtils.ReadIntArray(-1));
                Assert.Throws<OverflowException>(() => ArraysUtils.ReadIntArray(-1, e => called = true));
            });

            Assert.Equal("", output);
            Assert.False(called);
        }

        [Fact]
        public void ReadMatrix_ByRowsAndByColumnsStoreAtRowAndColumn()
        {
            int[,] byRows = null, byColumns = null;
            // The same four lines are read once by rows and once by columns (false).
            string rowsOutput = ConsoleRedirect.Run("1\n2\n3\n4\n", () => byRows = MatricesUtils.ReadIntMatrix(2, 2));
            string columnsOutput = ConsoleRedirect.Run("1\n2\n3\n4\n", () => byColumns = MatricesUtils.ReadIntMatrix(2, 2, false));

            // Each value is stored at the row and column shown in its prompt, so reading 1 to 4
            // column-first gives { { 1, 3 }, { 2, 4 } }.
            Assert.Equal("item (0, 0): item (0, 1): item (1, 0): item (1, 1): ", rowsOutput);
            Assert.Equal(new[,] { { 1, 2 }, { 3, 4 } }, byRows);
            Assert.Equal("item (0, 0): item (1, 0): item (0, 1): item (1, 1): ", columnsOutput);
            Assert.Equal(new[,] { { 1, 3 }, { 2, 4 } }, byColumns);
        }

        [Fact]
        public void ReadMatrix_HandlerGetsBadInputAndDefaultsComeBack_NullHandlerRethrows()
        {
            Exception handled = null;
            int[,] matrix = null;
            // The second cell "word" fails, and the 1 already read is dropped: all cells come back
            // as 0.
            ConsoleRedirect.Run("1\nword\n", () => matrix = MatricesUtils.ReadIntMatrix(1, 2, e => handled = e));

            Assert.IsType<FormatException>(handled);
            Assert.Equal(new int[1, 2], matrix);
            ConsoleRedirect.Run("x\n", () => Assert.Throws<FormatException>(() => MatricesUtils.ReadIntMatrix(1, 1, (ExceptionHandler)null)));
        }

        [Fact]
        public void ReadTuple_PromptsInOrder()
        {
            (int, int, int) tuple = default;
            // The prompt is used as a format string with the index, so "v{0}:" becomes "v0: ",
            // "v1: " and "v2: ".
            string output = ConsoleRedirect.Run("1\n2\n3\n", () => tuple = TuplesUtils.ReadIntTuple3("v{0}:"));

            Assert.Equal("v0: v1: v2: ", output);
            Assert.Equal((1, 2, 3), tuple);
        }

        [Fact]
        public void ReadTuple_HandlerGetsBadInputAndDefaultComesBack_NullHandlerRethrows()
        {
            Exception handled = null;
            (int, int) tuple = (9, 9);
            ConsoleRedirect.Run("1\nx\n", () => tuple = TuplesUtils.ReadIntTuple2(e => handled = e));

            Assert.IsType<FormatException>(handled);
            Assert.Equal((0, 0), tuple);
            ConsoleRedirect.Run("x\n", () => Assert.Throws<FormatException>(() => TuplesUtils.ReadIntTuple2((ExceptionHandler)null)));
        }
    }
}
