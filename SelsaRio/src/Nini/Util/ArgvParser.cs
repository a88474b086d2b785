/*
 * Turns command-line arguments into a name-to-value lookup with case-insensitive names. The string
 * constructor splits on whitespace, keeps quoted runs together and drops the first token. Extract
 * then reads /name, -name or --name arguments, each with an optional : or = value.
 */
using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace Nini.Util 
{
	public class ArgvParser 
	{
		#region Private Members
		private StringDictionary parameters;
		#endregion Private Members
		
		#region Constructor
		public ArgvParser(string args)
		{
			// Split on spaces unless between double quotes
			Regex reGroup = new Regex("([\"'][^\"]+[\"'])\\s*|([^\\s]+)\\s*", RegexOptions.Compiled);
			MatchCollection results = reGroup.Matches(args);
			
			// "app.exe -x 1" matches app.exe, -x and 1, so argv becomes -x and 1.
			string[] argv = new string[results.Count - 1];
			
			for(int i = 1; i < results.Count; i++)
				argv[i - 1] = results[i].Value.Trim();
			
			Extract(argv);
		}
	
		public ArgvParser(string[] args)
		{
			Extract(args);
		}
		#endregion Constructor
		
		#region Public Properties		
		public string this[string param] 
		{
			get { return (parameters[param]); }
		}
		#endregion Public Properties
		
		#region Private Methods
		private void Extract(string[] args)
		{
			parameters = new StringDictionary();
			
			Regex reArgName = new Regex("^([/-]|--){1}(?<name>\\w+)([:=])?(?<value>.+)?$", RegexOptions.Compiled);
			char[] quotes = new char[] { '"', '\'' };
			
			string key = null;
			Match m;
			
			foreach (string s in args) 
			{
				m = reArgName.Match(s);
				
				if (!m.Success)
				{
					// Plain arguments before any name are dropped. After a name, a plain argument
					// replaces its value, so -file a.txt stores a.txt under file.
					if (key != null)
						parameters[key] = s.Trim(quotes);
				}
				else 
				{
					key = m.Groups["name"].Value;
					parameters[key] = m.Groups["value"].Value.Trim(quotes);
				}
			}
		}
		#endregion Private Methods
	}
}
