/*
 * Handler signature for events carrying a MessageReceivedEventArgs.
 */
namespace Burners.Data.Messaging
{
	public delegate void MessageReceivedEventHandler(object sender, MessageReceivedEventArgs e);
}
