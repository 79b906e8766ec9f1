namespace LogProcessor.Core
{
  using LogProcessor.Core.Configuration;
  using LogProcessor.Core.Db;

  /// <summary>
  /// Writes the output file based on resulting data
  /// </summary>
  public interface ILogOutputWriter
  {
    #region Properties

    OutputWriterMetadata Metadata { get; }

    #endregion Properties
    #region Methods

    /// <summary>
    /// Writes output files under outputDir from data read through dbManager, shaped by columns.
    /// </summary>
    uint WriteOutput(IDbManager dbManager, string outputDir, ColumnsCollection columns);

    #endregion Methods
  }
}
