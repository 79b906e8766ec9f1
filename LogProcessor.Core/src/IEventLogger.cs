/*
 * Logging contract with four severity levels, each taking a message and, optionally, a second
 * string of detail.
 */
namespace LogProcessor.Core
{
  public interface IEventLogger
  {
    void Debug(string message);
    void Debug(string message, string innerData);

    void Info(string message);
    void Info(string message, string innerData);

    void Warnning(string message);
    void Warnning(string message, string innerData);

    void Error(string message);
    void Error(string message, string innerData);
  }
}
