namespace LogProcessor.Core.Db
{
  using System;
  using System.Collections.Generic;
  using System.Data;

  using LogProcessor.Core.Configuration;

  /// <summary>
  /// Common base of the database managers. The helpers open a closed connection and leave it open,
  /// since an in-memory database lives only as long as its connection.
  /// </summary>
  public abstract class BaseDbManager : IDbManager, IDisposable
  {
    public abstract IDbConnection GetConnection();

    public abstract int ClearLogs();

    public abstract DataSet GetData(string from);

    public abstract bool CreateTable(List<Column> columns);

    public abstract bool RecreateViews(SchemaViewsDefinition viewsDef, out string error);

    public abstract int PushLogs(List<Column> columns, List<object[]> samples);

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    /// <summary>
    /// Closing the returned reader leaves the connection open.
    /// </summary>
    protected IDataReader GetReader(IDbConnection conn, string sql)
    {
      IDbCommand command = CreateCommand(conn, sql);
      return command.ExecuteReader();
    }

    protected int ExecuteNonQuery(IDbConnection conn, string sql)
    {
      using (IDbCommand command = CreateCommand(conn, sql))
      {
        return command.ExecuteNonQuery();
      }
    }

    private static IDbCommand CreateCommand(IDbConnection conn, string sql)
    {
      if (conn.State != ConnectionState.Open)
      {
        conn.Open();
      }

      IDbCommand command = conn.CreateCommand();
      command.CommandText = sql;
      return command;
    }
  }
}
