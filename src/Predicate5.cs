/*
 * Seven-argument boolean test; contravariant parameters let a broader-typed predicate stand in.
 */
namespace NETMouse
{
    public delegate bool Predicate<in T, in T1, in T2, in T3, in T4, in T5, in T6>(T item1, T1 item2, T2 item3, T3 item4, T4 item5, T5 item6, T6 item7);
}
