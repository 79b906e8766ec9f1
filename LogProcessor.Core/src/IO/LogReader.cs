namespace LogProcessor.Core.IO
{
  using System.Collections.Generic;
  using System.IO;

  using LogProcessor.Core.Configuration;

  /// <summary>
  /// Base of the log file readers: Read fills Columns and Samples (one object[] per row,
  /// positional against Columns).
  /// </summary>
  public abstract class LogReader : BinaryReader
  {
    protected LogReader(Stream input)
      : base(input)
    {
      Columns = new ColumnsCollection();
      Samples = new List<object[]>();
    }

    public ColumnsCollection Columns { get; protected set; }

    public List<object[]> Samples { get; protected set; }

    public uint NumberOfSamples { get; protected set; }
  }
}
