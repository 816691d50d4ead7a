using System;
using NETMouse.Extensions;
using NETMouse.Helpers;

namespace NETMouse.Utils
{
    /// <summary>
    /// Operations with matrices.
    /// </summary>
    public static class MatricesUtils
    {
        /// <summary>
        /// Generates matrix using the <paramref name="selector"/> function.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="selector">Generation function.</param>
        /// <param name="rowFirstIndex">Row first index (skipping the first indices).</param>
        /// <param name="columnFirstIndex">Column first index (skipping the first indices).</param>
        /// <returns>Generated matrix.</returns>
        public static T[,] GenerateMatrix<T>(int rowsCount, int columnsCount, Func<int, int, T> selector, int rowFirstIndex = 0, int columnFirstIndex = 0)
        {
            // Zero rows or columns is allowed and gives an empty matrix; only negative counts are
            // rejected.
            if (rowsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(rowsCount));
            if (columnsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(columnsCount));
            // The null check runs before any allocation, so a null selector fails even when the
            // matrix would be empty and the selector would never be called.
            if (selector == null)
                throw new ArgumentNullException(nameof(selector));

            // All cells start at default(T) and are each overwritten once by the loops below.
            T[,] result = new T[rowsCount, columnsCount];

            // The selector is called once per cell in row-major order, (0,0), (0,1), ... then
            // (1,0), ... so a stateful selector sees cells in that sequence.
            for (int i = 0; i < rowsCount; i++)
            {
                for (int j = 0; j < columnsCount; j++)
                {
                    // The offsets shift only the arguments passed to the selector, not the storage
                    // position. With rowFirstIndex = 1 and columnFirstIndex = 2, cell [0,0] gets
                    // selector(1, 2) and cell [2,3] gets selector(3, 5).
                    result[i, j] = selector(i + rowFirstIndex, j + columnFirstIndex);
                }
            }

            return result;
        }

        #region Random matrices

        /// <summary>
        /// Generates random int matrix.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="low">Random values lowest boundary.</param>
        /// <param name="high">Random values highest boundary exclusive.</param>
        /// <returns>Random int matrix.</returns>
        public static int[,] CreateRandomIntMatrix(int rowsCount, int columnsCount, int low = BordersHelper.DefaultIntLow, int high = BordersHelper.DefaultIntHigh)
        {
            // Zero rows or columns gives an empty matrix, and no random numbers are drawn.
            if (rowsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(rowsCount));
            if (columnsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(columnsCount));
            // low == high passes this check. Random.Next(low, high) then returns low for every
            // cell, so the matrix is filled with one value.
            if (low > high)
                throw new ArgumentException(nameof(low));

            // Every cell is overwritten below, so the zero defaults never reach the caller.
            int[,] result = new int[rowsCount, columnsCount];

            for (int i = 0; i < rowsCount; i++)
            {
                for (int j = 0; j < columnsCount; j++)
                {
                    // The upper bound is exclusive. With the default high = int.MaxValue, values
                    // range from low to int.MaxValue - 1.
                    result[i, j] = RandomHelper.random.Next(low, high);
                }
            }

            return result;
        }

        /// <summary>
        /// Generates random float matrix.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="low">Random values lowest boundary.</param>
        /// <param name="high">Random values highest boundary exclusive.</param>
        /// <returns>Random float matrix.</returns>
        public static float[,] CreateRandomFloatMatrix(int rowsCount, int columnsCount, float low = BordersHelper.DefaultFloatLow, float high = BordersHelper.DefaultFloatHigh)
        {
            // Zero rows or columns gives an empty matrix, and no random numbers are drawn.
            if (rowsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(rowsCount));
            if (columnsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(columnsCount));
            // low == high passes this check, so callers may ask for a matrix bounded to a single
            // value.
            if (low > high)
                throw new ArgumentException(nameof(low));

            float[,] result = new float[rowsCount, columnsCount];

            for (int i = 0; i < rowsCount; i++)
            {
                for (int j = 0; j < columnsCount; j++)
                {
                    // This is the float overload of Next taken from the imported helpers. The
                    // range it draws from is decided there, not here.
                    result[i, j] = RandomHelper.random.Next(low, high);
                }
            }

            return result;
        }


