/*
 * Tests the array, matrix and tuple generators. Selector-based ones take index offsets; seed-based
 * ones take a step function. Random ones return values from low inclusive up to high exclusive.
 * Each bounds test draws many values so that an off-by-one bound would very likely show up.
 */
using NETMouse.Utils;

using System;
using System.Linq;

using Xunit;

namespace NETMouse.Tests
{
    public class ArrayGeneratorsTests
    {
        [Fact]
        public void GenerateArray_ShiftsSelectorIndexByFirstIndex()
        {
            // The selector gets the index plus the first index: indices 1, 2 and 3 give 1, 4 and
            // 9.
            Assert.Equal(new[] { 1, 4, 9 }, ArraysUtils.GenerateArray(3, i => i * i, 1));
            Assert.Empty(ArraysUtils.GenerateArray(0, i => i));
        }

        [Fact]
        public void GenerateArray_BuildsEachItemFromThePreviousOne()
        {
            // The seed is the first item and each next item comes from the previous one: 1, 2, 4,
            // 8.
            Assert.Equal(new[] { 1, 2, 4, 8 }, ArraysUtils.GenerateArray(4, 1, x => x * 2));
            Assert.Empty(ArraysUtils.GenerateArray(0, 1, x => x * 2));
        }

        [Fact]
        public void CreateFilledArray_FillsEverySlot()
        {
            Assert.Equal(new[] { 7, 7, 7 }, ArraysUtils.CreateFilledArray(3, 7));
        }

        [Fact]
        public void CreateRandomIntArray_StaysWithinBoundsAndRejectsLowAboveHigh()
        {
            // The upper bound is exclusive, so -3 to 3 yields only -3 through 2.
            int[] array = ArraysUtils.CreateRandomIntArray(1000, -3, 3);

            Assert.All(array, x => Assert.InRange(x, -3, 2));
            Assert.Throws<ArgumentException>(() => ArraysUtils.CreateRandomIntArray(1, 5, 4));
        }

        [Fact]
        public void CreateRandomFloatArray_StaysWithinBoundsAndRejectsLowAboveHigh()
        {
            float[] array = ArraysUtils.CreateRandomFloatArray(1000, 1f, 2f);
            // The one-bound form runs up to float.MaxValue exclusive. Such a wide span checks that
            // no draw becomes infinite or reaches the top.
            float[] wide = ArraysUtils.CreateRandomFloatArray(1000, -1f);

            Assert.All(array, x => Assert.True(x >= 1f && x < 2f, x.ToString()));
            Assert.All(wide, x => Assert.True(float.IsFinite(x) && x >= -1f && x < float.MaxValue, x.ToString()));
            // Equal bounds give that bound in every slot rather than throwing.
            Assert.Equal(new[] { 2.5f, 2.5f }, ArraysUtils.CreateRandomFloatArray(2, 2.5f, 2.5f));
            Assert.Throws<ArgumentException>(() => ArraysUtils.CreateRandomFloatArray(1, 2f, 1f));
        }
    }

    public class MatrixAndTupleGeneratorsTests
    {
        [Fact]
        public void GenerateMatrix_OffsetsShiftOnlyTheSelectorArguments()
        {
            // The offsets shift only the selector's arguments, not where values are stored: cell
            // [0, 0] gets 1 * 10 + 2 = 12 and cell [1, 2] gets 2 * 10 + 4 = 24.
            int[,] matrix = MatricesUtils.GenerateMatrix(2, 3, (i, j) => i * 10 + j, 1, 2);

            Assert.Equal(new[,] { { 12, 13, 14 }, { 22, 23, 24 } }, matrix);
        }

        [Fact]
        public void CreateFilledMatrix_FillsEveryCell()
        {
            Assert.Equal(new[,] { { "a", "a" }, { "a", "a" } }, MatricesUtils.CreateFilledMatrix(2, 2, "a"));
        }

        [Fact]
        public void CreateRandomIntMatrix_StaysWithinBounds()
        {
            int[,] matrix = MatricesUtils.CreateRandomIntMatrix(30, 30, 10, 13);

            // The bounds 10 to 13 exclude 13, so only 10, 11 and 12 may appear.
            Assert.All(matrix.Cast<int>(), x => Assert.InRange(x, 10, 12));
        }

        [Fact]
        public void CreateRandomFloatMatrix_StaysWithinBoundsAndRejectsLowAboveHigh()
        {
            float[,] matrix = MatricesUtils.CreateRandomFloatMatrix(30, 30, -1f);

            Assert.All(matrix.Cast<float>(), x => Assert.True(float.IsFinite(x) && x >= -1f && x < float.MaxValue, x.ToString()));
            Assert.All(MatricesUtils.CreateRandomFloatMatrix(2, 2, 3f, 3f).Cast<float>(), x => Assert.Equal(3f, x));
            Assert.Throws<ArgumentException>(() => MatricesUtils.CreateRandomFloatMatrix(1, 1, 2f, 1f));
        }

        [Fact]
        public void CreateRandomTuples_StayWithinBounds()
        {
            // A single small tuple rarely hits a bad value, so 300 rounds are drawn.
            for (int n = 0; n < 300; n++)
            {
                var (a, b) = TuplesUtils.CreateRandomIntTuple2(1, 4);
                // The range -2 to 0 excludes 0, so only -2 and -1 may appear.
                var (c, d, e) = TuplesUtils.CreateRandomIntTuple3(-2, 0);
                var (f, g, h) = TuplesUtils.CreateRandomFloatTuple3(0.5f, 0.75f);
                var (k, m) = TuplesUtils.CreateRandomFloatTuple2(-1f);

                Assert.All(new[] { a, b }, x => Assert.InRange(x, 1, 3));
                Assert.All(new[] { c, d, e }, x => Assert.InRange(x, -2, -1));
                Assert.All(new[] { f, g, h }, x => Assert.True(x >= 0.5f && x < 0.75f, x.ToString()));
                Assert.All(new[] { k, m }, x => Assert.True(float.IsFinite(x) && x >= -1f && x < float.MaxValue, x.ToString()));
            }
        }
    }
}
