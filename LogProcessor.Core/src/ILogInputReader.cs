/*
 * Reader contract: ReadInput takes input paths and an IDbManager and returns an unsigned number,
 * and PopulateColumns fills a ColumnsCollection from the same kind of paths.
 */
namespace LogProcessor.Core
{
  using System.Collections.Generic;

  using LogProcessor.Core.Configuration;
  using LogProcessor.Core.Db;

  /// <summary>
  /// Read data from input data files
  /// </summary>
  public interface ILogInputReader
  {
    #region Properties

    InputReaderMetadata Metadata { get; }

    #endregion Properties

    #region Methods

    uint ReadInput(IEnumerable<string> inputPahts, IDbManager dbManager);

    void PopulateColumns(IEnumerable<string> inputPahts, ColumnsCollection columns);

    #endregion Methods
  }
}
