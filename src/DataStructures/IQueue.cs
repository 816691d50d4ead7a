/*
 * Non-generic queue contract over object items: enqueue, dequeue and peek, layered on ICollection.
 */
using System.Collections;

namespace NETMouse.DataStructures
{
    [System.Obsolete("Use NETMouse.DataStructures.Generic.IQueue<T> instead.", false)]
    public interface IQueue : ICollection
    {
        void Enqueue(object item);

        object Dequeue();

        object Peek();
    }
}
