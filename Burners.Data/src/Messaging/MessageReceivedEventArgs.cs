/*
 * Event arguments carrying a received Composite message, fixed at construction and exposed
 * read-only.
 */
using System;
using Kernel.Message;

namespace Burners.Data.Messaging
{
	public class MessageReceivedEventArgs : EventArgs 
	{
		private Composite _message;

		public MessageReceivedEventArgs(Composite message)
		{
			_message = message;
		}

		public Composite Message
		{
			get { return _message; }
		}
	}
}
