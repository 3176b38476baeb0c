#region Using declarations


using Encore.CoreExceptions;
using Encore.Utilities;
using Encore.DI;

using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;

#endregion

namespace Encore.DI
{
	/// <summary>
	/// Context. Used for initializing Dependency Injection.
	/// </summary>
	public static class DIContext
	{
		/// <summary>
		/// Shared by all callers; Initialize replaces it and its file name under _lock.
		/// </summary>
		static IApplicationContext _ctx;
		static readonly object _lock = new object();
		/// <summary>
		/// remeber the name of configuration file, for comparing in future, and determine, 
		/// if context is reloaded or just remains same
		/// </summary>
		static string _confiFileName;
		
		/// <summary>
		/// Initializes the Dependency Injection from the config file named by the "DIConfig" setting.
		/// </summary>
		/// <returns>true, id success</returns>
		public static bool Initialize()
		{
			return Initialize(Config.GetString("DIConfig"));
		}

		/// <summary>
		/// Initializes the Dependency Injection in the specified config file.
		/// </summary>
		/// <param name="configFile">The config file.</param>
		/// <returns>true, id success</returns>
		public static bool Initialize( string configFile)
		{
			// Rebuilds only when nothing is loaded or the file name differs by exact,
			// case-sensitive string comparison, so the same path spelled differently still causes
			// a full reload.
			lock (_lock)
				if (_ctx == null || configFile != _confiFileName)
				{
					// If construction throws, the exception propagates and the previous context and
					// file name stay as they were.
					_ctx = new XmlApplicationContext(configFile);
					_confiFileName = configFile;
				}
			// After a successful construction the context is set, so this path only returns true;
			// failures surface as exceptions.
			if (_ctx == null)
				return false;
			return true;
		}
		
		/// <summary>
		/// Gets the object.
		/// </summary>
		/// <param name="objectName">Name of the object.</param>
		/// <returns></returns>
		public static object GetObject(string objectName)
		{			
			// Fails with a clear message instead of a null reference when Initialize was never
			// called.
			if (_ctx == null)
			{
				throw new EncoreException("Dependency injection context not initialized.");
			}
			
			return _ctx.GetObject(objectName);
		}

		/// <summary>
		/// Gets the object with constructor arguments.
		/// </summary>
		/// <param name="objectName">Name of the object.</param>
		/// <param name="arguments">The arguments.</param>
		/// <returns></returns>
		public static object GetObject(string objectName, object[] arguments)
		{
			if (_ctx == null)
			{
				throw new EncoreException("Dependency injection context not initialized.");
			}
			
			return _ctx.GetObject(objectName, arguments);
		}

	}
}
