#region Using declarations

using System.Configuration;

#endregion

namespace Encore.Utilities
{
	/// <summary>
	/// Application settings.
	/// </summary>
	public static class Config
	{
		/// <summary>
		/// Gets the appSettings value of the key from the application's .config, or null when unset.
		/// </summary>
		public static string GetString(string key)
		{
			return ConfigurationManager.AppSettings[key];
		}
	}
}
