/*
 * Delegate for handlers taking a single message string.
 */
namespace Burners.Data.Messaging
{
	public delegate void MessageDelegate(string message);
}
