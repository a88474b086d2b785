/*
 * Carries the name and value of a configuration key that is being set or removed to the handlers
 * of the key event. Both are fixed at construction and exposed read-only, and either may be null.
 */
using System;

namespace Nini.Config
{
	/// <summary>
	/// Provides data to the ConfigKeyEvent.
	/// </summary>

	public class ConfigKeyEventArgs : EventArgs
	{
		private string keyName;
		private string keyValue;
		
		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>

		public ConfigKeyEventArgs(string keyName, string keyValue)
		{
			this.keyName = keyName;
			this.keyValue = keyValue;
		}
		
		/// <summary>
		/// Gets the name of the key being set or removed.
		/// </summary>
		
		public string KeyName
		{ 
			get { return keyName; }
		}

		/// <summary>
		/// Gets the value of the key being set or removed, null if the
		/// value is not specified.
		/// </summary>
		
		public string KeyValue
		{ 
			get { return keyValue; }
		}
	}
}
