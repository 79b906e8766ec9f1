/*
 * Stores carbon-estimation samples in one SQLite file per UTC year and reads them back across year
 * boundaries. GetCarbEstimConnection finds a year's file and creates it with the
 * CreateCarbEstimTable handler only when asked, while CheckCarbEstimDBCompatibility adds columns
 * that an older file lacks. Every read builds SQL and hands it to QueryCarbEstim, which runs it on
 * each existing yearly file from latest to earliest and merges the non-empty results. Writes send
 * each row to the file of its Timestamp year.
 */
namespace Burners.Data.DataAccess
{
    using Kernel.Message;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data.SQLite;
    using System.Globalization;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Chooses which rows GetCarbEstimTable keeps by HeatCarbonSampleCount: All adds no condition,
    /// NotFirstSample keeps counts above 1, and OnlyFirstSample keeps counts equal to 1.
    /// </summary>
    public enum CarbEstimSampleFilter
    {
        All,
        NotFirstSample,
        OnlyFirstSample
    }

    public partial class SQLiteEventLogsRepository
    {
        #region CarbEstim EventLog

        /// <summary>
        /// Gets the connection to the database. If createIfNull is true, it does create it
        /// when it does not exists. If the database does not exists and createIfNull is false,
        /// this method returns null.
        /// </summary>
        /// <param name="utcYear">UTC year</param>
        /// <param name="createIfNull">Whether to create or not the database</param>
        /// <returns>A SQLite connection</returns>
        public SQLiteConnection GetCarbEstimConnection(int utcYear, bool createIfNull)
        {
            // Years outside 2000–2100 yield null before any disk access. The file is
            // BasePath\YYYY\CarbEstimYYYY.sqlite, so year 2023 gives
            // {BasePath}\2023\CarbEstim2023.sqlite. With createIfNull false a missing file returns
            // null, which readers use to skip years never written. With true the folder is created
            // and GetConnection also gets the table handler keyed by table name.
            if (utcYear > 2100 || utcYear < 2000)
                return null;
            //
            string path = string.Format(CultureInfo.InvariantCulture, "{0}\\{1:0000}\\",
                Context.BasePath, utcYear);
            //
            if (!Directory.Exists(path))
                if (createIfNull)
                    Directory.CreateDirectory(path);
            //
            string pathComplete = string.Format(CultureInfo.InvariantCulture, "{0}CarbEstim{1:0000}.sqlite", path, utcYear);
            //
            if (!File.Exists(pathComplete))
                if (!createIfNull)
                    return null;
            //
            return createIfNull
                ? (SQLiteConnection)_dataSource.GetConnection(pathComplete, new Dictionary<string, CreateTableHandler>() { { "CarbEstim", CreateCarbEstimTable } })
                : (SQLiteConnection)_dataSource.GetConnection(pathComplete, null);
        }

        /// <summary>
        /// Builds CREATE TABLE IF NOT EXISTS from DBColumns, so a file that already has the table
        /// is left as it is. The connection is closed afterwards whatever its state was on entry.
        /// </summary>
        protected void CreateCarbEstimTable(System.Data.IDbConnection conn)
        {
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                    conn.Open();

                var q = new StringBuilder("CREATE TABLE IF NOT EXISTS `CarbEstim` (");

                // Each entry holds the column name at index 0 and its SQL type at index 1.
                StringCollection[] cols = CarbonEstimationUtils.DBColumns;

                int i = 0;
                foreach (var col in cols)
                {
                    var columnName = col[0];
                    var columnType = col[1];

                    // Only the three key columns are declared NOT NULL, and every other column
                    // accepts NULL.
                    if (columnName == "Timestamp" || columnName == "SampleCount" || columnName == "HeatNumber")
                        q.Append(string.Format("`{0}` {1} NOT NULL", columnName, columnType));
                    else
                        q.Append(string.Format("`{0}` {1} NULL", columnName, columnType));

                    // A separator follows every column but the last: with three columns, i = 0 and
                    // i = 1 append a comma and i = 2 does not.
                    if (i < (cols.GetLength(0) - 1))
                        q.Append(", ");

                    i++;
                }

                q.Append(")");

                using (System.Data.IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = q.ToString();
                    cmd.ExecuteNonQuery();
                }
            }
            catch { throw; }
            finally
            {
                if (conn.State == System.Data.ConnectionState.Open)
                    conn.Close();
            }
        }

