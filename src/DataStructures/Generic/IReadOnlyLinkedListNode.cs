/*
 * Read-only singly linked node view, covariant in T so derived element types convert upward.
 */
namespace NETMouse.DataStructures.Generic
{
    public interface IReadOnlyLinkedListNode<out T>
    {
        T Value { get; }
        IReadOnlyLinkedListNode<T> Next { get; }
    }
}
