/*
 * Walks an ArrayList of DictionaryEntry values in list order and exposes each one as a dictionary
 * entry. The position starts at -1, before the first element, so MoveNext must be called before
 * Current is read. Reading outside the valid range throws InvalidOperationException. The list is
 * held by reference, not copied.
 */
using System;
using System.Collections;

namespace Nini.Util
{
	/// <summary>
	/// OrderedListEnumerator class.
	/// </summary>
	
	public class OrderedListEnumerator : IDictionaryEnumerator
	{
		private ArrayList list;
		/// <summary>
		/// -1 means before the first element, and any value of Count or more means past the end.
		/// </summary>
		private int index = -1;

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>

		internal OrderedListEnumerator(ArrayList arrayList)
		{
			list = arrayList;
		}

		object IEnumerator.Current
		{
			get {
				if (index < 0 || index >= list.Count) {
					throw new InvalidOperationException();
				}

				return list[index];
			}
		}

		/// <summary>
		/// Gets the current element in the collection.
		/// </summary>
		
		public DictionaryEntry Current
		{
			get {
				if (index < 0 || index >= list.Count) {
					throw new InvalidOperationException();
				}

				// The cast throws InvalidCastException if an element is not a DictionaryEntry.
				return (DictionaryEntry)list[index];
			}
		}

		/// <summary>
		/// Gets both the key and the value of the current dictionary
		/// entry.
		/// </summary>
		
		public DictionaryEntry Entry
		{
			get { return Current; }
		}

		/// <summary>
		/// Gets the key of the current dictionary entry.
		/// </summary>
		
		public object Key
		{
			get { return Entry.Key; }
		}

		/// <summary>
		/// Gets the value of the current dictionary entry.
		/// </summary>
		
		public object Value
		{
			get { return Entry.Value; }
		}

		/// <summary>
		/// Advances the enumerator to the next element of the collection.
		/// </summary>

		public bool MoveNext()
		{
			// The index keeps growing when MoveNext is called past the end; for example, with 2
			// items and 3 calls it is 2, so Current still throws.
			index++;

			if (index >= list.Count) {
				return false;
			}

			return true;
		}
		  
		/// <summary>
		/// Sets the enumerator to its initial position, which is before
		/// the first element in the collection.
		/// </summary>

		public void Reset()
		{
			index = -1;
		}
	}
}
