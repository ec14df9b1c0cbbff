using System;

namespace SolriTo
{
	/// <summary>
	/// Exception class for this application.
	/// </summary>
	public class CommonException : Exception 
	{
		/// <summary>
		/// Leaves Message to the runtime's default exception text.
		/// </summary>
		public CommonException() : base()
		{
		}

		/// <summary>
		/// The text given here becomes Message.
		/// </summary>
		public CommonException(string message) : base(message)
		{
		}
	}
}
