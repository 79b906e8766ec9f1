/*
 * Immutable pair of a message and an optional innerData, which is null for entries
 * MemoryEventLogger receives without one.
 */
namespace LogProcessor.Core.IO
{
  /// <summary>
  /// One logged entry.
  /// </summary>
  public class EventLoggerItem
  {
    public EventLoggerItem(string message, string innerData)
    {
      Message = message;
      InnerData = innerData;
    }

    public string Message { get; private set; }

    public string InnerData { get; private set; }
  }
}
