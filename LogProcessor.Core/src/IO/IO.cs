/*
 * Delegate type for events that pass a sender and EventLoggerArgs.
 */
namespace LogProcessor.Core.IO
{
  public delegate void EventLoggerHandler(object sender, EventLoggerArgs e);
}
