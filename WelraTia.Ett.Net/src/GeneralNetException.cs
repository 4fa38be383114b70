/*
 * Exception type whose ErrorMessage property returns the message given to the constructor.
 */
using System;

namespace WelraTia.Ett.Net
{
	class GeneralNetException : Exception
	{
		public string ErrorMessage {
			get {
				return this.Message.ToString();
			}
		}

		public GeneralNetException(string errorMessage)
			: base(errorMessage)
		{
		}
	}
}
