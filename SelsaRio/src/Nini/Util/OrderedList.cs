/*
 * Keeps key/value pairs in insertion order while allowing lookup by key. A Hashtable answers key
 * lookups and an ArrayList of DictionaryEntry records order, and every changing member updates
 * both so that they hold the same pairs.
 */
using System;
using System.Collections;

namespace Nini.Util
{
    public class OrderedList : IDictionary, ICollection, IEnumerable
    {
        private Hashtable table = new Hashtable();
        private ArrayList list = new ArrayList();

        public OrderedList()
        {
        }

        public int Count
        {
            get { return list.Count; }
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        /// <summary>
        /// Setting by position keeps the entry's key and writes the new value into both stores.
        /// Reading an index outside the list throws from ArrayList.
        /// </summary>
        public object this[int index]
        {
            get { return ((DictionaryEntry)list[index]).Value; }
            set
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException("index");
                }

                object key = ((DictionaryEntry)list[index]).Key;
                list[index] = new DictionaryEntry(key, value);
                table[key] = value;
            }
        }

        public object this[object key]
        {
            get { return table[key]; }
            // An existing key keeps its position and only its value changes; a new key is appended
            // at the end.
            set
            {
                if (table.Contains(key))
                {
                    table[key] = value;
                    list[IndexOf(key)] = new DictionaryEntry(key, value);
                    return;
                }

                Add(key, value);
            }
        }

        /// <summary>
        /// Keys and Values return new lists in insertion order, so later changes to the collection
        /// don't show in them.
        /// </summary>
        public ICollection Keys
        {
            get
            {
                ArrayList keys = new ArrayList();
                for (int i = 0; i < list.Count; i++)
                {
                    keys.Add(((DictionaryEntry)list[i]).Key);
                }
                return keys;
            }
        }

        public ICollection Values
        {
            get
            {
                ArrayList values = new ArrayList();
                for (int i = 0; i < list.Count; i++)
                {
                    values.Add(((DictionaryEntry)list[i]).Value);
                }
                return values;
            }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        /// <summary>
        /// Hashtable.Add throws on a duplicate or null key before the list is touched, so a failed
        /// Add leaves both stores unchanged.
        /// </summary>
        public void Add(object key, object value)
        {
            table.Add(key, value);
            list.Add(new DictionaryEntry(key, value));
        }

        public void Clear()
        {
            table.Clear();
            list.Clear();
        }

        public bool Contains(object key)
        {
            return table.Contains(key);
        }

        /// <summary>
        /// Copies from the hashtable, so entries come out in hash order rather than insertion
        /// order.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            table.CopyTo(array, index);
        }

        public void CopyTo(DictionaryEntry[] array, int index)
        {
            table.CopyTo(array, index);
        }

        public void Insert(int index, object key, object value)
        {
            if (index > Count)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            table.Add(key, value);
            list.Insert(index, new DictionaryEntry(key, value));
        }

        /// <summary>
        /// For a key that is not present, IndexOf returns -1 and RemoveAt(-1) then throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void Remove(object key)
        {
            table.Remove(key);
            list.RemoveAt(IndexOf(key));
        }

        public void RemoveAt(int index)
        {
            if (index >= Count)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            table.Remove(((DictionaryEntry)list[index]).Key);
            list.RemoveAt(index);
        }

        public IEnumerator GetEnumerator()
        {
            return new OrderedListEnumerator(list);
        }

        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            return new OrderedListEnumerator(list);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new OrderedListEnumerator(list);
        }

        /// <summary>
        /// A linear search comparing keys with Equals, so finding a key's position costs O(n),
        /// while key lookups through the table do not.
        /// </summary>
        private int IndexOf(object key)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (((DictionaryEntry)list[i]).Key.Equals(key))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
