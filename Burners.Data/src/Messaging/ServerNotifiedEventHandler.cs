/*
 * Handler signature for events carrying a ServerNotifiedEventArgs.
 */
namespace Burners.Data.Messaging
{
	public delegate void ServerNotifiedEventHandler(object sender, ServerNotifiedEventArgs e);
}
