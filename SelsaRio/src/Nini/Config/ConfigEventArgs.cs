/*
 * Wraps one IConfig so event handlers can read the configuration concerned through the read-only
 * Config property.
 */
using System;
using Nini.Config;

namespace Nini.Config
{
	/// <summary>
	/// EventArgs for ConfigManager
	/// </summary>
	public class ConfigEventArgs : EventArgs
	{
		private IConfig config;

		public ConfigEventArgs(IConfig config)
		{
			this.config = config;
		}
		
		public IConfig Config { get { return config; } }
	}
}
