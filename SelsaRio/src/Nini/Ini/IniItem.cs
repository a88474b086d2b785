/*
 * Holds one INI file entry with its type, name, value and comment, all given at construction; only
 * the name cannot be changed afterwards.
 */
namespace Nini.Ini
{
	using System;

	/// <summary>
	/// This class represents a single entry within an INI file. A
	/// INI item is a commented key-value pair, or a comment.
	/// </summary>
	public class IniItem
	{
		/// <summary>
		/// These initial values are always replaced, because the constructor, the only way to
		/// create an item, assigns every field.
		/// </summary>
		private IniType iniType = IniType.Empty;
		private string iniName = "";
		private string iniValue = "";
		private string iniComment;

        /// <summary>
        /// Being protected internal, items can only be created inside this assembly or by derived
        /// classes.
        /// </summary>
        protected internal IniItem(string name, string value, IniType type, string comment)
        {
            iniName = name;
            iniValue = value;
            iniType = type;
            iniComment = comment;
        }

		/// <summary>
		/// Gets or sets the type of this INI item. Used for categorizing the type
		/// of information in the item.
		/// </summary>
		public IniType Type
		{
			get { return iniType; }
			set { iniType = value; }
		}

		/// <summary>
		/// Gets or sets the value portion of the INI key-value pair.
		/// </summary>
		public string Value
		{
			get { return iniValue; }
			set { iniValue = value; }
		}

		/// <summary>
		/// Gets the name portion of the INI key-value pair.
		/// </summary>
		public string Name
		{
			get { return iniName; }
		}

		/// <summary>
		/// Gets or sets the comment portion of the INI key-value pair.
		/// </summary>
		public string Comment
		{
			get { return iniComment; }
			set { iniComment = value; }
		}
	}
}
