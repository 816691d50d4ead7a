/*
 * Describes a node holding a settable value with read-only links to both neighbours.
 */
namespace NETMouse.DataStructures.Generic
{
    public interface IDoublyLinkedListNode<T>
    {
        T Value { get; set; }
        IDoublyLinkedListNode<T> Next { get; }
        IDoublyLinkedListNode<T> Previous { get; }
    }
}
