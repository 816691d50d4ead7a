/*
 * Non-generic stack whose push and pop return an IImmutableStack, so callers keep the result; Peek
 * returns the item.
 */
using System.Collections;

namespace NETMouse.DataStructures.Immutable
{
    [System.Obsolete("Use NETMouse.DataStructures.Generic.Immutable.IImmutableStack<T> instead.", false)]
    public interface IImmutableStack : ICollection
    {
        IImmutableStack Push(object item);

        IImmutableStack Pop();

        object Peek();
    }
}
