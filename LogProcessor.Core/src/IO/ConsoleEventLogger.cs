/*
 * Implements IEventLogger by printing to standard output; every overload calls Write with a level
 * label, and the one-argument forms pass null innerData.
 */
namespace LogProcessor.Core.IO
{
  using System;

  /// <summary>
  /// Writes each entry to the console as "[Level] message", with innerData on the next line.
  /// </summary>
  public class ConsoleEventLogger : IEventLogger
  {
    public void Debug(string message)
    {
      Write("Debug", message, null);
    }

    public void Debug(string message, string innerData)
    {
      Write("Debug", message, innerData);
    }

    public void Info(string message)
    {
      Write("Info", message, null);
    }

    public void Info(string message, string innerData)
    {
      Write("Info", message, innerData);
    }

    public void Warnning(string message)
    {
      // The printed label is spelled Warning although the interface method is Warnning.
      Write("Warning", message, null);
    }

    public void Warnning(string message, string innerData)
    {
      Write("Warning", message, innerData);
    }

    public void Error(string message)
    {
      Write("Error", message, null);
    }

    public void Error(string message, string innerData)
    {
      Write("Error", message, innerData);
    }

    private static void Write(string level, string message, string innerData)
    {
      Console.WriteLine("[" + level + "] " + message);
      // Null or empty innerData prints no second line; otherwise it follows indented by two
      // spaces, e.g. "[Error] Loading configuration." then "  XmlException: ...".
      if (!string.IsNullOrEmpty(innerData))
      {
        Console.WriteLine("  " + innerData);
      }
    }
  }
}