        #endregion

        /// <summary>
        /// Create matrix filled with the value.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="value">The filling value.</param>
        /// <returns>Created filled matrix.</returns>
        public static T[,] CreateFilledMatrix<T>(int rowsCount, int columnsCount, T value)
        {
            // Zero rows or columns gives an empty matrix.
            if (rowsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(rowsCount));
            if (columnsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(columnsCount));

            // For a reference type T, every cell receives the same reference, so mutating one
            // element's object is visible through every cell.
            T[,] result = new T[rowsCount, columnsCount];

            for (int i = 0; i < rowsCount; i++)
            {
                for (int j = 0; j < columnsCount; j++)
                {
                    result[i, j] = value;
                }
            }

            return result;
        }


        #region Matrix reading

        /// <summary>
        /// Reads bool matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>Bool matrix.</returns>
        public static bool[,] ReadBoolMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // These checks run before any prompt is shown, so a bad size never leaves the console
            // half-way through input.
            if (rowsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(rowsCount));
            if (columnsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(columnsCount));

            // If a read throws part-way, this partly filled matrix is discarded, because the
            // exception leaves the method before the return.
            bool[,] matrix = new bool[rowsCount, columnsCount];

            // Only the prompt order changes with byRows. The format arguments stay (row, column)
            // in both branches. For a 2x2 matrix read by columns, the prompts are (0,0), (1,0),
            // (0,1), (1,1).
            if (byRows)
                for (int i = 0; i < rowsCount; i++)
                    for (int j = 0; j < columnsCount; j++)
                        matrix[i, j] = BaseTypesUtils.ReadBool(string.Format(promptFormat, i, j));
            else
                for (int j = 0; j < columnsCount; j++)
                    for (int i = 0; i < rowsCount; i++)
                        matrix[i, j] = BaseTypesUtils.ReadBool(string.Format(promptFormat, i, j));

            return matrix;
        }

        /// <summary>
        /// Reads byte matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>Byte matrix.</returns>
        public static byte[,] ReadByteMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Sizes are validated before the first prompt.
            if (rowsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(rowsCount));
            if (columnsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(columnsCount));

            byte[,] matrix = new byte[rowsCount, columnsCount];

            // byRows changes only the order of the prompts. Each value is still stored at [i, j],
            // and the prompt still shows row then column.
            if (byRows)
                for (int i = 0; i < rowsCount; i++)
                    for (int j = 0; j < columnsCount; j++)
                        matrix[i, j] = BaseTypesUtils.ReadByte(string.Format(promptFormat, i, j));
            else
                for (int j = 0; j < columnsCount; j++)
                    for (int i = 0; i < rowsCount; i++)
                        matrix[i, j] = BaseTypesUtils.ReadByte(string.Format(promptFormat, i, j));

