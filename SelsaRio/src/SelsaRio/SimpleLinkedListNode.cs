/*
 * A singly linked node holding one value and a reference to the next node. next starts null, so a
 * new node ends its chain until a caller links it, and both properties are set without checks.
 */
namespace SelsaRio
{
    // Minimal, can't use .net ones cos they don't support linking, only cyclic lists, which create addressing problems later
    internal class SimpleLinkedListNode<T>
    {
        private T _data;
        private SimpleLinkedListNode<T> _next;

        public SimpleLinkedListNode()
        {
            _next = null;
        }

        public T data
        {
            get { return _data; }
            set { _data = value; }
        }
        public SimpleLinkedListNode<T> next
        {
            get { return _next; }
            set { _next = value; }
        }
    }
}
