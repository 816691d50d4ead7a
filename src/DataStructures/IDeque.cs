/*
 * Non-generic double-ended contract over object items: push, pop and peek at either end, on top of
 * ICollection's count and copy.
 */
using System.Collections;

namespace NETMouse.DataStructures
{
    /// <summary>
    /// The false flag makes each use raise a warning, not an error.
    /// </summary>
    [System.Obsolete("Use NETMouse.DataStructures.Generic.IDeque<T> instead.", false)]
    public interface IDeque : ICollection
    {
        void PushBack(object item);

        void PushFront(object item);

        object PopBack();

        object PopFront();

        object PeekBack();

        object PeekFront();
    }
}
