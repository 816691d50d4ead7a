/*
 * Three-argument boolean test; contravariant parameters let a broader-typed predicate stand in.
 */
namespace NETMouse
{
    public delegate bool Predicate<in T, in T1, in T2>(T item1, T1 item2, T2 item3);
}
