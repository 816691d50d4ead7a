/*
 * Tests SliceSpan, which holds a from, a to and a step that must point from from toward to. The
 * tests cover its item count, its validation, its value equality, deconstruction into two or three
 * parts, and implicit conversions from an int, a pair or a triple.
 */
using System;

using Xunit;

namespace NETMouse.Tests
{
    public class SliceSpanTests
    {
        [Fact]
        public void Count_IncludesBothEndsAndNeedNotLandOnTo()
        {
            // 0 to 10 by 3 visits 0, 3, 6 and 9: four items, even though 10 itself is never
            // reached. 5 to 1 by -2 visits 5, 3 and 1.
            Assert.Equal(4, new SliceSpan(0, 10, 3).Count);
            Assert.Equal(3, new SliceSpan(5, 1, -2).Count);
            // With two arguments the step is 1, and equal ends give one item.
            Assert.Equal(1, new SliceSpan(4, 4).Count);
        }

        [Fact]
        public void Step_MustPointFromFromTowardTo()
        {
            // A zero step throws ArgumentException, and a step pointing the wrong way throws
            // ArgumentOutOfRangeException. Equal ends with step -1 are rejected too.
            Assert.Throws<ArgumentException>(() => new SliceSpan(0, 5, 0));
            Assert.Throws<ArgumentOutOfRangeException>(() => new SliceSpan(0, 5, -1));
            Assert.Throws<ArgumentOutOfRangeException>(() => new SliceSpan(5, 0, 1));
            Assert.Throws<ArgumentOutOfRangeException>(() => new SliceSpan(3, 3, -1));
        }

        [Fact]
        public void Equality_ComparesFromToAndStep()
        {
            Assert.True(new SliceSpan(1, 9, 2) == new SliceSpan(1, 9, 2));
            Assert.True(new SliceSpan(1, 9, 2) != new SliceSpan(1, 9, 4));
            Assert.True(new SliceSpan(1, 9, 2).Equals((object)new SliceSpan(1, 9, 2)));
            // A tuple holding the same three values is not equal to a SliceSpan.
            Assert.False(new SliceSpan(1, 9, 2).Equals((object)(1, 9, 2)));
        }

        [Fact]
        public void Deconstruction_AndConversions()
        {
            var (from, to) = new SliceSpan(2, 8, 3);
            var (from3, to3, step3) = new SliceSpan(8, 2, -3);
            (int, int) pair = new SliceSpan(1, 4);
            (int, int, int) triple = new SliceSpan(1, 4, 2);
            // An int n becomes (0, n, 1), and a pair gets step 1.
            SliceSpan fromInt = 5, fromPair = (1, 7), fromTriple = (0, 6, 3);

            Assert.Equal((2, 8), (from, to));
            Assert.Equal((8, 2, -3), (from3, to3, step3));
            Assert.Equal((1, 4), pair);
            Assert.Equal((1, 4, 2), triple);
            Assert.Equal(new SliceSpan(0, 5, 1), fromInt);
            Assert.Equal(new SliceSpan(1, 7, 1), fromPair);
            // The conversions validate as well: -1 would run from 0 to -1 with step 1, and (7, 1)
            // would run downward with step 1.
            Assert.Throws<ArgumentOutOfRangeException>(() => fromInt = -1);
            Assert.Throws<ArgumentOutOfRangeException>(() => fromPair = (7, 1));
            Assert.Equal(new SliceSpan(0, 6, 3), fromTriple);
        }
    }
}
