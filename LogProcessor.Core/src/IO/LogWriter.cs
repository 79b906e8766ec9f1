namespace LogProcessor.Core.IO
{
  using System.Data;
  using System.IO;

  using LogProcessor.Core.Configuration;

  /// <summary>
  /// Base of the log file writers.
  /// </summary>
  public abstract class LogWriter : BinaryWriter
  {
    protected LogWriter(Stream output)
      : base(output)
    {
    }

    public abstract void Write(DataView view, ColumnsCollection columns);
  }
}
