/*
 * A section of an ini source whose Get, Set and Remove first map the given key onto the spelling
 * already stored when the source ignores case. This makes a lookup, update or removal reach the
 * existing entry instead of missing it or adding a second key that differs only in case.
 */
namespace Nini.Config {
	using System;

	/// <summary>
	///    An implementation of the <see cref="IConfig"/> interface which
	///    is specific to the Ini file.
	/// </summary>
	/// <remarks>
	///    The IConfig interface returned by <see cref="IConfigSource"/>
	///    if that instance is an IniConfigSource.
	/// </remarks>
	public class IniConfig : ConfigBase {
		private IniConfigSource	parent;

		public IniConfig (string name, IConfigSource source) : base (name, source)
		{
			// The cast throws if the source is not an IniConfigSource.
			parent = (IniConfigSource) source;
		}

		//
		// Set/Get/Remove routines need to watch for case insensitive key names
		// and get the correct key name
		//
		public override string Get (string key)
		{
			// CaseSensitive is read on every call, so later changes on the source take effect
			// straight away.
			if (!parent.CaseSensitive)
				key = CaseInsensitiveKeyName (key);
			return base.Get (key);
		}

		public override void Set (string key, object value)
		{
			if (!parent.CaseSensitive)
				key = CaseInsensitiveKeyName (key);
			base.Set (key, value);
		}

		public override void Remove (string key)
		{
			if (!parent.CaseSensitive)
				key = CaseInsensitiveKeyName (key);
			base.Remove (key);
		}

		private string CaseInsensitiveKeyName (string key)
		{
			string	realKey = null;
			// Linear scan on lower-case forms, where the first match wins: "PORT" finds a stored
			// "Port". With no match the key comes back unchanged, so Set adds it as spelled.
			string	cmp = key.ToLower ();

			foreach (string k in keys.Keys) {
				if (k.ToLower () == cmp) {
					realKey = k;
					break;
				}
			}
			if (realKey != null)
				return realKey;

			return key;
		}
	}
}
