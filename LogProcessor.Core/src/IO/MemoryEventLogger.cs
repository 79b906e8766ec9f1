/*
 * Collects only errors: the Debug, Info and Warnning calls are dropped, and both Error overloads
 * append an EventLoggerItem to ErrorLogs in call order, so the last item is the most recent error.
 */
namespace LogProcessor.Core.IO
{
  using System.Collections.Generic;

  /// <summary>
  /// Keeps the logged errors in memory so a GUI can show the last one.
  /// </summary>
  public class MemoryEventLogger : IEventLogger
  {
    public MemoryEventLogger()
    {
      ErrorLogs = new List<EventLoggerItem>();
    }

    public List<EventLoggerItem> ErrorLogs { get; private set; }

    /// <summary>
    /// Empties the list in place, so references already taken to ErrorLogs stay valid and see the
    /// cleared list.
    /// </summary>
    public void Clear()
    {
      ErrorLogs.Clear();
    }

    public void Debug(string message)
    {
    }

    public void Debug(string message, string innerData)
    {
    }

    public void Info(string message)
    {
    }

    public void Info(string message, string innerData)
    {
    }

    public void Warnning(string message)
    {
    }

    public void Warnning(string message, string innerData)
    {
    }

    public void Error(string message)
    {
      Error(message, null);
    }

    public void Error(string message, string innerData)
    {
      ErrorLogs.Add(new EventLoggerItem(message, innerData));
    }
  }
}
