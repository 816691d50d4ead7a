/*
 * Lets implementers be split into two values with C# deconstruction syntax.
 */
namespace NETMouse
{
    public interface IDeconstructible<T, T1>
    {
        void Deconstruct(out T first, out T1 second);
    }
}
