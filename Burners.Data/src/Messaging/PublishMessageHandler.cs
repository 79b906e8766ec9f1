/*
 * Delegate for publishing a Composite message on behalf of a sender.
 */
using Kernel.Message;

namespace Burners.Data.Messaging
{
	public delegate void PublishMessageHandler(object sender, Composite message);
}
