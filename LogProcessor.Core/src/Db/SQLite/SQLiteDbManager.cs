/*
 * Stores log samples in a SQLite table named Logs and manages the views over it. Callers pass a
 * list of Column definitions and rows as object arrays whose positions follow that list. PushLogs
 * first brings the table schema up to date through CheckUpdateColumns, then writes the rows in one
 * transaction; wide rows are split into a first slice that is inserted and later slices that
 * update the same rows by rowid. Statements go through GetConnection and the inherited GetReader
 * and ExecuteNonQuery helpers, while Type2DbType and GetSQLType turn column CLR types into
 * parameter types and column declarations.
 */
namespace LogProcessor.Core.Db.SQLite
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Data.Common;
  using System.Data.SQLite;
  using System.Globalization;
  using System.Linq;
  using System.Text;

  using LogProcessor.Core.Configuration;

/// <summary>
/// Holds one cached connection in _conn and owns the adapter and command builder made in the
/// constructor, releasing them in Dispose(bool).
/// </summary>
public class SQLiteDbManager : BaseDbManager, IDisposable
  {
    #region Public Static Members

    public static int MaxParamColumns = 999;

    /// <summary>
    /// SQLite's name for a private in-memory database; each new connection to it opens an empty
    /// database.
    /// </summary>
    public const string InMemoryDbName = ":memory:";

    #endregion Public Static Members

    #region Private Members

    /// <summary>
    /// GetConnection hands this back only while its state is Open.
    /// </summary>
    private SQLiteConnection _conn;

    protected string _database = InMemoryDbName;

    protected SQLiteDataAdapter _dataAdapter;

    /// <summary>
    /// Built over _dataAdapter; Dispose(bool) releases the builder before the adapter.
    /// </summary>
    protected SQLiteCommandBuilder _cmdBuilder;

    /// <summary>
    /// Filled on first access to Type2DbType and then shared by all instances.
    /// </summary>
    private static Dictionary<Type, DbType> _type2DbType;

    private static Dictionary<DbType, Type> _dbType2Type;

    #endregion Private Members

    #region Constructor

    /// <summary>
    /// Rejects null or empty names with ArgumentNullException, so every instance has a data source.
    /// Unlike the parameterless constructor, it registers no custom SQLite functions.
    /// </summary>
    public SQLiteDbManager(string database)
    {
      if (string.IsNullOrEmpty(database))
      {
        throw new ArgumentNullException("database");
      }

      _database = database;

      _dataAdapter = new SQLiteDataAdapter();
      _cmdBuilder = new SQLiteCommandBuilder(_dataAdapter);
    }

    /// <summary>
    /// Uses the in-memory database and registers two SQLiteFunction classes, which makes them
    /// available to connections opened afterwards.
    /// </summary>
    public SQLiteDbManager()
      : this(InMemoryDbName)
    {
      SQLiteFunction.RegisterFunction(typeof(SQLiteSqrtFunction));
      SQLiteFunction.RegisterFunction(typeof(SQLitePowFunction));
    }

    #endregion Constructor

    #region Type Static Mapping
    /// <summary>
    /// Gives insert and update parameters their DbType for plain and nullable CLR types. A column
    /// type missing here makes the dictionary indexer throw KeyNotFoundException when a command is
    /// built.
    /// </summary>
    public static Dictionary<Type, DbType> Type2DbType
    {
      get
      {
        if (_type2DbType == null)
        {
          _type2DbType = new Dictionary<Type, DbType>();

          _type2DbType[typeof(byte)] = DbType.Byte;
          _type2DbType[typeof(sbyte)] = DbType.SByte;
          _type2DbType[typeof(short)] = DbType.Int16;
          _type2DbType[typeof(ushort)] = DbType.UInt16;
          _type2DbType[typeof(int)] = DbType.Int32;
          _type2DbType[typeof(uint)] = DbType.UInt32;
          _type2DbType[typeof(long)] = DbType.Int64;
          _type2DbType[typeof(ulong)] = DbType.UInt64;
          _type2DbType[typeof(float)] = DbType.Single;
          _type2DbType[typeof(double)] = DbType.Double;
          _type2DbType[typeof(decimal)] = DbType.Decimal;
          _type2DbType[typeof(bool)] = DbType.Boolean;
          _type2DbType[typeof(string)] = DbType.String;
          _type2DbType[typeof(char)] = DbType.StringFixedLength;
          _type2DbType[typeof(Guid)] = DbType.Guid;
          _type2DbType[typeof(DateTime)] = DbType.DateTime;
          _type2DbType[typeof(DateTimeOffset)] = DbType.DateTimeOffset;
          _type2DbType[typeof(byte[])] = DbType.Binary;
          _type2DbType[typeof(byte?)] = DbType.Byte;
          _type2DbType[typeof(sbyte?)] = DbType.SByte;
          _type2DbType[typeof(short?)] = DbType.Int16;
          _type2DbType[typeof(ushort?)] = DbType.UInt16;
          _type2DbType[typeof(int?)] = DbType.Int32;
          _type2DbType[typeof(uint?)] = DbType.UInt32;
          _type2DbType[typeof(long?)] = DbType.Int64;
          _type2DbType[typeof(ulong?)] = DbType.UInt64;
          _type2DbType[typeof(float?)] = DbType.Single;
          _type2DbType[typeof(double?)] = DbType.Double;
          _type2DbType[typeof(decimal?)] = DbType.Decimal;
          _type2DbType[typeof(bool?)] = DbType.Boolean;
          _type2DbType[typeof(char?)] = DbType.StringFixedLength;
          _type2DbType[typeof(Guid?)] = DbType.Guid;
          _type2DbType[typeof(DateTime?)] = DbType.DateTime;
          _type2DbType[typeof(DateTimeOffset?)] = DbType.DateTimeOffset;
        }

        return _type2DbType;
      }
    }

    /// <summary>
    /// Each value-type DbType key is written twice, first with the plain type and then with its
    /// nullable form, and the later write wins: DbType.Int32 ends up mapped to int?, while String
    /// and Binary keep string and byte[].
    /// </summary>
    public static Dictionary<DbType, Type> DbType2Type
    {
      get
      {
        if (_dbType2Type == null)
        {
          _dbType2Type = new Dictionary<DbType, Type>();

          _dbType2Type[DbType.Byte] = typeof(byte);
          _dbType2Type[DbType.SByte] = typeof(sbyte);
          _dbType2Type[DbType.Int16] = typeof(short);
          _dbType2Type[DbType.UInt16] = typeof(ushort);
          _dbType2Type[DbType.Int32] = typeof(int);
          _dbType2Type[DbType.UInt32] = typeof(uint);
          _dbType2Type[DbType.Int64] = typeof(long);
          _dbType2Type[DbType.UInt64] = typeof(ulong);
          _dbType2Type[DbType.Single] = typeof(float);
          _dbType2Type[DbType.Double] = typeof(double);
          _dbType2Type[DbType.Decimal] = typeof(decimal);
          _dbType2Type[DbType.Boolean] = typeof(bool);
          _dbType2Type[DbType.String] = typeof(string);
          _dbType2Type[DbType.StringFixedLength] = typeof(char);
          _dbType2Type[DbType.Guid] = typeof(Guid);
          _dbType2Type[DbType.DateTime] = typeof(DateTime);
          _dbType2Type[DbType.DateTimeOffset] = typeof(DateTimeOffset);
          _dbType2Type[DbType.Binary] = typeof(byte[]);
          _dbType2Type[DbType.Byte] = typeof(byte?);
          _dbType2Type[DbType.SByte] = typeof(sbyte?);
          _dbType2Type[DbType.Int16] = typeof(short?);
          _dbType2Type[DbType.UInt16] = typeof(ushort?);
          _dbType2Type[DbType.Int32] = typeof(int?);
          _dbType2Type[DbType.UInt32] = typeof(uint?);
          _dbType2Type[DbType.Int64] = typeof(long?);
          _dbType2Type[DbType.UInt64] = typeof(ulong?);
          _dbType2Type[DbType.Single] = typeof(float?);
          _dbType2Type[DbType.Double] = typeof(double?);
          _dbType2Type[DbType.Decimal] = typeof(decimal?);
          _dbType2Type[DbType.Boolean] = typeof(bool?);
          _dbType2Type[DbType.StringFixedLength] = typeof(char?);
          _dbType2Type[DbType.Guid] = typeof(Guid?);
          _dbType2Type[DbType.DateTime] = typeof(DateTime?);
          _dbType2Type[DbType.DateTimeOffset] = typeof(DateTimeOffset?);
        }

        return _dbType2Type;
      }
    }
    #endregion

    #region Public Members

    public override IDbConnection GetConnection()
    {
      if ((_conn != null) && (_conn.State == ConnectionState.Open))
      {
        return _conn;
      }

      string connectionString = string.Format(CultureInfo.InvariantCulture, "Data Source={0}", _database);
      _conn = new SQLiteConnection(connectionString);

      SetPageSize(_conn);

      return _conn;
    }

    public override int ClearLogs()
    {
      // Checking sqlite_master first means a call made before the table exists returns 0 instead
      // of raising an error.
      const string sqlCheckLogsExists = "SELECT name FROM sqlite_master WHERE TYPE = 'table' AND name = 'Logs'";
      using (IDataReader reader = GetReader(GetConnection(), sqlCheckLogsExists))
      {
        if (reader.Read())
        {
          const string command = "DELETE FROM Logs";
          return ExecuteNonQuery(GetConnection(), command);
        }
      }

      return 0;
    }

    /// <summary>
    /// The argument is appended to SELECT * unchanged, so it must be valid FROM text such as a
    /// table or view name. The DataSet and its single loaded table are both named after it:
    /// GetData("Logs") yields DataSet "Logs" holding table "Logs".
    /// </summary>
    public override DataSet GetData(string from)
    {
      using (IDataReader reader = GetReader(GetConnection(), "SELECT * FROM " + from))
      {
        DataSet ds = new DataSet(from);
        ds.Locale = CultureInfo.InvariantCulture;
        ds.Load(reader, LoadOption.Upsert, new string[] { from });

        return ds;
      }
    }

    /// <summary>
    /// Returns true only when a non-empty list went through CheckUpdateColumns. Null or empty lists
    /// return false without touching the database, and any exception is logged and also turned into
    /// false.
    /// </summary>
    public override bool CreateTable(List<Column> columns)
    {
      try
      {
        if (columns != null && columns.Count > 0)
        {
          this.CheckUpdateColumns(columns);
          return true;
        }
      }
      catch (SQLiteException ex)
      {
        EventLoggerExtensions.SQLiteException(EventLogManager.Logger, "Creating table.", ex);
      }
      catch (Exception ex)
      {
        EventLogManager.Exception(EventLogManager.Logger, "Creating table.", ex);
      }

      return false;
    }

    /// <summary>
    /// Drops every view listed in sqlite_master, then runs viewsDef.Script as one command. No
    /// transaction wraps these steps, so a failing script runs after the drops have already
    /// happened. On failure, error receives the exception text and false is returned; on success,
    /// error stays null.
    /// </summary>
    public override bool RecreateViews(SchemaViewsDefinition viewsDef, out string error)
    {
      error = null;

      try
      {
        string[] views = this.GetViews();
        foreach (string view in views)
        {
          ExecuteNonQuery(GetConnection(), "DROP VIEW " + view);
        }
        ExecuteNonQuery(GetConnection(), viewsDef.Script);

        return true;
      }
      catch (SQLiteException ex)
      {
        EventLoggerExtensions.SQLiteException(EventLogManager.Logger, "Creating views.", ex);
        error = ex.ToString();
      }
      catch (Exception ex)
      {
        EventLogManager.Exception(EventLogManager.Logger, "Creating views.", ex);
        error = ex.ToString();
      }

      return false;
    }

    /// <summary>
    /// Example: columns Time (DateTime) and Msg (string) give CREATE TABLE IF NOT EXISTS Logs
    /// ('Time' TIMESTAMP, 'Msg' TEXT). At least one column is expected, because the trailing trim
    /// assumes a ", " was appended.
    /// </summary>
    protected string CreateTableStmt(List<Column> columns)
    {
      StringBuilder strCreateTable = new StringBuilder("CREATE TABLE IF NOT EXISTS Logs (");

      for (int i = 0; i < columns.Count; i++)
      {
        strCreateTable.Append(string.Format(CultureInfo.InvariantCulture, "'{0}' {1}, ", EscapeIdentifier(columns[i].SqlName), this.GetSQLType(columns[i].ColumnType)));
      }

      // Remove last two chars ', '
      strCreateTable.Remove(strCreateTable.Length - 2, 2);

      strCreateTable.Append(")");

      return strCreateTable.ToString();
    }

    /// <summary>
    /// Produces one ALTER TABLE per column, each added as nullable, and an empty list gives an
    /// empty array. CheckUpdateColumns runs the statements one by one.
    /// </summary>
    protected string[] AddColumnsStmts(List<Column> columns)
    {
      var stmts = new List<string>();

      for (int i = 0; i < columns.Count; i++)
      {
        stmts.Add(string.Format(CultureInfo.InvariantCulture, "ALTER TABLE {0} ADD COLUMN '{1}' {2} NULL ", "Logs", EscapeIdentifier(columns[i].SqlName), this.GetSQLType(columns[i].ColumnType)));
      }

      return stmts.ToArray();
    }

    public string[] GetTableColumns(string tableName)
    {
      var ret = new List<string>();
      using (IDataReader reader = GetReader(this.GetConnection(), string.Format(CultureInfo.InvariantCulture, "PRAGMA table_info({0})", tableName)))
      {
        while (reader.Read())
        {
          ret.Add(reader["name"].ToString());
        }
      }

      return ret.ToArray();
    }

    public string[] GetViews()
    {
      var ret = new List<string>();
      using (IDataReader reader = GetReader(GetConnection(), string.Format(CultureInfo.InvariantCulture, "SELECT name FROM sqlite_master WHERE TYPE ='view'")))
      {
        while (reader.Read())
        {
          ret.Add(reader[0].ToString());
        }
      }

      return ret.ToArray();
    }

    private int PushInsertLog(List<Column> columns, List<object[]> samples)
    {
      int affectedRows = 0;

      try
      {
        IDbConnection conn = GetConnection();
        using (var transaction = conn.BeginTransaction())
        {
          using (SQLiteCommand command = GetSQLInsertCommand(columns, transaction))
          {
            // Insert Source Data
            foreach (object[] sample in samples)
            {
              for (int i = 0; i < sample.Length; i++)
              {
                command.Parameters[i].Value = sample[i];
              }

              affectedRows += command.ExecuteNonQuery();
            }
          }

          transaction.Commit();
        }
      }
      catch (SQLiteException ex)
      {
        EventLogManager.Logger.SQLiteException("Inserting Transients record in working table", ex);
        throw;
      }
      catch (Exception ex)
      {
        EventLogManager.Exception(EventLogManager.Logger, "Inserting Transients record in working table", ex);
        throw;
      }

      return affectedRows;
    }

    /// <summary>
    /// Writes the slice of count columns starting at fromColumnIdx for all samples. With ids null,
    /// it inserts rows and stores each new rowid in ids[i]; otherwise it updates row ids[i] with
    /// sample i, so samples must keep their order across slices. Returns this slice's affected rows
    /// only.
    /// </summary>
    private int PushLogs(List<Column> columns, List<object[]> samples, int fromColumnIdx, int count, ref long[] ids)
    {
      IDbConnection conn = GetConnection();

      int affectedRows = 0;

      if (ids == null)
      {
        ids = new long[samples.Count];
        using (var transaction = conn.BeginTransaction())
        using (SQLiteCommand cmdLastId = new SQLiteCommand("select last_insert_rowid()", (SQLiteConnection)conn))
        using (SQLiteCommand command = GetSQLInsertCommand(columns.GetRange(fromColumnIdx, count), transaction))
        {
          for (int i = 0; i < samples.Count; i++)
          {
            // Only the first slice inserts, and its fromColumnIdx is 0, so j is also the parameter
            // index here.
            for (int j = fromColumnIdx; j < samples[i].Length && j < columns.Count && j < fromColumnIdx + count; j++)
            {
              command.Parameters[j].Value = samples[i][j];
            }

            affectedRows += command.ExecuteNonQuery();
            // Read right after each insert on the same connection, so it yields the rowid of the
            // row just added.
            ids[i] = (long)cmdLastId.ExecuteScalar();
          }
          transaction.Commit();
        }
      }
      else
      {
        using (var transaction = conn.BeginTransaction())
        using (SQLiteCommand command = GetSQLUpdateCommand(columns.GetRange(fromColumnIdx, count), transaction))
        {
          for (int i = 0; i < samples.Count; i++)
          {
            int idx = 0;
            // Update parameters are numbered from 0 within the slice, so value j of the sample
            // goes to @p(j - fromColumnIdx).
            for (int j = fromColumnIdx; j < fromColumnIdx + count; j++)
            {
              command.Parameters[idx++].Value = samples[i][j];
            }

            // Ties this slice to the row inserted for the same position i during the first slice.
            command.Parameters["@rowid"].Value = ids[i];
            affectedRows += command.ExecuteNonQuery();
          }
          transaction.Commit();
        }
      }

      return affectedRows;
    }

    /// <summary>
    /// Adds any missing columns first. Example with 2500 columns: chunks of 999, 998 and 503; the
    /// first inserts, the others update.
    /// </summary>
    public override int PushLogs(List<Column> columns, List<object[]> samples)
    {
      // Schema changes run before any data is written, so every column named in the INSERT or
      // UPDATE exists in Logs.
      this.CheckUpdateColumns(columns);

      int affectedRows = 0;

      if (columns.Count <= MaxParamColumns)
      {
        affectedRows = PushInsertLog(columns, samples);
      }
      else
      {
        int j = 0;
        int count = 0;
        long[] ids = null;
        // Example with 1000 columns: the first pass inserts columns 0 to 998 and fills ids, and
        // the second pass has a limit of 998 and updates column 999 alone, using @p0 and @rowid.
        while (j < columns.Count) // 1 parameter for each column (+ 1 for rowid)
        {
          int limit = (ids == null) ? MaxParamColumns : MaxParamColumns - 1;
          count = ((columns.Count - j) > limit) ? limit : (columns.Count - j);
          // Each pass replaces affectedRows, so the value returned is the count from the last
          // slice processed.
          affectedRows = PushLogs(columns, samples, j, count, ref ids);
          j += count;
        }
      }

      return affectedRows;
    }

    public void CheckUpdateColumns(List<Column> columns)
    {
      var existingColumns = new List<string>();
      try
      {
        existingColumns.AddRange(this.GetTableColumns("Logs"));
      }
      catch (SQLiteException)
      {
        EventLogManager.Logger.Warnning("It seams that the Logs table has not been created.");
      }

      List<Column> cols = new List<Column>();
      if (existingColumns != null && existingColumns.Count > 0)
      {
        foreach (Column column in columns)
        {
          if (!existingColumns.Contains(column.SqlName))
          {
            cols.Add(column);
          }
        }

        string[] commands = this.AddColumnsStmts(cols);

        foreach (string command in commands)
        {
          this.ExecuteNonQuery(this.GetConnection(), command);
        }
      }
      else
      {
        cols.AddRange(columns);
        string command = this.CreateTableStmt(cols);
        this.ExecuteNonQuery(this.GetConnection(), command);
      }
    }

    private SQLiteCommand GetSQLInsertCommand(List<Column> columns, IDbTransaction trans)
    {
      StringBuilder insertCmd = new StringBuilder("INSERT INTO Logs");

      StringBuilder cmdCols = new StringBuilder(" (");
      StringBuilder cmdVals = new StringBuilder(" VALUES(");

      for (int i = 0; i < columns.Count; i++)
      {
        cmdCols.Append("'" + EscapeIdentifier(columns[i].SqlName) + "', ");
        cmdVals.Append("@p" + i + ", ");
      }

      // Remove last two chars ', '
      cmdCols.Remove(cmdCols.Length - 2, 2);
      cmdVals.Remove(cmdVals.Length - 2, 2);

      cmdCols.Append(")");
      cmdVals.Append(");");

      insertCmd.Append(cmdCols.ToString());
      insertCmd.Append(cmdVals.ToString());

      var command = new SQLiteCommand(insertCmd.ToString(), trans.Connection as SQLiteConnection, trans as SQLiteTransaction);

      for (int i = 0; i < columns.Count; i++)
      {
        var dbType = Type2DbType[columns[i].ColumnType];
        var param = new SQLiteParameter("@p" + i, dbType);

        command.Parameters.Add(param);
      }

      command.Prepare();

      return command;
    }

    private SQLiteCommand GetSQLUpdateCommand(List<Column> columns, IDbTransaction trans)
    {
      StringBuilder updateCommand = new StringBuilder("UPDATE OR IGNORE Logs");

      StringBuilder cmdSets = new StringBuilder(" SET ");
      int i;
      for (i = 0; i < columns.Count; i++)
      {
        cmdSets.Append("'" + EscapeIdentifier(columns[i].SqlName) + "' = @p" + i + ", ");
      }

      // Remove last two chars ', '
      cmdSets.Remove(cmdSets.Length - 2, 2);

      cmdSets.Append(" WHERE rowid = @rowid");

      updateCommand.Append(cmdSets.ToString());

      var command = new SQLiteCommand(updateCommand.ToString(), trans.Connection as SQLiteConnection, trans as SQLiteTransaction);

      for (i = 0; i < columns.Count; i++)
      {
        var dbType = Type2DbType[columns[i].ColumnType];
        var param = new SQLiteParameter("@p" + i, dbType);

        command.Parameters.Add(param);
      }

      var rowIdParam = new SQLiteParameter("@rowid", Type2DbType[typeof(long)]);
      command.Parameters.Add(rowIdParam);

      command.Prepare();

      return command;
    }
    #endregion Public Members

    #region Protected Members
    /// <summary>
    /// Matches the exact type FullName. Nullable types such as int? have a FullName starting with
    /// System.Nullable, so like any type not listed they get NUMERIC. Example: long gives
    /// INTEGER(8) and decimal gives DECIMAL(10,5).
    /// </summary>
    protected virtual string GetSQLType(Type type)
    {
      switch (type.FullName)
      {
        case "System.Boolean":
          return "BOOLEAN";

        case "System.Int16":
          return "SMALLINT";

        case "System.Int32":
          return "INTEGER";

        case "System.Decimal":
          return "DECIMAL(10,5)";

        case "System.Int64":
          return "INTEGER(8)";

        case "System.Double":
          return "DOUBLE";

        case "System.Single":
          return "FLOAT";

        case "System.DateTime":
          return "TIMESTAMP";

        case "System.String":
          return "TEXT";

        default:
          return "NUMERIC";
      }
    }

    /// <summary>
    /// Acts only on a connection whose runtime type is exactly SQLiteConnection and returns false
    /// for any other. SQLite applies a new page size only to a database that is still empty, or on
    /// VACUUM. Any failure is logged as a warning and reported as false.
    /// </summary>
    protected static bool SetPageSize(IDbConnection conn)
    {
      if (conn.GetType().Equals(typeof(SQLiteConnection)))
      {
        try
        {
          const string sql = "PRAGMA page_size = 32768;";

          bool alreadyOpen = true;
          using (SQLiteCommand cmd = new SQLiteCommand(sql, (SQLiteConnection)conn))
          {
            if (conn.State != ConnectionState.Open)
            {
              conn.Open();
              alreadyOpen = false;
            }

            cmd.ExecuteNonQuery();

            if (alreadyOpen == false)
            {
              conn.Close();
            }
          }

          return true;
        }
        catch (Exception)
        {
          EventLogManager.Logger.Warnning("Database page size could not be set.");
          return false;
        }
      }

      return false;
    }

    /// <summary>
    /// Doubles single quotes so a name fits inside the '...' quoting used by the statement builders
    /// here: it's becomes it''s, and null stays null.
    /// </summary>
    private static string EscapeIdentifier(string name)
    {
      return name == null ? null : name.Replace("'", "''");
    }
    #endregion

    #region IDisposable Members
    /// <summary>
    /// Base disposal runs first. Managed members are released only when disposing is true, and the
    /// connection is closed only if it is open.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);

      if (disposing)
      {
        // Dispose managed resources.
        if (_cmdBuilder != null)
        {
          _cmdBuilder.Dispose();
          _cmdBuilder = null;
        }

        if (_dataAdapter != null)
        {
          _dataAdapter.Dispose();
          _dataAdapter = null;
        }

        if (_conn != null && _conn.State == ConnectionState.Open)
        {
          _conn.Close();
          _conn = null;
        }
      }
    }
    #endregion
  }
}