            return matrix;
        }

        /// <summary>
        /// Reads sbyte matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>SByte matrix.</returns>
        public static sbyte[,] ReadSByteMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Sizes are validated before the first prompt.
            if (rowsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(rowsCount));
            if (columnsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(columnsCount));

            sbyte[,] matrix = new sbyte[rowsCount, columnsCount];

            // byRows changes only the order of the prompts, not where values are stored.
            if (byRows)
                for (int i = 0; i < rowsCount; i++)
                    for (int j = 0; j < columnsCount; j++)
                        matrix[i, j] = BaseTypesUtils.ReadSByte(string.Format(promptFormat, i, j));
            else
                for (int j = 0; j < columnsCount; j++)
                    for (int i = 0; i < rowsCount; i++)
                        matrix[i, j] = BaseTypesUtils.ReadSByte(string.Format(promptFormat, i, j));

            return matrix;
        }

        /// <summary>
        /// Reads char matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>Char matrix.</returns>
        public static char[,] ReadCharMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Sizes are validated before the first prompt.
            if (rowsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(rowsCount));
            if (columnsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(columnsCount));

            char[,] matrix = new char[rowsCount, columnsCount];

            // byRows changes only the order of the prompts. The format arguments stay (row,
            // column).
            if (byRows)
                for (int i = 0; i < rowsCount; i++)
                    for (int j = 0; j < columnsCount; j++)
                        matrix[i, j] = BaseTypesUtils.ReadChar(string.Format(promptFormat, i, j));
            else
                for (int j = 0; j < columnsCount; j++)
                    for (int i = 0; i < rowsCount; i++)
                        matrix[i, j] = BaseTypesUtils.ReadChar(string.Format(promptFormat, i, j));

            return matrix;
        }

        /// <summary>
        /// Reads decimal matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>Decimal matrix.</returns>
        public static decimal[,] ReadDecimalMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Sizes are validated before the first prompt.
            if (rowsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(rowsCount));
            if (columnsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(columnsCount));

            decimal[,] matrix = new decimal[rowsCount, columnsCount];

            // byRows changes only the order of the prompts, not where values are stored.
            if (byRows)
                for (int i = 0; i < rowsCount; i++)
                    for (int j = 0; j < columnsCount; j++)
                        matrix[i, j] = BaseTypesUtils.ReadDecimal(string.Format(promptFormat, i, j));
            else
                for (int j = 0; j < columnsCount; j++)
                    for (int i = 0; i < rowsCount; i++)
                        matrix[i, j] = BaseTypesUtils.ReadDecimal(string.Format(promptFormat, i, j));

            return matrix;
        }

        /// <summary>
        /// Reads double matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>Double matrix.</returns>
        public static double[,] ReadDoubleMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Sizes are validated before the first prompt.
            if (rowsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(rowsCount));
            if (columnsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(columnsCount));

            double[,] matrix = new double[rowsCount, columnsCount];

            // byRows changes only the order of the prompts. The format arguments stay (row,
            // column).
            if (byRows)
                for (int i = 0; i < rowsCount; i++)
                    for (int j = 0; j < columnsCount; j++)
                        matrix[i, j] = BaseTypesUtils.ReadDouble(string.Format(promptFormat, i, j));
            else
                for (int j = 0; j < columnsCount; j++)
                    for (int i = 0; i < rowsCount; i++)
                        matrix[i, j] = BaseTypesUtils.ReadDouble(string.Format(promptFormat, i, j));

            return matrix;
        }

        /// <summary>
        /// Reads float matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>Float matrix.</returns>
        public static float[,] ReadFloatMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Sizes are validated before the first prompt.
            if (rowsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(rowsCount));
            if (columnsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(columnsCount));

            float[,] matrix = new float[rowsCount, columnsCount];

            // byRows changes only the order of the prompts, not where values are stored.
            if (byRows)
                for (int i = 0; i < rowsCount; i++)
                    for (int j = 0; j < columnsCount; j++)
                        matrix[i, j] = BaseTypesUtils.ReadFloat(string.Format(promptFormat, i, j));
            else
                for (int j = 0; j < columnsCount; j++)
                    for (int i = 0; i < rowsCount; i++)
                        matrix[i, j] = BaseTypesUtils.ReadFloat(string.Format(promptFormat, i, j));

            return matrix;
        }

        /// <summary>
        /// Reads int matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>Int matrix.</returns>
        public static int[,] ReadIntMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Sizes are validated before the first prompt.
            if (rowsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(rowsCount));
            if (columnsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(columnsCount));

            int[,] matrix = new int[rowsCount, columnsCount];

            // byRows changes only the order of the prompts. The format arguments stay (row,
            // column).
            if (byRows)
                for (int i = 0; i < rowsCount; i++)
                    for (int j = 0; j < columnsCount; j++)
                        matrix[i, j] = BaseTypesUtils.ReadInt(string.Format(promptFormat, i, j));
            else
                for (int j = 0; j < columnsCount; j++)
                    for (int i = 0; i < rowsCount; i++)
                        matrix[i, j] = BaseTypesUtils.ReadInt(string.Format(promptFormat, i, j));

            return matrix;
        }

        /// <summary>
        /// Reads uint matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>UInt matrix.</returns>
        public static uint[,] ReadUIntMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Sizes are validated before the first prompt.
            if (rowsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(rowsCount));
            if (columnsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(columnsCount));

            uint[,] matrix = new uint[rowsCount, columnsCount];

            // byRows changes only the order of the prompts, not where values are stored.
            if (byRows)
                for (int i = 0; i < rowsCount; i++)
                    for (int j = 0; j < columnsCount; j++)
                        matrix[i, j] = BaseTypesUtils.ReadUInt(string.Format(promptFormat, i, j));
            else
                for (int j = 0; j < columnsCount; j++)
                    for (int i = 0; i < rowsCount; i++)
                        matrix[i, j] = BaseTypesUtils.ReadUInt(string.Format(promptFormat, i, j));

            return matrix;
        }

        /// <summary>
        /// Reads long matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>Long matrix.</returns>
        public static long[,] ReadLongMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Sizes are validated before the first prompt.
            if (rowsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(rowsCount));
            if (columnsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(columnsCount));

            long[,] matrix = new long[rowsCount, columnsCount];

            // byRows changes only the order of the prompts. The format arguments stay (row,
            // column).
            if (byRows)
                for (int i = 0; i < rowsCount; i++)
                    for (int j = 0; j < columnsCount; j++)
                        matrix[i, j] = BaseTypesUtils.ReadLong(string.Format(promptFormat, i, j));
            else
                for (int j = 0; j < columnsCount; j++)
                    for (int i = 0; i < rowsCount; i++)
                        matrix[i, j] = BaseTypesUtils.ReadLong(string.Format(promptFormat, i, j));

            return matrix;
        }

        /// <summary>
        /// Reads ulong matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>ULong matrix.</returns>
        public static ulong[,] ReadULongMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Sizes are validated before the first prompt.
            if (rowsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(rowsCount));
            if (columnsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(columnsCount));

            ulong[,] matrix = new ulong[rowsCount, columnsCount];

            // byRows changes only the order of the prompts, not where values are stored.
            if (byRows)
                for (int i = 0; i < rowsCount; i++)
                    for (int j = 0; j < columnsCount; j++)
                        matrix[i, j] = BaseTypesUtils.ReadULong(string.Format(promptFormat, i, j));
            else
                for (int j = 0; j < columnsCount; j++)
                    for (int i = 0; i < rowsCount; i++)
                        matrix[i, j] = BaseTypesUtils.ReadULong(string.Format(promptFormat, i, j));

            return matrix;
        }

        /// <summary>
        /// Reads short matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>Short matrix.</returns>
        public static short[,] ReadShortMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Sizes are validated before the first prompt.
            if (rowsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(rowsCount));
            if (columnsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(columnsCount));

            short[,] matrix = new short[rowsCount, columnsCount];

            // byRows changes only the order of the prompts. The format arguments stay (row,
            // column).
            if (byRows)
                for (int i = 0; i < rowsCount; i++)
                    for (int j = 0; j < columnsCount; j++)
                        matrix[i, j] = BaseTypesUtils.ReadShort(string.Format(promptFormat, i, j));
            else
                for (int j = 0; j < columnsCount; j++)
                    for (int i = 0; i < rowsCount; i++)
                        matrix[i, j] = BaseTypesUtils.ReadShort(string.Format(promptFormat, i, j));

            return matrix;
        }

        /// <summary>
        /// Reads ushort matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>UShort matrix.</returns>
        public static ushort[,] ReadUShortMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Sizes are validated before the first prompt.
            if (rowsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(rowsCount));
            if (columnsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(columnsCount));

            ushort[,] matrix = new ushort[rowsCount, columnsCount];

            // byRows changes only the order of the prompts, not where values are stored.
            if (byRows)
                for (int i = 0; i < rowsCount; i++)
                    for (int j = 0; j < columnsCount; j++)
                        matrix[i, j] = BaseTypesUtils.ReadUShort(string.Format(promptFormat, i, j));
            else
                for (int j = 0; j < columnsCount; j++)
                    for (int i = 0; i < rowsCount; i++)
                        matrix[i, j] = BaseTypesUtils.ReadUShort(string.Format(promptFormat, i, j));

            return matrix;
        }

        /// <summary>
        /// Reads string matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>String matrix.</returns>
        public static string[,] ReadStringMatrix(int rowsCount, int columnsCount, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Sizes are validated before the first prompt.
            if (rowsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(rowsCount));
            if (columnsCount < 0)
                throw new ArgumentOutOfRangeException(nameof(columnsCount));

            string[,] matrix = new string[rowsCount, columnsCount];

            // byRows changes only the order of the prompts. The format arguments stay (row,
            // column).
            if (byRows)
                for (int i = 0; i < rowsCount; i++)
                    for (int j = 0; j < columnsCount; j++)
                        matrix[i, j] = BaseTypesUtils.ReadString(string.Format(promptFormat, i, j));
            else
                for (int j = 0; j < columnsCount; j++)
                    for (int i = 0; i < rowsCount; i++)
                        matrix[i, j] = BaseTypesUtils.ReadString(string.Format(promptFormat, i, j));

            return matrix;
        }


        /// <summary>
        /// Reads bool matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="handler">Exception handler to use.</param>
        /// <param name="byRows">The matrix by rows or by columns.</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <returns>Bool matrix.</returns>
        public static bool[,] ReadBoolMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // This allocation sits outside the try block. A negative size throws here, from array
            // creation, before the handler is ever consulted, so that exception always reaches the
            // caller. It is not the ArgumentOutOfRangeException that the inner overload would
            // raise.
            bool[,] matrix = new bool[rowsCount, columnsCount];

            try
            {
                // On success, the freshly read matrix replaces the fallback allocated above.
                matrix = ReadBoolMatrix(rowsCount, columnsCount, byRows, promptFormat);
            }
            catch (Exception ex)
            {
                // With no handler, the original exception is rethrown unchanged, so this overload
                // then behaves like the one without a handler.
                if (handler == null)
                    throw;

                // Once the handler returns, the method returns the fallback matrix of default
                // values. Entries read before the failure are not kept, because the inner method's
                // partial matrix is lost with the exception.
                handler.Invoke(ex);
            }

            return matrix;
        }

        /// <summary>
        /// Reads byte matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="handler">Exception handler to use.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>Byte matrix.</returns>
        public static byte[,] ReadByteMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Allocated outside the try block, so a negative size throws here and bypasses the
            // handler. The matrix is also the all-zero fallback returned when a read fails and the
            // handler handles it.
            byte[,] matrix = new byte[rowsCount, columnsCount];

            try
            {
                matrix = ReadByteMatrix(rowsCount, columnsCount, byRows, promptFormat);
            }
            catch (Exception ex)
            {
                // With no handler, the exception is rethrown with its original stack.
                if (handler == null)
                    throw;

                // After the handler runs, the all-zero fallback is returned, not the values
                // entered so far.
                handler.Invoke(ex);
            }

            return matrix;
        }

        /// <summary>
        /// Reads sbyte matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="handler">Exception handler to use.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>SByte matrix.</returns>
        public static sbyte[,] ReadSByteMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Allocated outside the try block, so a negative size throws here and bypasses the
            // handler. It also serves as the all-zero fallback result.
            sbyte[,] matrix = new sbyte[rowsCount, columnsCount];

            try
            {
                matrix = ReadSByteMatrix(rowsCount, columnsCount, byRows, promptFormat);
            }
            catch (Exception ex)
            {
                // With no handler, the exception is rethrown with its original stack.
                if (handler == null)
                    throw;

                // After the handler runs, the all-zero fallback is returned, not the values
                // entered so far.
                handler.Invoke(ex);
            }

            return matrix;
        }

        /// <summary>
        /// Reads decimal matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="handler">Exception handler to use.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>Decimal matrix.</returns>
        public static decimal[,] ReadDecimalMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Allocated outside the try block, so a negative size throws here and bypasses the
            // handler. It also serves as the all-zero fallback result.
            decimal[,] matrix = new decimal[rowsCount, columnsCount];

            try
            {
                matrix = ReadDecimalMatrix(rowsCount, columnsCount, byRows, promptFormat);
            }
            catch (Exception ex)
            {
                // With no handler, the exception is rethrown with its original stack.
                if (handler == null)
                    throw;

                // After the handler runs, the all-zero fallback is returned, not the values
                // entered so far.
                handler.Invoke(ex);
            }

            return matrix;
        }

        /// <summary>
        /// Reads double matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="handler">Exception handler to use.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>Double matrix.</returns>
        public static double[,] ReadDoubleMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Allocated outside the try block, so a negative size throws here and bypasses the
            // handler. It also serves as the all-zero fallback result.
            double[,] matrix = new double[rowsCount, columnsCount];

            try
            {
                matrix = ReadDoubleMatrix(rowsCount, columnsCount, byRows, promptFormat);
            }
            catch (Exception ex)
            {
                // With no handler, the exception is rethrown with its original stack.
                if (handler == null)
                    throw;

                // After the handler runs, the all-zero fallback is returned, not the values
                // entered so far.
                handler.Invoke(ex);
            }

            return matrix;
        }

        /// <summary>
        /// Reads float matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="handler">Exception handler to use.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>Float matrix.</returns>
        public static float[,] ReadFloatMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Allocated outside the try block, so a negative size throws here and bypasses the
            // handler. It also serves as the all-zero fallback result.
            float[,] matrix = new float[rowsCount, columnsCount];

            try
            {
                matrix = ReadFloatMatrix(rowsCount, columnsCount, byRows, promptFormat);
            }
            catch (Exception ex)
            {
                // With no handler, the exception is rethrown with its original stack.
                if (handler == null)
                    throw;

                // After the handler runs, the all-zero fallback is returned, not the values
                // entered so far.
                handler.Invoke(ex);
            }

            return matrix;
        }

        /// <summary>
        /// Reads int matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="handler">Exception handler to use.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>Int matrix.</returns>
        public static int[,] ReadIntMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Allocated outside the try block, so a negative size throws here and bypasses the
            // handler. It also serves as the all-zero fallback result.
            int[,] matrix = new int[rowsCount, columnsCount];

            try
            {
                matrix = ReadIntMatrix(rowsCount, columnsCount, byRows, promptFormat);
            }
            catch (Exception ex)
            {
                // With no handler, the exception is rethrown with its original stack.
                if (handler == null)
                    throw;

                // After the handler runs, the all-zero fallback is returned, not the values
                // entered so far.
                handler.Invoke(ex);
            }

            return matrix;
        }

        /// <summary>
        /// Reads uint matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="handler">Exception handler to use.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>Uint matrix.</returns>
        public static uint[,] ReadUIntMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Allocated outside the try block, so a negative size throws here and bypasses the
            // handler. It also serves as the all-zero fallback result.
            uint[,] matrix = new uint[rowsCount, columnsCount];

            try
            {
                matrix = ReadUIntMatrix(rowsCount, columnsCount, byRows, promptFormat);
            }
            catch (Exception ex)
            {
                // With no handler, the exception is rethrown with its original stack.
                if (handler == null)
                    throw;

                // After the handler runs, the all-zero fallback is returned, not the values
                // entered so far.
                handler.Invoke(ex);
            }

            return matrix;
        }

        /// <summary>
        /// Reads long matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="handler">Exception handler to use.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>Long matrix.</returns>
        public static long[,] ReadLongMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Allocated outside the try block, so a negative size throws here and bypasses the
            // handler. It also serves as the all-zero fallback result.
            long[,] matrix = new long[rowsCount, columnsCount];

            try
            {
                matrix = ReadLongMatrix(rowsCount, columnsCount, byRows, promptFormat);
            }
            catch (Exception ex)
            {
                // With no handler, the exception is rethrown with its original stack.
                if (handler == null)
                    throw;

                // After the handler runs, the all-zero fallback is returned, not the values
                // entered so far.
                handler.Invoke(ex);
            }

            return matrix;
        }

        /// <summary>
        /// Reads ulong matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="handler">Exception handler to use.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>ULong matrix.</returns>
        public static ulong[,] ReadULongMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Allocated outside the try block, so a negative size throws here and bypasses the
            // handler. It also serves as the all-zero fallback result.
            ulong[,] matrix = new ulong[rowsCount, columnsCount];

            try
            {
                matrix = ReadULongMatrix(rowsCount, columnsCount, byRows, promptFormat);
            }
            catch (Exception ex)
            {
                // With no handler, the exception is rethrown with its original stack.
                if (handler == null)
                    throw;

                // After the handler runs, the all-zero fallback is returned, not the values
                // entered so far.
                handler.Invoke(ex);
            }

            return matrix;
        }

        /// <summary>
        /// Reads short matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="handler">Exception handler to use.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>Short matrix.</returns>
        public static short[,] ReadShortMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Allocated outside the try block, so a negative size throws here and bypasses the
            // handler. It also serves as the all-zero fallback result.
            short[,] matrix = new short[rowsCount, columnsCount];

            try
            {
                matrix = ReadShortMatrix(rowsCount, columnsCount, byRows, promptFormat);
            }
            catch (Exception ex)
            {
                // With no handler, the exception is rethrown with its original stack.
                if (handler == null)
                    throw;

                // After the handler runs, the all-zero fallback is returned, not the values
                // entered so far.
                handler.Invoke(ex);
            }

            return matrix;
        }

        /// <summary>
        /// Reads ushort matrix from the console input.
        /// </summary>
        /// <param name="rowsCount">Rows count.</param>
        /// <param name="columnsCount">Columns count.</param>
        /// <param name="handler">Exception handler to use.</param>
        /// <param name="byRows">The matrix by rows or by columns</param>
        /// <param name="promptFormat">Prompt for each matrix item. Use format arguments: 0 - row, 1 - column.</param>
        /// <returns>UShort matrix.</returns>
        public static ushort[,] ReadUShortMatrix(int rowsCount, int columnsCount, ExceptionHandler handler, bool byRows = true, string promptFormat = FormatStringsHelper.WithTwoIndices)
        {
            // Allocated outside the try block, so a negative size throws here and bypasses the
            // handler. It also serves as the all-zero fallback result.
            ushort[,] matrix = new ushort[rowsCount, columnsCount];

            try
            {
                matrix = ReadUShortMatrix(rowsCount, columnsCount, byRows, promptFormat);
            }
            catch (Exception ex)
            {
                // With no handler, the exception is rethrown with its original stack.
                if (handler == null)
                    throw;

                // After the handler runs, the all-zero fallback is returned, not the values
                // entered so far.
                handler.Invoke(ex);
            }

            return matrix;
        }
        #endregion
    }
}
