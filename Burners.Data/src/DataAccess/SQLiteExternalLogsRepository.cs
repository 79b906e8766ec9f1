/*
 * Copies rows from a working SQLite database into one SQLite database per UTC year, and keeps a
 * read-position timestamp in a text file. GetResumeTable reads the FinalView view from
 * output.sqlite. InsertResumeTable groups rows by the year of their Timestamp, then for each year
 * calls CheckExternalLogsColumns to create or widen that year's ExternalLogs table from
 * FinalView's columns. It then upserts the year's rows inside one transaction through a prepared
 * command built by GetSQLInsetCommand. All connections and statements go through the shared data
 * source, which Dispose also disposes.
 */
using Kernel.Message;
using System;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Text;
using System.Data;
using Burners.Data.DataAccess;
using System.Data.Common;
namespace Burners.Data.DataAccess
{
    public class SQLiteExternalLogsRepository : IExternalLogsRepository
    {
        /// <summary>
        /// Supplies connections, statement execution and the Context base path; Dispose disposes
        /// it, so the repository owns it.
        /// </summary>
        protected IDataSource _dataSource;

        public SQLiteExternalLogsRepository(SQLiteDataSource ds)
        {
            // Creating the base folder here lets later calls make per-year subfolders and the
            // tracking file, and keeps GetWorkingLogsConnString from returning null.
            if (!Directory.Exists(ds.Context.BasePath))
            {
                Directory.CreateDirectory(ds.Context.BasePath);
            }
            this._dataSource = ds;
        }

        /// <summary>
        /// Gets connection for external logs by year
        /// </summary>
        /// <param name="utcYear"></param>
        /// <returns></returns>
        public SQLiteConnection GetConnection(int utcYear)
        {
            // Years outside 2000 through 2100 yield null instead of a connection.
            if (utcYear > 2100 || utcYear < 2000)
            {
                return null;
            }

            // The year is zero-padded to four digits, so base path D and year 2023 give the folder
            // D\2023\, created on first use.
            string external_logs_dir = string.Format(CultureInfo.InvariantCulture, "{0}\\{1:0000}\\", Context.BasePath, utcYear);
            if (!Directory.Exists(external_logs_dir))
                Directory.CreateDirectory(external_logs_dir);

            // Continuing the example, the database name is D\2023\ExternalLogs2023.sqlite.
            string dbName = string.Format(CultureInfo.InvariantCulture, "{0}ExternalLogs{1:0000}.sqlite", external_logs_dir, utcYear);
            return (SQLiteConnection)_dataSource.GetConnection(dbName, null);
        }

        private string GetWorkingLogsConnString()
        {
            if (Directory.Exists(Context.BasePath))
            {
                // The working database is always output.sqlite directly under the base path.
                return string.Format(CultureInfo.InvariantCulture, "{0}/output.sqlite", Context.BasePath);
            }

            return null;
        }

        /// <summary>
        /// Gets list of working logs columns
        /// </summary>
        private Dictionary<string, string> GetWorkingLogsColumns()
        {
            // Maps column name to declared type; stays empty when the working database path is
            // unavailable.
            Dictionary<string, string> columns = new Dictionary<string, string>();

            string dbConns = this.GetWorkingLogsConnString();
            if (!string.IsNullOrEmpty(dbConns))
            {
                using (SQLiteConnection conn = (SQLiteConnection)DataSource.GetConnection(dbConns, null))
                {
                    conn.Open();

                    // https://www.sqlite.org/pragma.html
                    string strCmd = "PRAGMA table_info (FinalView)";
                    using (SQLiteCommand select = new SQLiteCommand(strCmd, conn))
                    using (SQLiteDataReader dr = select.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            string name = dr.GetString(dr.GetOrdinal("name"));
                            // The type text is kept verbatim because CheckExternalLogsColumns
                            // pastes it into CREATE TABLE and ALTER TABLE statements.
                            string type = dr.GetString(dr.GetOrdinal("type"));
                            columns.Add(name, type);
                        }
                    }
                }
            }

            return columns;
        }

