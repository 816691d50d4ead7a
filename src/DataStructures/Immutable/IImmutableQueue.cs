/*
 * Non-generic queue whose enqueue and dequeue return an IImmutableQueue, so callers keep the
 * result; Peek returns the item.
 */
using System.Collections;

namespace NETMouse.DataStructures.Immutable
{
    [System.Obsolete("Use NETMouse.DataStructures.Generic.Immutable.IImmutableQueue<T> instead.", false)]
    public interface IImmutableQueue : ICollection
    {
        IImmutableQueue Enqueue(object item);

        IImmutableQueue Dequeue();

        object Peek();
    }
}
