namespace LogProcessor.Core.IO
{
  using System;

  /// <summary>
  /// Carries one log entry to an EventLoggerHandler.
  /// </summary>
  public class EventLoggerArgs : EventArgs
  {
  }
}
