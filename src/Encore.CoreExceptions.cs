#region Using declarations

using System;

#endregion

namespace Encore.CoreExceptions
{
	/// <summary>
	/// Error raised by Encore.
	/// </summary>
	public class EncoreException : Exception
	{
		/// <summary>
		/// Creates the exception with its message.
		/// </summary>
		public EncoreException(string message) : base(message)
		{
		}
	}
}
