/*
 * Keeps IniSections in one OrderedList keyed by section name. Each section can therefore be
 * fetched either by its position in insertion order or by name. Add refuses duplicates and files
 * each section under its Name, and removal works by that same name. The ICollection members pass
 * straight through to the list, which is the collection's only state.
 */
namespace Nini.Ini
{

	using System;
	using System.Collections;
	using Nini.Util;

	/// <summary>
	/// A collection of IniSections that are indexed by 
	/// name or by number.
	/// </summary>
	/// <remarks>
	/// Check the HasSections() method in the IniFileSource to check if this collection is populated.
	/// </remarks>
	public class IniSectionCollection : ICollection 
	{
		/// <summary>
		/// Allows access to DocumentSection in this collection by 
		/// order added.
		/// </summary>
		/// <param name="index">Index</param>
		/// <returns>Section</returns>
		public IniSection this[int index] 
		{
			get 
			{ 
				// Positions follow the order sections were added; the cast relies on Add being the
				// only way values enter the list.
				return (IniSection)list[index]; 
			}
		}

		/// <summary>
		/// Allows access to DocumentSection in this collection by 
		/// name.
		/// </summary>
		/// <param name="configName">Name</param>
		/// <returns>Section or null if no section</returns>
		public IniSection this[string configName] 
		{     
			get 
			{
				// Looks up by the key Add stored, which is section.Name.
				return (IniSection)list[configName];
			}
		}
		
		/// <summary>
		/// Returns the number of sections in this collection.
		/// </summary>
		/// <value>Count</value>
		public int Count 
		{
			get
			{
				return list.Count;
			}
		}

		/// <summary>
		/// Root object for synchronization
		/// </summary>
		/// <value>SyncRoot</value>
		public object SyncRoot 
		{
			get
			{
				return list.SyncRoot;
			}
		}

		/// <summary>
		/// True is list is thread safe, which it is not
		/// </summary>
		/// <value>IsSynchronized</value>
		public bool IsSynchronized 
		{
			get
			{
				// Reports whatever the backing list reports; this class adds no locking of its
				// own.
				return list.IsSynchronized;
			}
		}

		/// <summary>
		/// Adds an IniSection to the collection.
		/// </summary>
		/// <param name="section">IniSection</param>
		public void Add(IniSection section) 
		{
			// A repeated section is refused with ArgumentException before anything is stored.
			if (list.Contains(section))
			{
				throw new ArgumentException("IniSection already exists");
			}
			
			// The key is taken from section.Name at the time of adding, and the section is found
			// later under that name.
			list.Add(section.Name, section);
		}

		/// <summary>
		/// Removes a IniSection in the collection.
		/// </summary>
		/// <param name="config">Name</param>
		public void Remove(string config) 
		{
			// Removes by the same name key that Add used.
			list.Remove(config);
		}

		/// <summary>
		/// Copies a range of elements from the collection to specified array.
		/// </summary>
		/// <param name="array">Target array</param>
		/// <param name="index">Start index</param>
		public void CopyTo(Array array, int index) 
		{
			list.CopyTo(array, index);
		}

		/// <summary>
		/// Copies a range of elements from the collection to specified array.
		/// </summary>
		/// <param name="array">Target array</param>
		/// <param name="index">Start index</param>
		public void CopyTo(IniSection[] array, int index) 
		{
			for (int i = 0; i < list.Count; i++)
			{
				array[index + i] = (IniSection)list[i];
			}
		}
		
		/// <summary>
		/// Gets enumerator for DocumentSections
		/// </summary>
		/// <returns>Enumerator</returns>
		public IEnumerator GetEnumerator() 
		{
			return list.GetEnumerator();
		}
		
		/// <summary>
		/// Single store shared by every member; both indexers read from it.
		/// </summary>
		OrderedList list = new OrderedList();

	}
}
