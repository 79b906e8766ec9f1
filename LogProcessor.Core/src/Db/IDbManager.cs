/*
 * Contract for the log database: connection access, clearing logs, reading a source into a
 * DataSet, creating the table, rebuilding views and pushing rows.
 */
namespace LogProcessor.Core.Db
{
  using System;
  using System.Collections.Generic;
  using System.Data;

  using LogProcessor.Core.Configuration;

  public interface IDbManager : IDisposable
  {
    IDbConnection GetConnection();

    int ClearLogs();

    DataSet GetData(string from);

    bool CreateTable(List<Column> columns);

    bool RecreateViews(SchemaViewsDefinition viewsDef, out string error);

    int PushLogs(List<Column> columns, List<object[]> samples);
  }
}
