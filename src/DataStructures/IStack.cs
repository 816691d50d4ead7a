/*
 * Non-generic stack contract over object items: push, pop and peek, layered on ICollection.
 */
using System.Collections;

namespace NETMouse.DataStructures
{
    [System.Obsolete("Use NETMouse.DataStructures.Generic.IStack<T> instead.", false)]
    public interface IStack : ICollection
    {
        void Push(object item);

        object Pop();

        object Peek();
    }
}
