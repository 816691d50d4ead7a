/*
 * Tests two groups of helpers. The range helpers are an inclusive between check, counting
 * sequences, an endless stepped sequence and a swap. The printing helpers write to the console and
 * return their argument. The printing class joins the "Console" collection because it redirects
 * and recolours the shared console.
 */
using NETMouse.Extensions;
using NETMouse.Extensions.ConsoleSpecific;
using NETMouse.Utils;

using System;
using System.Linq;

using Xunit;

namespace NETMouse.Tests
{
    public class RangeExtensionsTests
    {
        [Fact]
        public void IsBetween_IsInclusiveWithBordersEitherWayRound()
        {
            // The order of the borders does not matter: 5 lies between 10 and 1.
            Assert.True(5.IsBetween(10, 1));
            Assert.True(1.IsBetween(1, 3));
            Assert.True(3.IsBetween(3, 1));
            Assert.False(0.IsBetween(3, 1));
            Assert.False(4.IsBetween(1, 3));
        }

        [Fact]
        public void To_DownTo_ToThis_AreInclusiveAndEmptyWhenReversed()
        {
            Assert.Equal(new[] { 2, 3, 4, 5 }, 2.To(5));
            Assert.Equal(new[] { 5, 4, 3, 2 }, 5.DownTo(2));
            // Reversed bounds give an empty sequence rather than counting the other way.
            Assert.Empty(5.To(2));
            Assert.Empty(2.DownTo(5));
            Assert.Equal(new[] { 0, 1, 2, 3 }, 3.ToThis());
            // ToThis counts from 0 toward the value, downward when it is negative, and includes
            // both ends.
            Assert.Equal(new[] { 0, -1, -2, -3 }, (-3).ToThis());
            Assert.Equal(new[] { 0 }, 0.ToThis());
        }

        [Fact]
        public void Stepped_IsEndlessAndBoundedByTake()
        {
            // Stepped never ends by itself, so Take bounds it: 1 and step 3 give 1, 4, 7, 10.
            Assert.Equal(new[] { 1, 4, 7, 10 }, 1.Stepped(3).Take(4));
            Assert.Equal(new[] { 0, -2, -4 }, 0.Stepped(-2).Take(3));
        }

        [Fact]
        public void Swap_ExchangesTheCallersVariables()
        {
            string x = "a", y = "b";
            BaseTypesUtils.Swap(ref x, ref y);
            Assert.Equal(("b", "a"), (x, y));
        }
    }

    [Collection("Console")]
    public class PrintExtensionsTests
    {
        [Fact]
        public void PrintAndPrintLine_WriteTheValueAndHandItBack()
        {
            int printed = 0, printedLine = 0;
            string output = ConsoleRedirect.Run("", () =>
            {
                printed = 12.Print();
                printedLine = 34.PrintLine();
            });

            // Print adds no separator and PrintLine adds Environment.NewLine, so 12 then 34 yields
            // "1234" and a newline.
            Assert.Equal("1234" + Environment.NewLine, output);
            Assert.Equal((12, 34), (printed, printedLine));
        }

        [Fact]
        public void StringPrint_WritesTheDelimiterAfterWithNoNewline()
        {
            string returned = null;
            string output = ConsoleRedirect.Run("", () => returned = "ab".Print(", "));

            Assert.Equal("ab, ", output);
            Assert.Equal("ab", returned);
        }

        [Fact]
        public void ColourExtensions_SetTheColourAndHandBackTheSameObject()
        {
            var target = new object();
            try
            {
                Assert.Same(target, target.SetForegroundColor(ConsoleColor.Red));
                Assert.Same(target, target.SetBackgroundColor(ConsoleColor.Blue));
                Assert.Equal(ConsoleColor.Red, Console.ForegroundColor);
                Assert.Equal(ConsoleColor.Blue, Console.BackgroundColor);
            }
            finally
            {
                // The colours are console-wide and ConsoleRedirect does not restore them, so they
                // are reset here to leave other tests unaffected.
                Console.ResetColor();
            }
        }
    }
}
