/*
 * Caches one empty array and one empty 0-by-0 matrix for each element type T.
 */
namespace NETMouse.Helpers
{
    // https://habrahabr.ru/post/345148/#T0001
    internal static class EmptyArrayHelper<T>
    {
        internal static readonly T[] empty = new T[0];
    }

    internal static class EmptyMatrixHelper<T>
    {
        internal static readonly T[,] empty = new T[0, 0];
    }
}
