/*
 * Lets implementers be split into seven values with C# deconstruction syntax.
 */
namespace NETMouse
{
    public interface IDeconstructible<T, T1, T2, T3, T4, T5, T6>
    {
        void Deconstruct(out T first, out T1 second, out T2 third, out T3 fourth, out T4 fifth, out T5 sixth, out T6 seventh);
    }
}
