/*
 * Routes every log call through one shared IEventLogger. Callers log to Logger, a DispatchLogger
 * whose methods all forward through Dispatch to a snapshot of the registered loggers, falling back
 * to a console logger while none is registered. Exception turns an exception into the innerData
 * text of an Error call on whichever logger it is given.
 */
namespace LogProcessor.Core
{
  using System;
  using System.Collections.Generic;

  using LogProcessor.Core.IO;

  /// <summary>
  /// The process-wide logger: Logger hands every entry to each registered logger, or to the
  /// console while none is registered.
  /// </summary>
  public static class EventLogManager
  {
    private static readonly List<IEventLogger> _loggers = new List<IEventLogger>();

    private static readonly IEventLogger _consoleLogger = new ConsoleEventLogger();

    private static readonly IEventLogger _logger = new DispatchLogger();

    public static IEventLogger Logger
    {
      get { return _logger; }
    }

    public static void RegisterLogger(IEventLogger logger)
    {
      lock (_loggers)
      {
        // Registering the same instance twice is ignored, so it receives each entry once; this
        // class offers no way to remove a logger.
        if (!_loggers.Contains(logger))
        {
          _loggers.Add(logger);
        }
      }
    }

    public static void Exception(IEventLogger logger, string message, Exception ex)
    {
      // innerData holds the exception type name, its message and its stack trace, e.g.
      // "XmlException: The root element must be LogProcessorConfiguration." followed by the trace.
      logger.Error(message, ex.GetType().Name + ": " + ex.Message + " " + ex.StackTrace);
    }

    private static void Dispatch(Action<IEventLogger> log)
    {
      IEventLogger[] loggers;
      lock (_loggers)
      {
        // The array is copied under the lock and the loggers are called outside it, so loggers run
        // without holding the lock and a registration made during a dispatch applies from the next
        // entry.
        loggers = _loggers.Count > 0 ? _loggers.ToArray() : new[] { _consoleLogger };
      }

      foreach (IEventLogger logger in loggers)
      {
        log(logger);
      }
    }

    private class DispatchLogger : IEventLogger
    {
      public void Debug(string message)
      {
        Dispatch(l => l.Debug(message));
      }

      public void Debug(string message, string innerData)
      {
        Dispatch(l => l.Debug(message, innerData));
      }

      public void Info(string message)
      {
        Dispatch(l => l.Info(message));
      }

      public void Info(string message, string innerData)
      {
        Dispatch(l => l.Info(message, innerData));
      }

      public void Warnning(string message)
      {
        Dispatch(l => l.Warnning(message));
      }

      public void Warnning(string message, string innerData)
      {
        Dispatch(l => l.Warnning(message, innerData));
      }

      public void Error(string message)
      {
        Dispatch(l => l.Error(message));
      }

      public void Error(string message, string innerData)
      {
        Dispatch(l => l.Error(message, innerData));
      }
    }
  }
}
