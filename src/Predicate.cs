/*
 * Two-argument boolean test; contravariant parameters let a broader-typed predicate stand in.
 */
namespace NETMouse
{
    public delegate bool Predicate<in T, in T1>(T item1, T1 item2);
}
