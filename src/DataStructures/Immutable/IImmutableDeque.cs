/*
 * Non-generic deque whose push and pop return an IImmutableDeque instead of void, so callers keep
 * the returned instance; peeks return the item itself.
 */
using System.Collections;

namespace NETMouse.DataStructures.Immutable
{
    [System.Obsolete("Use NETMouse.DataStructures.Generic.Immutable.IImmutableDeque<T> instead.", false)]
    public interface IImmutableDeque : ICollection
    {
        IImmutableDeque PushBack(object item);

        IImmutableDeque PushFront(object item);

        IImmutableDeque PopBack();

        IImmutableDeque PopFront();

        object PeekBack();

        object PeekFront();
    }
}
