/*
 * Describes a singly linked node whose value can be replaced but whose link cannot.
 */
namespace NETMouse.DataStructures.Generic
{
    public interface ILinkedListNode<T>
    {
        T Value { get; set; }
        ILinkedListNode<T> Next { get; }
    }
}
