/*
 * Stores slag samples in one SQLite file per UTC year, using the same connection, table-creation,
 * column-upgrade and per-year save scheme as the CarbEstim files but driven by
 * SlagSampleUtils.DBColumns. Reads go through QuerySlagSample, which checks the query text and
 * merges results from each existing yearly file, latest year first. When requested columns belong
 * to heat logs, QuerySlagSampleAndHeats attaches the matching yearly HeatLogs database and
 * left-joins it on HeatNumber. GetSlagAndHeatSampleTable and GetSlagSampleTable map requested
 * names to the table prefixes a. and b. and pick one of the two query paths.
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

    public partial class SQLiteEventLogsRepository
    {
        #region SlagSample EventLog

        /// <summary>
        /// Gets the connection to the database. If createIfNull is true, it does create it
        /// when it does not exists. If the database does not exists and createIfNull is false,
        /// this method returns null.
        /// </summary>
        /// <param name="utcYear">UTC year</param>
        /// <param name="createIfNull">Whether to create or not the database</param>
        /// <returns>A SQLite connection</returns>
        public SQLiteConnection GetSlagSampleConnection(int utcYear, bool createIfNull)
        {
            // Returns null for years outside 2000–2100. Otherwise the file is
            // BasePath\YYYY\SlagSampleYYYY.sqlite, such as {BasePath}\2019\SlagSample2019.sqlite.
            // A missing file yields null unless createIfNull is true, which also creates the
            // folder and passes the CreateSlagSampleTable handler.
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
            string pathComplete = string.Format(CultureInfo.InvariantCulture, "{0}SlagSample{1:0000}.sqlite", path, utcYear);
            //
            if (!File.Exists(pathComplete))
                if (!createIfNull)
                    return null;

            //
            return createIfNull
                ? (SQLiteConnection)_dataSource.GetConnection(pathComplete, new Dictionary<string, CreateTableHandler>() { { "SlagSample", CreateSlagSampleTable } })
                : (SQLiteConnection)_dataSource.GetConnection(pathComplete, null);
        }

        /// <summary>
        /// Creates the SlagSample table from SlagSampleUtils.DBColumns if it is absent, declaring
        /// only Timestamp, SampleCount and HeatNumber NOT NULL. The connection is closed afterwards
        /// even if it was open on entry.
        /// </summary>
        protected void CreateSlagSampleTable(System.Data.IDbConnection conn)
        {
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                    conn.Open();

                var q = new StringBuilder("CREATE TABLE IF NOT EXISTS `SlagSample` (");

                // Each entry has the name at index 0 and the SQL type at index 1.
                StringCollection[] cols = SlagSampleUtils.DBColumns;

                int i = 0;
                foreach (var col in cols)
                {
                    var columnName = col[0];
                    var columnType = col[1];

                    if (columnName == "Timestamp" || columnName == "SampleCount" || columnName == "HeatNumber")
                        q.Append(string.Format("`{0}` {1} NOT NULL", columnName, columnType));
                    else
                        q.Append(string.Format("`{0}` {1} NULL", columnName, columnType));

                    // Commas go between columns only: for n columns, indexes 0 to n-2 each append
                    // one.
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
        /// Adds to an existing SlagSample table every DBColumns column it lacks, as a nullable
        /// column, and closes the connection on exit. A failed ALTER stops at that column and is
        /// rethrown wrapped with its name and type.
        /// </summary>
        private void CheckSlagSampleDBCompatibility(SQLiteConnection conn)
        {
            if (conn.State != System.Data.ConnectionState.Open)
                conn.Open();

            try
            {
                var columns = new List<string>();
                // Each row of table_info describes one existing column, and only its name is read.
                string query = "PRAGMA table_info (`SlagSample`)";

                using (SQLiteCommand cmd = new SQLiteCommand(query, conn))
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string columnName = reader.GetString(reader.GetOrdinal("name"));
                        columns.Add(columnName);
                    }
                }

                foreach (var col in SlagSampleUtils.DBColumns)
                {
                    string columnName = col[0];
                    string columnType = col[1];

                    try
                    {
                        if (!columns.Contains(columnName))
                        {
                            string q = string.Format("ALTER TABLE `SlagSample` ADD `{0}` {1} NULL", columnName, columnType);
                            _dataSource.ExecuteNonQuery(conn, q);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new ApplicationException("Column " + columnName + " " + columnType + " could not be added to SlagSample table.", ex);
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

        private Table QuerySlagSample(DateTime utcFrom, DateTime utcTo, string query, Dictionary<string, object> param)
        {
            if (!SQLiteDataSource.IsValidSQLQueryString(query))
                throw new ArgumentException(query + " is not a valid query string.", nameof(query));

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
            // For example, 2022-12-30 to 2023-01-02 reads the 2023 file, then the 2022 file.
            DateTime yearTo = new DateTime(utcTo.Year, 1, 1);

            // Iterates through each file, in reverse order.
            for (DateTime i = yearTo; i >= yearFrom; i = i.AddYears(-1))
            {
                // If the file doesn't exist, it just skips reading another file.
                //
                using (SQLiteConnection conn = GetSlagSampleConnection(i.Year, false))
                {
                    if (conn != null)
                    {
                        if (conn.State != System.Data.ConnectionState.Open)
                            conn.Open();

                        var sql_params = new List<SQLiteParameter>();
                        if (param != null)
                            foreach (var p in param)
                                sql_params.Add(new SQLiteParameter(p.Key, p.Value));
                        //
                        Table t;
                        // Non-empty results are unioned with those gathered from later years, and
                        // an empty or missing file leaves the result unchanged.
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


        #region GetSlagHeatSampleTable
        /// <summary>
        /// Slag-only path: selects the given, already prefixed columns from SlagSample aliased as
        /// a, within [utcFrom, utcTo], ordered by Timestamp ascending. A DataAccessException yields
        /// null, while a rejected column list throws.
        /// </summary>
        private Table QueryOnlySlagSample(string columnNames, DateTime utcFrom, DateTime utcTo)
        {
            if (!SQLiteDataSource.IsValidSQLQueryString(columnNames))
                throw new ArgumentException(columnNames + " is not a valid query string.", nameof(columnNames));

            try
            {
                string sql = "SELECT " + columnNames + " FROM SlagSample a " +
                        "WHERE a.Timestamp >= @From AND a.Timestamp <= @To " +
                        "ORDER BY a.Timestamp ASC";
                var param = new Dictionary<string, object>();
                param.Add("From", utcFrom);
                param.Add("To", utcTo);

                return QuerySlagSample(utcFrom, utcTo, sql, param);
            }
            catch (DataAccessException) { return null; }
        }


        /// <summary>
        /// Join path: for each year it reads the SlagSample file and left-joins the HeatLogs file
        /// of the same year on HeatNumber, so heat columns prefixed b. can be selected. Its loop
        /// mirrors QuerySlagSample, but a year with either file missing contributes nothing. Query
        /// failures are rethrown as ApplicationException carrying the SQL text.
        /// </summary>
        private Table QuerySlagSampleAndHeats(string columnNames, DateTime utcFrom, DateTime utcTo)
        {
            if (!SQLiteDataSource.IsValidSQLQueryString(columnNames))
                throw new ArgumentException(columnNames + " is not a valid query string.", nameof(columnNames));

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
            DateTime yearTo = new DateTime(utcTo.Year, 1, 1);

            // Iterates through each file, in reverse order.
            for (DateTime i = yearTo; i >= yearFrom; i = i.AddYears(-1))
            {
                // If the file doesn't exist, it just skips reading another file.
                //
                using (SQLiteConnection conn = GetSlagSampleConnection(i.Year, false))
                {
                    if (conn != null)
                    {
                        if (conn.State != System.Data.ConnectionState.Open)
                            conn.Open();

                        using (var command = conn.CreateCommand())
                        {
                            // Heat logs sit beside the slag directory: for BasePath D:\Logs\Slag
                            // and year 2023 the file is D:\Logs\HeatLogs\2023\HeatLogs2023.sqlite.
                            var heatsDir = Path.Combine(Directory.GetParent(Context.BasePath).FullName, "HeatLogs");
                            string path = string.Format(CultureInfo.InvariantCulture, "{0}\\{1:0000}\\", heatsDir, i.Year);
                            string pathHeats = string.Format(CultureInfo.InvariantCulture, "{0}HeatLogs{1:0000}.sqlite", path, i.Year);

                            // Without a heat file the year is skipped even when slag rows exist,
                            // and continue still disposes the command and the connection.
                            if (!File.Exists(pathHeats))
                                continue;

                            // ATTACH exposes the heat file under the schema name heats on this
                            // connection only. The connection is disposed at the end of each year,
                            // so every year attaches its own file afresh.
                            command.CommandText = "ATTACH @HeatsPath AS heats";
                            // Backslashes from the path template are turned into the platform
                            // separator so that the attached path resolves on any OS.
                            command.Parameters.AddWithValue("@HeatsPath", pathHeats.Replace('\\', Path.DirectorySeparatorChar));
                            command.ExecuteNonQuery();

                            // LEFT JOIN keeps slag samples with no matching heat, and their b.
                            // columns come back NULL.
                            string query =
                                    "SELECT " + columnNames + " FROM SlagSample a " +
                                    " LEFT JOIN heats.HeatLogs b " +
                                    " ON a.HeatNumber = b.HeatNumber " +
                                    " WHERE a.Timestamp >= @From AND " +
                                    " a.Timestamp <= @To " +
                                    " ORDER BY a.Timestamp ASC";

                            var parameters = new List<SQLiteParameter>();
                            parameters.Add(new SQLiteParameter("From", utcFrom));
                            parameters.Add(new SQLiteParameter("To", utcTo));

                            try
                            {
                                Table t;
                                if (_dataSource.ExecuteQuery(out t, conn, query, parameters.ToArray()) > 0)
                                {
                                    if (resultTable != null)
                                        t.Union(resultTable);
                                    resultTable = t;
                                }
                            }
                            catch (Exception ex)
                            {
                                throw new ApplicationException("Wrong query: " + query + ". " + ex.Message, ex);
                            }
                        }
                    }
                }

            } // For i

            return resultTable;
        }


        /// <summary>
        /// Builds an aliased column list from paths, which may be dotted, where only the part after
        /// the last dot names the column. Names found in SlagSampleUtils.Columns get prefix a.
        /// Otherwise names in HeatLogsUtils.Columns get b. and switch to the join path. Afterwards
        /// each result column name is recorded in Properties against the path at the same position,
        /// so result column i must correspond to paths[i].
        /// </summary>
        public Table GetSlagAndHeatSampleTable(IList<string> paths, DateTime utcFrom, DateTime utcTo)
        {
            Table t = null;

            // Dictionary to save the aliases columns.
            var columnAlias = new Dictionary<string, string>();

            //
            var columnsSlag = SlagSampleUtils.Columns;
            var columnsHeat = HeatLogsUtils.Columns;

            bool existFromHeats = false;
            string tableAlias = "";

            // Used to check the ambiguous tables and to load the aliases dictionary.
            foreach (string path in paths)
            {
                string column = path;
                // For example, Sample.Heat.Weight resolves to Weight, and a path with no dot is
                // used whole.
                if (path.LastIndexOf('.') >= 0) column = path.Substring(path.LastIndexOf('.') + 1);

                // Slag columns win when a name exists in both lists. A name in neither list keeps
                // the prefix of the previous path, or none for the first.
                if (columnsSlag.Contains(column))
                    tableAlias = "a.";
                else if (columnsHeat.Contains(column))
                {
                    tableAlias = "b.";
                    existFromHeats = true;
                }


                // The alias key comes from GetUniqueColumnName given the aliases collected so far,
                // and it maps to the prefixed column. Dictionary.Add throws if a key repeats.
                string columnValue = SQLiteDataSource.GetUniqueColumnName(tableAlias + column, columnAlias);
                columnAlias.Add(columnValue, tableAlias + column);
            }

            //
            var sb = new StringBuilder();
            foreach (string key in columnAlias.Keys)
                sb.Append(columnAlias[key] + " AS " + key + ", ");

            string propNames = sb.ToString();
            // Drops the trailing ", " left after the last alias, so "a.X AS K1, b.Y AS K2, "
            // becomes "a.X AS K1, b.Y AS K2". An empty paths list leaves an empty string, and
            // removing two characters from it throws ArgumentOutOfRangeException.
            propNames = propNames.Remove(propNames.Length - 2, 2);

            if (existFromHeats)
                t = QuerySlagSampleAndHeats(propNames, utcFrom, utcTo);
            else
                t = QueryOnlySlagSample(propNames, utcFrom, utcTo);

            // Sets the properties used to generate the table.
            if (t != null && t.Columns != null)
            {
                // This is skipped when no rows came back, since t is then null.
                ColumnSet cols = t.Columns;
                for (int i = 0; i < cols.Count; i++)
                    t.Properties.Add(cols[i].Name, paths[i]);
            }

            return t;
        }
        /// <summary>
        /// Works like GetSlagAndHeatSampleTable but without aliases or Properties. Each
        /// comma-separated entry, taken as it stands including any spaces, is cut to the part after
        /// its last dot and prefixed a. or b. by the same rules, and any heat column selects the
        /// join path.
        /// </summary>
        public Table GetSlagSampleTable(string fieldNames, DateTime utcFrom, DateTime utcTo)
        {
            //Creates the query.
            var sb = new StringBuilder();
            string[] ss = fieldNames.Split(',');

            var columnsSlag = SlagSampleUtils.Columns;
            var columnsHeat = HeatLogsUtils.Columns;

            bool existFromHeats = false;
            string propAlias = "";

            // Builds the query.
            foreach (var s in ss)
            {
                string column = s;
                if (s.LastIndexOf('.') >= 0) column = s.Substring(s.LastIndexOf('.') + 1);

                if (columnsSlag.Contains(column))
                    propAlias = "a.";
                else if (columnsHeat.Contains(column))
                {
                    propAlias = "b.";
                    existFromHeats = true;
                }

                sb.Append(propAlias + column + ", ");
            }

            string propNames = sb.ToString();
            propNames = propNames.Remove(propNames.Length - 2, 2);

            if (existFromHeats)
                return QuerySlagSampleAndHeats(propNames, utcFrom, utcTo);
            else
                return QueryOnlySlagSample(propNames, utcFrom, utcTo);
        }

        #endregion GetSlagSampleTable

        #region GetSlagSampleEvent

        /// <summary>
        /// Reads only the file for the year of timestamp and matches on SampleCount alone,
        /// returning all of that year's rows with this count.
        /// </summary>
        public Table GetSlagSampleEvent(DateTime timestamp, ushort sampleCount)
        {
            try
            {
                string q = "SELECT * FROM SlagSample WHERE SampleCount = @SampleCount ";
                var param = new Dictionary<string, object>();
                param.Add("SampleCount", sampleCount);

                return QuerySlagSample(timestamp, timestamp, q, param);
            }
            catch (DataAccessException) { return null; }
        }
        /// <summary>
        /// Checks yearly files from the current local year back to 2010 and returns every sample of
        /// the heat, ascending by Timestamp, from the first file that has any. Samples in earlier
        /// years are not added.
        /// </summary>
        public Table GetSlagSampleEvent(long heatNumber)
        {
            try
            {
                string q = "SELECT * FROM SlagSample WHERE HeatNumber = @HeatNumber ORDER BY Timestamp ASC ";
                var param = new Dictionary<string, object>();
                param.Add("HeatNumber", heatNumber);

                // Goes back in history in order to find the heat.
                for (int i = DateTime.Now.Year; i >= 2010; i--)
                {
                    DateTime ts = new DateTime(i, 1, 1);
                    var t = QuerySlagSample(ts, ts, q, param);
                    if (t != null)
                        return t;
                }
                //
                return null;
            }
            catch (DataAccessException) { return null; }
        }

        /// <summary>
        /// Returns all samples of the heat from the file for the year of utcStartTime only, or null
        /// if that file has none.
        /// </summary>
        public Table GetSlagSampleEvent(long heatNumber, DateTime utcStartTime)
        {
            try
            {
                string q = "SELECT * FROM SlagSample WHERE HeatNumber = @HeatNumber ORDER BY Timestamp ASC ";
                var param = new Dictionary<string, object>();
                param.Add("HeatNumber", heatNumber);

                var t = QuerySlagSample(utcStartTime, utcStartTime, q, param);
                if (t != null)
                    return t;
                //
                return null;
            }
            catch (DataAccessException) { return null; }
        }


        #endregion

        #region SaveEvent

        /// <summary>
        /// Inserts one line within the caller's transaction. The statement lists SampleCount,
        /// Timestamp and HeatNumber first, then every other DBColumns column in order, with
        /// matching @ placeholders and parameters.
        /// </summary>
        public void SaveSlagSampleEvent(SQLiteTransaction trans, DataLine log)
        {
            StringCollection[] cols = SlagSampleUtils.DBColumns;

            var sb = new StringBuilder("INSERT INTO `SlagSample`");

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
            // Unboxing needs exactly a ushort, a DateTime and a long in the line, or it throws
            // InvalidCastException before the insert.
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

                if (columnName != "Timestamp" && columnName != "SampleCount" && columnName != "HeatNumber")
                    sql_params.Add(new SQLiteParameter(columnName, log[columnName]));
            }
            //
            this.DataSource.ExecuteNonQuery(trans, sb.ToString(), sql_params.ToArray());
        }

        /// <summary>
        /// For each line, opens or creates the file for its Timestamp year and commits the line in
        /// its own transaction. A failure rolls back that line and rethrows, leaving earlier lines
        /// committed. A year outside 2000–2100 gives a null connection and an ApplicationException.
        /// </summary>
        public void SaveSlagSampleEvent(Table log)
        {
            if (log.Count > 0)
            {
                foreach (DataLine ln in log)
                {
                    // Iterates for each year. The year is taken from Timestamp.
                    DateTime ts = (DateTime)ln["Timestamp"];
                    //
                    using (SQLiteConnection conn = GetSlagSampleConnection(ts.Year, true))
                    {
                        if (conn != null)
                        {
                            if (conn.State != System.Data.ConnectionState.Open)
                                conn.Open();
                            //
                            var trans = conn.BeginTransaction();
                            try
                            {
                                SaveSlagSampleEvent(trans, ln);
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
