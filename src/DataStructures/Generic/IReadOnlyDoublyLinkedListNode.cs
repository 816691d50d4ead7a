/*
 * Read-only view of a doubly linked node; covariance lets a node of derived elements pass as one
 * of base elements.
 */
namespace NETMouse.DataStructures.Generic
{
    public interface IReadOnlyDoublyLinkedListNode<out T>
    {
        T Value { get; }
        IReadOnlyDoublyLinkedListNode<T> Next { get; }
        IReadOnlyDoublyLinkedListNode<T> Previous { get; }
    }
}
