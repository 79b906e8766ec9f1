/*
 * Runs SQL through the ADO.NET interfaces and turns result sets into the message library's Table
 * objects. ExecuteQuery opens the connection if needed, adds the caller's parameters to a new
 * command and hands the reader to DataReaderToModel. DataReaderToModel builds the ColumnSet from
 * the reader's schema and fills each row through GetValue, which maps database nulls to per-type
 * defaults. The connection-based ExecuteNonQuery opens a transaction, delegates to the transaction
 * overload, then commits or rolls back. Subclasses supply the provider-specific connection through
 * GetConnection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Kernel.Message;

namespace Burners.Data.DataAccess
{
  [Serializable]
  class DataAccessException: Exception
  {
    public DataAccessException(string message) : base(message) { }
    public DataAccessException(string message, Exception ex) : base(message, ex) { }
  }
  
    public abstract class BaseDataSource: IDataSource
  {
    /// <summary>
    /// Set only by the public constructor; the protected parameterless constructor leaves it null,
    /// and Context then returns null.
    /// </summary>
    protected readonly DataAccessContext _ctx;
    private bool disposed = false;

    public BaseDataSource(DataAccessContext ctx)
    {
      this._ctx = ctx;
    }

    protected BaseDataSource()
    { 
    }

    /// <summary>
    /// Returns the number of rows read and the filled table; model stays null if building the
    /// columns throws. The reader is read to its end but not closed here.
    /// </summary>
    protected static int DataReaderToModel(IDataReader reader, out Table model)
    {
      var result = 0;
      model = null;

      try
      {
        var cols  = new ColumnSet();
        for (var i = 0; i < reader.FieldCount; i++)
        {
          var name = reader.GetName(i);
          var type = reader.GetFieldType(i);
          // Such columns are then read by GetValue with GetDouble, so a database null in them
          // becomes 0.0.
          type = (type == typeof (object)) ? typeof (double) : type; // null column, i.e. count
          cols.Add(name, type);
        }

        model = new Table();
        model.Columns = cols;

        while (reader.Read())
        {
          var line = model.NewDataLine();
          for (var i = 0; i < reader.FieldCount; i++)
          {
            // Values are converted by the column type fixed above, matched to the reader by field
            // index.
            line[i] = GetValue(reader, i, cols[i].Type);
          }
          model.Add(line);
        }

        result = model.Count;
      }
      catch
      {
        throw;
      }

      return result;
    }

    private static void DataTableFillErrorHandler (object sender, FillErrorEventArgs e)
    {

      var isOverflowException = (e.Errors.GetType () == typeof (OverflowException));
      e.Continue = true;
    }

    /// <summary>
    /// Switches on the short Type.Name, so any type with one of these simple names takes that
    /// branch. Nulls become string.Empty, 0.0 for Double and Decimal, DateTime.MinValue for
    /// DateTime, and null for every other type.
    /// </summary>
    public static object GetValue(IDataReader reader, int idx, Type type)
    {
      switch (type.Name)
      {
        case "String":
          if (reader.IsDBNull(idx))
          {
            return string.Empty;
          }
          else
          {
            return reader.GetString(idx);
          }

        case "Double":
          if (!reader.IsDBNull(idx))
          {
            try
            {
              return reader.GetDouble(idx);
            }
            catch (OverflowException)
            {
              return 0.0;
            }
          }
          else
          {
            return 0.0;
          }

        case "Decimal":
          if (!reader.IsDBNull (idx))
          {
            try
            {
              // Decimal columns come back as double; a failed conversion yields null rather than
              // the 0.0 used for a database null.
              return Convert.ToDouble(reader.GetDecimal (idx));
            }
            catch (OverflowException)
            {
              return null;
            }
            catch (FormatException)
            {
              return null;
            }
          }
          else
          {
            return 0.0;
          }

        case "DateTime":
          if (!reader.IsDBNull(idx))
          {
            // The value is read as text and parsed with the invariant culture; the two styles give
            // a Utc-kind result, and text without an offset is taken as already UTC.
            var s = reader.GetString(idx);
            return DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
          }
          else
          {
            return DateTime.MinValue;
          }

        default:
          if (reader.IsDBNull(idx))
          {
            return null;
          }
          else
          {
            // Any other type is returned as the provider's own object from the indexer.
            return reader[idx];
          }
      }
    }
    
    public DataAccessContext Context
    {
      get { return _ctx; }
    }

    /// <summary>
    /// Executes a select query and convertes the results into a Table object; 
    /// parameters are led in according to the already accepted ADO.NET's syntax (i.e.: $fieldname for Sqlite)
    /// </summary>
    /// <param name="result">Table class containing the result of the selection</param>
    /// <param name="conn">Connection to be used</param>
    /// <param name="sql">Statement text</param>
    /// <param name="sqlParams">Parameters in an array form</param>
    /// <returns>Number of rows changed</returns>
    public int ExecuteQuery(out Table result, IDbConnection conn, string sql, params IDataParameter[] sqlParams)
    {
      if (conn == null)
        throw new ArgumentNullException("Connection is null.");

      if (string.IsNullOrEmpty(sql))
        throw new ArgumentNullException("Query is null or empty string.");

      int result2 = 0;
      try
      {
        // A connection is opened only when not already open, but the finally block closes it
        // whenever it is open, so a connection passed in open is also closed on return.
        if (conn.State != ConnectionState.Open)
        {
          conn.Open();
        }

        using (var command = conn.CreateCommand())
        {
          command.CommandText = sql;
          if (sqlParams != null)
          {
            foreach (var pa in sqlParams)
            {
              command.Parameters.Add (pa);
            }
          }
          var reader = command.ExecuteReader();
          // The return value is the number of rows read into the table, not a count of changed
          // rows.
          result2 = DataReaderToModel(reader, out result);
          reader.Close();
        }
      }
      catch
      {
        throw;
      }
      finally
      {
        if (conn.State == ConnectionState.Open)
        {
          conn.Close();
        }
      }

      return result2;
    }

    /// <summary>
    /// Executes a non-query sql statement.
    /// </summary>
    /// <param name="trans">Transaction to use</param>
    /// <param name="sql">Statement</param>
    /// <param name="sqlParams">Field parameters</param>
    /// <returns>Number of changes</returns>
    public int ExecuteNonQuery(IDbTransaction trans, string sql, params IDataParameter[] sqlParams)
    {
      if (trans == null)
      {
        throw new ArgumentNullException("Connection is null.");
      }

      if (string.IsNullOrEmpty(sql))
      {
        throw new ArgumentNullException("Query is null or empty string.");
      }

      int result;

      try
      {
        // The command runs on the transaction's own connection and is enlisted in it; committing
        // or rolling back is left to the caller.
        using (var command = trans.Connection.CreateCommand())
        {
          command.CommandText = sql;
          command.Transaction = trans;
          if (sqlParams != null)
          {
            foreach (var pa in sqlParams)
            {
              command.Parameters.Add(pa);
            }
          }
          result = command.ExecuteNonQuery();
        }
      }
      catch
      {
        throw;
      }

      return result;
    }

    /// <summary>
    /// Executes a non-query sql statement.
    /// </summary>
    /// <param name="conn">Initial connection to use to begin a transaction</param>
    /// <param name="sql">Statement</param>
    /// <param name="sqlParams">Field parameters</param>
    /// <returns>Number of changes</returns>
    public int ExecuteNonQuery(IDbConnection conn, string sql, params IDataParameter[] sqlParams)
    {
      // The connection is opened if needed but not closed here, unlike ExecuteQuery.
      if (conn.State != ConnectionState.Open)
      {
        conn.Open();
      }

      // The commit happens only if the statement succeeds; any exception rolls back and is
      // rethrown.
      var trans = conn.BeginTransaction();
      try
      {
        var res = ExecuteNonQuery(trans, sql, sqlParams);
        trans.Commit();
        return res;
      }
      catch
      {
        trans.Rollback();
        throw;
      }
    }

    /// <summary>
    /// Returns an object connection to this data source using the given database or repository alias.
    /// </summary>
    /// <param name="database">Database repository name to use.</param>
    /// <param name="createTableHandlers">Table create handlers collection.</param>
    /// <returns></returns>
    public abstract IDbConnection GetConnection(string database, Dictionary<string, CreateTableHandler> createTableHandlers);
    
    #region IDisposable stuff
    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    protected void Dispose(bool disposing)
    {
      if (!disposed)
      {
      }
    }
    #endregion
  }
}