        /// <summary>
        /// Checks for new columns to insert into ExternalLogs table
        /// </summary>
        /// <param name="utcYear"></param>
        private void CheckExternalLogsColumns(int utcYear)
        {
            Dictionary<string, string> columnsToAdd = new Dictionary<string, string>();
            var logs = this.GetWorkingLogsColumns();
            var columns = this.GetExternalLogsVariables(utcYear);
            try
            {
                using (SQLiteConnection conn = this.GetConnection(utcYear))
                {
                    conn.Open();
                    // An existing table only gains columns: each FinalView column whose name is
                    // not an exact match in the current list is added as a nullable column with
                    // the FinalView type. Columns are never dropped or retyped.
                    if (columns != null && columns.Length > 0)
                    {
                        foreach (var log in logs)
                        {
                            if (!columns.Contains(log.Key))
                            {
                                columnsToAdd.Add(log.Key, log.Value);
                            }
                        }

                        if (columnsToAdd.Count > 0)
                        {
                            foreach (var column in columnsToAdd)
                            {
                                _dataSource.ExecuteNonQuery(conn, string.Format("ALTER TABLE `ExternalLogs` ADD `{0}` {1} NULL", column.Key, column.Value));
                            }
                        }
                    }
                    else
                    {
                        // For a new table, HeatNumber is left out of the loop (matched
                        // case-insensitively) and appended last as the primary key. FinalView
                        // columns Timestamp TEXT, HeatNumber INTEGER, Temp REAL give CREATE TABLE
                        // IF NOT EXISTS `ExternalLogs` (`Timestamp` TEXT NULL, `Temp` REAL NULL,
                        // `HeatNumber` NUMERIC PRIMARY KEY ASC ).
                        StringBuilder sql = new StringBuilder();
                        sql.Append("CREATE TABLE IF NOT EXISTS `ExternalLogs` (");
                        foreach (var log in logs)
                        {
                            if (!log.Key.ToLower().Equals("heatnumber"))
                            {
                                sql.Append(string.Format("`{0}` {1} NULL, ", log.Key, log.Value));
                            }
                        }
                        sql.Append("`HeatNumber` NUMERIC PRIMARY KEY ASC ");
                        sql.Append(")");

                        _dataSource.ExecuteNonQuery(conn, sql.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including SQL errors, is rethrown as ApplicationException with the
                // original as its inner exception.
                throw new ApplicationException("Error at CheckExternalLogsColumns", ex);
            }
        }

        /// <summary>
        /// Create will create or rebuild the SQL
        /// </summary>
        /// <param name="columns"></param>
        /// <returns></returns>
        private SQLiteCommand GetSQLInsetCommand(string[] columns, SQLiteTransaction trans)
        {
            // INSERT OR REPLACE makes the insert an upsert: a row whose HeatNumber primary key
            // already exists replaces the stored row.
            var SQL_COMMAND = new StringBuilder("INSERT OR REPLACE INTO ExternalLogs ");
            var SQL_PARAMETERS = new StringBuilder(" (");
            var SQL_VALUES = new StringBuilder(" VALUES(");

            for (int i = 0; i < columns.Length; i++)
            {
                // For columns A and B the loop builds ('A', 'B', and VALUES(@p0, @p1, , and the
                // trailing pieces are trimmed below.
                SQL_PARAMETERS.Append("'" + columns[i] + "', ");
                SQL_VALUES.Append("@p" + i + ", ");
            }

            // Removes the comma and space left after the last item, giving ('A', 'B') and
            // VALUES(@p0, @p1); once closed.
            SQL_PARAMETERS.Remove(SQL_PARAMETERS.Length - 2, 2);
            SQL_VALUES.Remove(SQL_VALUES.Length - 2, 2);
            SQL_PARAMETERS.Append(")");
            SQL_VALUES.Append(");");

            SQL_COMMAND.Append(SQL_PARAMETERS.ToString());
            SQL_COMMAND.Append(SQL_VALUES.ToString());

            SQLiteCommand cmd = new SQLiteCommand(SQL_COMMAND.ToString(), trans.Connection, trans);
            // Parameters are added in the same order as columns, so InsertResumeTable can fill
            // parameter p from columns[p].
            for (int i = 0; i < columns.Length; i++)
            {
                SQLiteParameter param = new SQLiteParameter("@p" + i);
                cmd.Parameters.Add(param);
            }
            // Preparing once lets the same command be reused for every row of the transaction,
            // with only parameter values changing.
            cmd.Prepare();

            return cmd;
        }

        #region IExternalLogsRepository implementation
        /// <summary>
        /// Gets IDataSource instance
        /// </summary>
        public IDataSource DataSource
        {
            get
            {
                return this._dataSource;
            }
        }
        /// <summary>
        /// Gets the context
        /// </summary>
        public DataAccessContext Context
        {
            get
            {
                return _dataSource.Context;
            }
        }

        /// <summary>
        /// Gets all variables in ExternalLogs table
        /// </summary>
        /// <param name="utcYear"></param>
        /// <returns>Variable list in ExternalLogs table</returns>
        public string[] GetExternalLogsVariables(int utcYear)
        {
            // Returns names in table column order, which the insert command's parameter order
            // follows.
            List<string> columns = new List<string>();
            using (SQLiteConnection conn = this.GetConnection(utcYear))
            {
                conn.Open();

                // https://www.sqlite.org/pragma.html
                string strCmd = "PRAGMA table_info (ExternalLogs)";
                using (SQLiteCommand select = new SQLiteCommand(strCmd, conn))
                using (SQLiteDataReader dr = select.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        string name = dr.GetString(dr.GetOrdinal("name"));
                        columns.Add(name);
                    }
                }
            }

            return columns.ToArray();
        }

        /// <summary>
        /// Returns last date logs was read
        /// </summary>
        /// <returns></returns>
        public DateTime GetTrackingTime()
        {
            // DateTime.MinValue is returned when no tracking file exists.
            DateTime lasttime = DateTime.MinValue;

            string trackingFile = Path.Combine(DataSource.Context.BasePath, "TrackingTime.inf");
            if (File.Exists(trackingFile))
            {
                var time = File.ReadAllText(trackingFile);
                // The file text must match the pattern written by UpdateTrackingTime, or
                // ParseExact throws; SpecifyKind labels the result as UTC without shifting it.
                lasttime = DateTime.SpecifyKind(DateTime.ParseExact(time, "yyyyMMddTHHmmssZ", CultureInfo.InvariantCulture), DateTimeKind.Utc);
            }

            return lasttime;
        }

        /// <summary>
        /// Deletes working logs table
        /// </summary>
        public void CleanUpLogs()
        {
            string dbConns = this.GetWorkingLogsConnString();
            if (!string.IsNullOrEmpty(dbConns))
            {
                using (SQLiteConnection conn = (SQLiteConnection)DataSource.GetConnection(dbConns, null))
                {
                    conn.Open();

                    try
                    {
                        // Removes every row but keeps the Logs table itself.
                        DataSource.ExecuteNonQuery(conn, "DELETE FROM Logs ");
                    }
                    catch (SQLiteException ex)
                    {
                        // A missing Logs table counts as nothing to clean; any other SQLite error
                        // is rethrown unchanged.
                        if (ex.Message.Contains("no such table"))
                            return;
                        throw;
                    }
                }
            }
        }

        /// <summary>
        ///  Reads logs by resume
        /// </summary>
        /// <returns>Resume table</returns>
        public Table GetResumeTable()
        {
            // Stays null when the working database folder is missing; otherwise ExecuteQuery fills
            // it through the out parameter.
            Table resume = null;

            string dbConns = GetWorkingLogsConnString();
            if (!string.IsNullOrEmpty(dbConns))
            {
                using (SQLiteConnection conn = (SQLiteConnection)DataSource.GetConnection(dbConns, null))
                {
                    conn.Open();

                    DataSource.ExecuteQuery(out resume, conn, "SELECT * FROM FinalView ");
                }
            }

            return resume;
        }

        /// <summary>
        /// Inserts and updates logs using resume table
        /// </summary>
        /// <param name="resume"></param>
        public void InsertResumeTable(Table resume)
        {
            // Each UTC year maps to the rows destined for that year's database.
            Dictionary<int, List<DataLine>> resumeYear = new Dictionary<int, List<DataLine>>();
            foreach (var row in resume)
            {
                string strTimestamp = row["Timestamp"].ToString();
                // SpecifyKind marks the parsed value as UTC without converting it, so the grouping
                // year is the one written in the Timestamp text. Parse uses the current culture.
                DateTime timestamp = DateTime.SpecifyKind(DateTime.Parse(strTimestamp), DateTimeKind.Utc);
                if (!resumeYear.ContainsKey(timestamp.Year))
                {
                    resumeYear.Add(timestamp.Year, new List<DataLine>());
                }

                resumeYear[timestamp.Year].Add(row);
            }

            foreach (var row in resumeYear)
            {
                int year = row.Key;
                // Schema changes must come before the column list is read, so that newly added
                // columns get parameters in the insert command.
                this.CheckExternalLogsColumns(year);
                using (var conn = GetConnection(year))
                {
                    conn.Open();

                    // The column list is read again after the schema check, because
                    // CheckExternalLogsColumns may have created the table or added columns.
                    var columns = this.GetExternalLogsVariables(year);
                    // One transaction per year: rows are written together at the commit, and
                    // disposing the transaction without a commit discards them if an insert
                    // throws.
                    using (var trans = conn.BeginTransaction())
                    {
                        using (var cmd = this.GetSQLInsetCommand(columns, trans))
                        {
                            foreach (DataLine resumeRow in row.Value)
                            {
                                for (int p = 0; p < columns.Length; p++)
                                {
                                    // ExternalLogs columns missing from the row are set to NULL,
                                    // and row values with no matching ExternalLogs column are
                                    // ignored.
                                    if (resumeRow.Columns.Contains(columns[p]))
                                    {
                                        // With INSERT OR REPLACE, a NULL here replaces any earlier
                                        // stored value for that column.
                                        cmd.Parameters[p].Value = resumeRow[columns[p]];
                                    }
                                    else
                                    {
                                        cmd.Parameters[p].Value = DBNull.Value;
                                    }
                                }

                                cmd.ExecuteNonQuery();
                            }
                        }
                        trans.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Updates the tracking time
        /// </summary>
        /// <param name="utcTimestamp"></param>
        public void UpdateTrackingTime(DateTime utcTimestamp)
        {
            string trackingFile = Path.Combine(DataSource.Context.BasePath, "TrackingTime.inf");
            // Overwrites the file with the value as given, without converting to UTC, in the same
            // pattern that GetTrackingTime parses.
            File.WriteAllText(trackingFile, utcTimestamp.ToString("yyyyMMddTHHmmssZ", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Standard dispose pattern: releases the data source and then skips finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region IDisposable implementation
        private bool disposed;

        /// <summary>
        /// The disposed flag turns repeated calls into no-ops. The data source is released only
        /// when Dispose() calls this method, so the repository cannot be used afterwards.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this._dataSource.Dispose();
                }
                this.disposed = true;
            }
        }
        #endregion
    }
}
