/*
 * Exception type of its own, optionally carrying a message.
 */
using System;

namespace GARMENIX.SDK
{
	public class GarmenixException : Exception
	{
		public GarmenixException()
			: base()
		{
		}

		public GarmenixException(string message)
			: base(message)
		{
		}
	}
}