        /// <summary>
        /// Upgrades an existing file by adding each DBColumns column that the CarbEstim table
        /// lacks, and leaves extra columns already in the file alone. The connection is closed on
        /// exit.
        /// </summary>
        private void CheckCarbEstimDBCompatibility(SQLiteConnection conn)
        {
            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();

            try
            {
                var columns = new List<string>();
                string query = "PRAGMA table_info (`CarbEstim`)";

                using (SQLiteCommand cmd = new SQLiteCommand(query, conn))
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string columnName = reader.GetString(reader.GetOrdinal("name"));
                        columns.Add(columnName);
                    }
                }

                foreach (var col in CarbonEstimationUtils.DBColumns)
                {
                    string columnName = col[0];
                    string columnType = col[1];

                    try
                    {
                        // Added columns are nullable because existing rows get no value for them,
                        // and SQLite rejects an added NOT NULL column that has no default.
                        if (!columns.Contains(columnName))
                        {
                            string q = string.Format("ALTER TABLE `CarbEstim` ADD `{0}` {1} NULL", columnName, columnType);
                            _dataSource.ExecuteNonQuery(conn, q);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The first failing column stops the upgrade and is reported by name and
                        // type, wrapping the original exception.
                        throw new ApplicationException("Column " + columnName + " " + columnType + " could not be added to CarbEstim table.", ex);
                    }
                }
            }
            catch { throw; }
            finally
            {
                if (conn.State == System.Data.ConnectionState.Open)
                    conn.Close();
            }
        }

        private Table QueryCarbEstim(DateTime utcFrom, DateTime utcTo, string query, Dictionary<string, object> param)
        {
            if (utcFrom > utcTo)
            {
                DateTime aux = utcFrom;
                utcFrom = utcTo;
                utcTo = aux;
            }
            //
            Table resultTable = null;

            //
            DateTime yearFrom = new DateTime(utcFrom.Year, 1, 1);
            // For example, 2021-11-05 to 2023-02-01 visits 2023, 2022 and 2021 in that order, one
            // file each.
            DateTime yearTo = new DateTime(utcTo.Year, 1, 1);

            // Iterates through each file, in reverse order.
            for (DateTime i = yearTo; i >= yearFrom; i = i.AddYears(-1))
            {
                // If the file doesn't exist, it just skips reading another file.
                //
                using (SQLiteConnection conn = GetCarbEstimConnection(i.Year, false))
                {
                    if (conn != null)
                    {
                        if (conn.State != System.Data.ConnectionState.Open)
                            conn.Open();

                        var sql_params = new List<SQLiteParameter>();
                        // A null dictionary runs the query with no parameters.
                        if (param != null)
                            foreach (var p in param)
                                sql_params.Add(new SQLiteParameter(p.Key, p.Value));
                        //
                        Table t;
                        // A file with at least one row is unioned with the rows gathered from
                        // later years and becomes the accumulated result, while empty files change
                        // nothing.
                        if (_dataSource.ExecuteQuery(out t, conn, query, sql_params.ToArray()) > 0)
                        {
                            if (resultTable != null)
                                t.Union(resultTable);
                            resultTable = t;
                        }
                    }
                }

            } // For i

            return resultTable;
        }

        #region GetCarbEstimTable

        /// <summary>
        /// A limit of -1 adds no LIMIT clause.
        /// </summary>
        public Table GetCarbEstimTable(string fieldNames, DateTime utcFrom, DateTime utcTo)
        {
            return GetCarbEstimTable(fieldNames, utcFrom, utcTo, -1);
        }

        public Table GetCarbEstimTable(string fieldNames, DateTime utcFrom, DateTime utcTo, int limit)
        {
            return GetCarbEstimTable(fieldNames, utcFrom, utcTo, limit, CarbEstimSampleFilter.All);
        }

        /// <summary>
        /// Selects fieldNames for Timestamp within [utcFrom, utcTo], applies the sample filter,
        /// keeps only rows with PPMSample above zero and sorts by Timestamp ascending. A
        /// DataAccessException yields null. The field-list check below runs before the try, so its
        /// ArgumentException reaches the caller.
        /// </summary>
        public Table GetCarbEstimTable(string fieldNames, DateTime utcFrom, DateTime utcTo, int limit, CarbEstimSampleFilter opt)
        {
            if (!SQLiteDataSource.IsValidSQLQueryString(fieldNames))
                throw new ArgumentException(fieldNames + " is not a valid query string.", nameof(fieldNames));

            try
            {
                var sb = new StringBuilder("SELECT ");

                sb.Append(fieldNames);

                sb.Append(" FROM CarbEstim ");

                sb.Append("WHERE Timestamp >= @From AND ");
                sb.Append("Timestamp <= @To ");

                switch (opt)
                {
                    case CarbEstimSampleFilter.NotFirstSample:
                        sb.Append("AND HeatCarbonSampleCount IS NOT NULL ");
                        sb.Append("AND HeatCarbonSampleCount > 1 ");
                        break;
                    case CarbEstimSampleFilter.OnlyFirstSample:
                        sb.Append("AND HeatCarbonSampleCount = 1 ");
                        break;
                    default:
                        break;
                }

                sb.Append("AND PPMSample > 0 ");

                sb.Append("ORDER BY Timestamp ASC");

                // Only a positive limit is applied. The LIMIT runs once per yearly file, so a
                // range spanning several years can merge more rows than limit in total.
                if (limit > 0) sb.Append(" LIMIT " + limit);

                var param = new Dictionary<string, object>();
                param.Add("From", utcFrom);
                param.Add("To", utcTo);

                return QueryCarbEstim(utcFrom, utcTo, sb.ToString(), param);
            }
            catch (DataAccessException) { return null; }
        }

        #endregion

        #region GetCarbEstimEvent

        /// <summary>
        /// Reads only the file for the year of timestamp and matches on SampleCount alone, so every
        /// row of that year with this count is returned.
        /// </summary>
        public Table GetCarbEstimEvent(DateTime timestamp, ushort sampleCount)
        {
            try
            {
                string q = "SELECT * FROM CarbEstim WHERE SampleCount = @SampleCount ";
                var param = new Dictionary<string, object>();
                param.Add("SampleCount", sampleCount);

                return QueryCarbEstim(timestamp, timestamp, q, param);
            }
            catch (DataAccessException) { return null; }
        }
        /// <summary>
        /// Scans yearly files from the current local year down to 2010 and returns the first one
        /// containing the heat, where DESC LIMIT 1 keeps its latest row. Each pass uses January 1
        /// of year i as both bounds, which makes QueryCarbEstim read exactly that file.
        /// </summary>
        public Table GetCarbEstimEvent(long heatNumber)
        {
            try
            {
                string q = "SELECT * FROM CarbEstim WHERE HeatNumber = @HeatNumber ORDER BY Timestamp DESC LIMIT 1 ";
                var param = new Dictionary<string, object>();
                param.Add("HeatNumber", heatNumber);

                // Goes back in history in order to find the heat.
                for (int i = DateTime.Now.Year; i >= 2010; i--)
                {
                    DateTime ts = new DateTime(i, 1, 1);
                    var t = QueryCarbEstim(ts, ts, q, param);
                    if (t != null)
                        return t;
                }
                //
                return null;
            }
            catch (DataAccessException) { return null; }
        }

        /// <summary>
        /// Looks only in the file for the year of utcStartTime, so a heat stored under another year
        /// returns null.
        /// </summary>
        public Table GetCarbEstimEvent(long heatNumber, DateTime utcStartTime)
        {
            try
            {
                string q = "SELECT * FROM CarbEstim WHERE HeatNumber = @HeatNumber ORDER BY Timestamp DESC LIMIT 1 ";
                var param = new Dictionary<string, object>();
                param.Add("HeatNumber", heatNumber);

                var t = QueryCarbEstim(utcStartTime, utcStartTime, q, param);
                if (t != null)
                    return t;
                //
                return null;
            }
            catch (DataAccessException) { return null; }
        }

        #endregion

        #region SaveEvent

        public void SaveCarbEstimEvent(SQLiteTransaction trans, DataLine log)
        {
            StringCollection[] cols = CarbonEstimationUtils.DBColumns;

            var sb = new StringBuilder("INSERT INTO `CarbEstim`");

            var sbColumns = new StringBuilder(" (`SampleCount`, `Timestamp`, `HeatNumber`");

            foreach (var col in cols)
            {
                var columnName = col[0];

                if (columnName != "Timestamp" && columnName != "SampleCount" && columnName != "HeatNumber")
                    sbColumns.Append(string.Format(", `{0}`", columnName));
            }

            sbColumns.Append(")");

            var sbValues = new StringBuilder(" VALUES (@SampleCount, @Timestamp, @HeatNumber ");

            foreach (var col in cols)
            {
                var columnName = col[0];

                if (columnName != "Timestamp" && columnName != "SampleCount" && columnName != "HeatNumber")
                    sbValues.Append(string.Format(", @{0}", columnName));
            }

            sbValues.Append(")");

            //
            sb.Append(sbColumns.ToString());
            sb.Append(sbValues.ToString());

            // 
            var SampleCount = (ushort)log["SampleCount"];
            // These unboxing casts need exactly a ushort, a DateTime and a long. Any other boxed
            // type, such as an int count, throws InvalidCastException before anything is written.
            var Timestamp = (DateTime)log["Timestamp"];
            var HeatNumber = (long)log["HeatNumber"];

            // 
            var sql_params = new List<SQLiteParameter>();
            sql_params.Add(new SQLiteParameter("SampleCount", SampleCount));
            sql_params.Add(new SQLiteParameter("Timestamp", Timestamp));
            sql_params.Add(new SQLiteParameter("HeatNumber", HeatNumber));

            //
            foreach (var col in cols)
            {
                var columnName = col[0];

                // Other values go in as they are stored in the line, under a parameter named after
                // their column.
                if (columnName != "Timestamp" && columnName != "SampleCount" && columnName != "HeatNumber")
                    sql_params.Add(new SQLiteParameter(columnName, log[columnName]));
            }
            //
            this.DataSource.ExecuteNonQuery(trans, sb.ToString(), sql_params.ToArray());
        }

        /// <summary>
        /// Each line gets its own connection and transaction on the file of its Timestamp year,
        /// which is created if needed. Lines committed before a failure stay saved, while the
        /// failing line is rolled back and the exception rethrown. An empty table writes nothing.
        /// </summary>
        public void SaveCarbEstimEvent(Table log)
        {
            if (log.Count > 0)
            {
                foreach (DataLine ln in log)
                {
                    // Iterates for each year. The year is taken from Timestamp.
                    DateTime ts = (DateTime)ln["Timestamp"];
                    //
                    using (SQLiteConnection conn = GetCarbEstimConnection(ts.Year, true))
                    {
                        // GetCarbEstimConnection returns null for years outside 2000–2100, which
                        // stops the save with an ApplicationException naming the year.
                        if (conn != null)
                        {
                            if (conn.State != System.Data.ConnectionState.Open)
                                conn.Open();
                            //
                            var trans = conn.BeginTransaction();
                            try
                            {
                                SaveCarbEstimEvent(trans, ln);
                                trans.Commit();
                            }
                            catch
                            {
                                trans.Rollback();
                                throw;
                            }
                        }
                        else
                            throw new ApplicationException(string.Format("The connection could not be created for SaveCarbEstimEvent year {0}.", ts.Year));
                    } // Using conn
                } // foreach
            }
        }
        #endregion

        #endregion
    }
}
