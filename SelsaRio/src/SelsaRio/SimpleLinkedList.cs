/*
 * A first-in, first-out queue of SimpleLinkedListNode links that any thread may add to and take
 * from. m_listHasItems stays set while the list holds items, so a worker can wait on it.
 */
using System.Threading;

namespace SelsaRio
{
    internal class SimpleLinkedList<T> where T : class
    {
        private SimpleLinkedListNode<T> _head;
        private SimpleLinkedListNode<T> _tail;
        private object _lock = new object();

        /// <summary>
        /// Set by add, reset by getNext when it takes the last item and by clear.
        /// </summary>
        public ManualResetEvent m_listHasItems = new ManualResetEvent(false);

        public void add(T data)
        {
            SimpleLinkedListNode<T> node = new SimpleLinkedListNode<T>();
            node.data = data;
            lock (_lock)
            {
                if (_tail == null)
                    _head = node;
                else
                    _tail.next = node;
                _tail = node;
                m_listHasItems.Set();
            }
        }

        /// <summary>
        /// Removes and returns the oldest item, or null when the list is empty.
        /// </summary>
        public T getNext()
        {
            lock (_lock)
            {
                if (_head == null)
                    return null;
                T data = _head.data;
                _head = _head.next;
                if (_head == null)
                {
                    _tail = null;
                    m_listHasItems.Reset();
                }
                return data;
            }
        }

        public void clear()
        {
            lock (_lock)
            {
                _head = null;
                _tail = null;
                m_listHasItems.Reset();
            }
        }
    }
}
