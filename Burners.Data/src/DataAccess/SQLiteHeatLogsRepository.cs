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
    /// Heat logs in yearly SQLite files, BasePath\yyyy\HeatLogs{yyyy}.sqlite, each holding the
    /// HeatLogs table (HeatLogsUtils columns, one row per heat keyed by StartTime) and the water
    /// leak tables WaterLeakEvent and WaterLeakDetection (WaterLeakEventUtils columns). A heat
    /// goes in the file of its StartTime year, an event in the file of its Timestamp year. The
    /// external logs are read from the ExternalLogs folder beside BasePath.
    /// </summary>
    public class SQLiteHeatLogsRepository : BaseHeatLogsRepository
    {
        /// <summary>
        /// The first year searched when looking for a heat or event by number.
        /// </summary>
        private const int FirstYear = 2010;

        public SQLiteHeatLogsRepository(SQLiteDataSource ds)
            : base(ds)
        {
            if (!Directory.Exists(ds.Context.BasePath))
                Directory.CreateDirectory(ds.Context.BasePath);
        }

        #region Connections and tables

        /// <summary>
        /// Connection to the file of the year, its tables created when absent. Without
        /// createIfNull a missing file gives null; years outside 2000 to 2100 always give null.
        /// </summary>
        public SQLiteConnection GetConnection(int utcYear, bool createIfNull)
        {
            if (utcYear > 2100 || utcYear < 2000)
                return null;

            string path = string.Format(CultureInfo.InvariantCulture, "{0}\\{1:0000}\\", Context.BasePath, utcYear);
            if (!Directory.Exists(path))
            {
                if (!createIfNull)
                    return null;
                Directory.CreateDirectory(path);
            }

            string pathComplete = string.Format(CultureInfo.InvariantCulture, "{0}HeatLogs{1:0000}.sqlite", path, utcYear);
            if (!File.Exists(pathComplete) && !createIfNull)
                return null;

            return (SQLiteConnection)_dataSource.GetConnection(pathComplete, new Dictionary<string, CreateTableHandler>()
            {
                { "HeatLogs", CreateHeatLogsTable },
                { "WaterLeakEvent", CreateWaterLeakEventTable },
                { "WaterLeakDetection", CreateWaterLeakDetectionTable }
            });
        }

        protected void CreateHeatLogsTable(System.Data.IDbConnection conn)
        {
            CreateTable(conn, "HeatLogs", HeatLogsUtils.DBColumns, "StartTime");
        }

        protected void CreateWaterLeakEventTable(System.Data.IDbConnection conn)
        {
            CreateTable(conn, "WaterLeakEvent", WaterLeakEventUtils.DBColumns, "Timestamp");
        }

        protected void CreateWaterLeakDetectionTable(System.Data.IDbConnection conn)
        {
            CreateTable(conn, "WaterLeakDetection", WaterLeakEventUtils.WLD_DBColumns, null);
        }

        /// <summary>
        /// The key column is NOT NULL PRIMARY KEY, the others NULL. The connection is closed on
        /// exit.
        /// </summary>
        private void CreateTable(System.Data.IDbConnection conn, string table, StringCollection[] cols, string key)
        {
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                    conn.Open();

                var q = new StringBuilder(string.Format("CREATE TABLE IF NOT EXISTS `{0}` (", table));
                for (int i = 0; i < cols.Length; i++)
                {
                    q.Append(string.Format("`{0}` {1} {2}", cols[i][0], cols[i][1], cols[i][0] == key ? "NOT NULL PRIMARY KEY" : "NULL"));
                    if (i < cols.Length - 1)
                        q.Append(", ");
                }
                q.Append(")");

                using (System.Data.IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = q.ToString();
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                if (conn.State == System.Data.ConnectionState.Open)
                    conn.Close();
            }
        }

        /// <summary>
        /// BasePath's sibling folder ExternalLogs, where SQLiteExternalLogsRepository keeps
        /// ExternalLogs{yyyy}.sqlite per year.
        /// </summary>
        private string GetExternalLogsFile(int utcYear)
        {
            var dir = Path.Combine(Directory.GetParent(Context.BasePath.TrimEnd('\\', '/')).FullName, "ExternalLogs");
            // Built with Path.Combine: the path goes to ATTACH, which SQLite takes as it is.
            return Path.Combine(Path.Combine(dir, utcYear.ToString("0000", CultureInfo.InvariantCulture)),
                string.Format(CultureInfo.InvariantCulture, "ExternalLogs{0:0000}.sqlite", utcYear));
        }

        #endregion

        #region Query helpers

        /// <summary>
        /// Runs the query on each yearly file from utcTo's year down to utcFrom's and joins the
        /// rows, oldest year first. prepare may attach databases to the open connection and
        /// returns the query text for the year. Null when no file yields a row.
        /// </summary>
        private Table QueryYears(int yearFrom, int yearTo, Func<SQLiteConnection, int, string> prepare, Dictionary<string, object> param)
        {
            if (yearFrom > yearTo)
            {
                int aux = yearFrom;
                yearFrom = yearTo;
                yearTo = aux;
            }

            Table resultTable = null;
            for (int year = yearTo; year >= yearFrom; year--)
            {
                using (SQLiteConnection conn = GetConnection(year, false))
                {
                    if (conn == null)
                        continue;

                    if (conn.State != System.Data.ConnectionState.Open)
                        conn.Open();

                    string query = prepare(conn, year);
                    var sql_params = new List<SQLiteParameter>();
                    if (param != null)
                        foreach (var p in param)
                            sql_params.Add(new SQLiteParameter(p.Key, p.Value));

                    Table t;
                    if (_dataSource.ExecuteQuery(out t, conn, query, sql_params.ToArray()) > 0)
                    {
                        if (resultTable != null)
                            t.Union(resultTable);
                        resultTable = t;
                    }
                }
            }

            return resultTable;
        }

        private Table Query(DateTime utcFrom, DateTime utcTo, string query, Dictionary<string, object> param)
        {
            return QueryYears(utcFrom.Year, utcTo.Year, (conn, year) => query, param);
        }

        /// <summary>
        /// Runs the query year by year, from yearFrom towards yearTo, and returns the first year's
        /// rows found.
        /// </summary>
        private Table QueryFirst(int yearFrom, int yearTo, string query, Dictionary<string, object> param)
        {
            int step = yearFrom <= yearTo ? 1 : -1;
            for (int year = yearFrom; year != yearTo + step; year += step)
            {
                var t = QueryYears(year, year, (conn, y) => query, param);
                if (t != null)
                    return t;
            }
            return null;
        }

        /// <summary>
        /// Runs a statement on the file of the year, created when absent, in one transaction.
        /// </summary>
        private int Execute(int utcYear, string sql, Dictionary<string, object> param)
        {
            using (SQLiteConnection conn = GetConnection(utcYear, true))
            {
                if (conn == null)
                    throw new ApplicationException(string.Format("The connection could not be created for HeatLogs year {0}.", utcYear));

                var sql_params = new List<SQLiteParameter>();
                foreach (var p in param)
                    sql_params.Add(new SQLiteParameter(p.Key, p.Value));

                return _dataSource.ExecuteNonQuery(conn, sql, sql_params.ToArray());
            }
        }

        private static Dictionary<string, object> Params(params object[] nameValues)
        {
            var param = new Dictionary<string, object>();
            for (int i = 0; i < nameValues.Length; i += 2)
                param.Add((string)nameValues[i], nameValues[i + 1]);
            return param;
        }

        /// <summary>
        /// A heat is in the span when it starts and ends inside it; with partialInclusive, when
        /// any part of it (a heat still running has no EndTime) falls inside it.
        /// </summary>
        private static string SpanCondition(string alias, bool partialInclusive)
        {
            if (partialInclusive)
                return string.Format("{0}StartTime <= @To AND ({0}EndTime IS NULL OR {0}EndTime >= @From)", alias);
            return string.Format("{0}StartTime >= @From AND {0}EndTime IS NOT NULL AND {0}EndTime <= @To", alias);
        }

        private static void CheckQueryString(string text)
        {
            if (!SQLiteDataSource.IsValidSQLQueryString(text))
                throw new ArgumentException(text + " is not a valid query string.");
        }

        #endregion

        #region HeatLogs

        /// <summary>
        /// The heats of a span (a heat's own span gives that heat's packages, not its neighbours',
        /// whose stamped ends and starts overlap it by a moment); at one instant, the heat running then.
        /// </summary>
        public override Table GetLogsTable(string fieldNames, DateTime utcFrom, DateTime utcTo)
        {
            return GetLogsTable(fieldNames, utcFrom, utcTo, utcFrom == utcTo);
        }

        public override Table GetLogsTable(string fieldNames, DateTime utcFrom, DateTime utcTo, bool partialInclusive)
        {
            CheckQueryString(fieldNames);
            string q = "SELECT " + fieldNames + " FROM HeatLogs WHERE " + SpanCondition("", partialInclusive) + " ORDER BY StartTime ASC";
            return Query(utcFrom, utcTo, q, Params("From", utcFrom, "To", utcTo));
        }

        /// <summary>
        /// The heat running at the timestamp: the one started last (the heat before it is stamped
        /// as ended a moment after the next one started).
        /// </summary>
        public override Table GetLogsTable(DateTime utcTimestamp)
        {
            string q = "SELECT * FROM HeatLogs WHERE " + SpanCondition("", true) + " ORDER BY StartTime DESC";
            return Query(utcTimestamp, utcTimestamp, q, Params("From", utcTimestamp, "To", utcTimestamp));
        }

        /// <summary>
        /// The latest heat with this number, searched from the current year back.
        /// </summary>
        public override Table GetLogsTable(long heatNumber)
        {
            string q = "SELECT * FROM HeatLogs WHERE HeatNumber = @HeatNumber ORDER BY StartTime DESC LIMIT 1";
            return QueryFirst(DateTime.UtcNow.Year, FirstYear, q, Params("HeatNumber", heatNumber));
        }

        public override Table GetLogsByStartTimeTable(DateTime utcFrom, DateTime utcTo)
        {
            return GetLogsByStartTimeTable(utcFrom, utcTo, "StartTime ASC");
        }

        public override Table GetLogsByStartTimeTable(DateTime utcFrom, DateTime utcTo, string orderBy)
        {
            CheckQueryString(orderBy);
            string q = "SELECT * FROM HeatLogs WHERE StartTime >= @From AND StartTime <= @To ORDER BY " + orderBy;
            return Query(utcFrom, utcTo, q, Params("From", utcFrom, "To", utcTo));
        }

        public override int CountLogsTable(DateTime utcFrom, DateTime utcTo, bool partialInclusive)
        {
            string q = "SELECT COUNT(*) AS Count FROM HeatLogs WHERE " + SpanCondition("", partialInclusive);
            var t = Query(utcFrom, utcTo, q, Params("From", utcFrom, "To", utcTo));
            int count = 0;
            if (t != null)
                foreach (DataLine line in t)
                    count += Convert.ToInt32(line["Count"]);
            return count;
        }

        /// <summary>
        /// Adds the heat's row with its start time only; a heat already there is kept.
        /// </summary>
        public override void NewHeatLog(DateTime utcStartTime)
        {
            Execute(utcStartTime.Year, "INSERT OR IGNORE INTO `HeatLogs` (`StartTime`) VALUES (@StartTime)", Params("StartTime", utcStartTime));
        }

        public override void SaveHeatNumber(DateTime utcStartTime, long heatNumber)
        {
            UpdateHeatResume(utcStartTime, new Dictionary<string, object>() { { "HeatNumber", heatNumber } });
        }

        /// <summary>
        /// Writes the first row's non-null HeatLogs columns, StartTime aside, into the heat's row.
        /// </summary>
        public override void SaveHeatResume(DateTime utcStartTime, Table heatResume)
        {
            if (heatResume == null || heatResume.Count == 0)
                return;

            var heatColumns = HeatLogsUtils.Columns;
            var values = new Dictionary<string, object>();
            foreach (Column col in heatResume.Columns)
            {
                var value = heatResume[0][col.Name];
                if (col.Name != "StartTime" && heatColumns.Contains(col.Name) && value != null)
                    values.Add(col.Name, value);
            }
            UpdateHeatResume(utcStartTime, values);
        }

        /// <summary>
        /// Sets the given columns of the heat's row, adding the row when absent.
        /// </summary>
        public override void UpdateHeatResume(DateTime utcStartTime, IDictionary<string, object> values)
        {
            NewHeatLog(utcStartTime);
            if (values == null || values.Count == 0)
                return;

            var param = Params("StartTime", utcStartTime);
            var sb = new StringBuilder("UPDATE `HeatLogs` SET ");
            int i = 0;
            foreach (var kvp in values)
            {
                string name = "p" + i;
                sb.Append(string.Format("{0}`{1}` = @{2}", i > 0 ? ", " : "", kvp.Key.Replace("`", "``"), name));
                param.Add(name, kvp.Value);
                i++;
            }
            sb.Append(" WHERE `StartTime` = @StartTime");
            Execute(utcStartTime.Year, sb.ToString(), param);
        }

        /// <summary>
        /// The first heat starting after the timestamp, or null.
        /// </summary>
        public override Table GetNextHeat(DateTime utcTimestamp)
        {
            string q = "SELECT * FROM HeatLogs WHERE StartTime > @Ts ORDER BY StartTime ASC LIMIT 1";
            return QueryFirst(utcTimestamp.Year, Math.Max(utcTimestamp.Year, DateTime.UtcNow.Year), q, Params("Ts", utcTimestamp));
        }

        /// <summary>
        /// The last heat starting before the timestamp, or null.
        /// </summary>
        public override Table GetPreviousHeat(DateTime utcTimestamp)
        {
            string q = "SELECT * FROM HeatLogs WHERE StartTime < @Ts ORDER BY StartTime DESC LIMIT 1";
            return QueryFirst(utcTimestamp.Year, Math.Min(utcTimestamp.Year, FirstYear), q, Params("Ts", utcTimestamp));
        }

        public override DateTime GetLastHeatStartTime(long heatNumber)
        {
            var t = GetLogsTable(heatNumber);
            if (t != null && t.Count > 0)
                return (DateTime)t[0]["StartTime"];
            return DateTime.MinValue;
        }

        #endregion

        #region External logs

        /// <summary>
        /// The columns of the year's ExternalLogs table; none when its file is absent.
        /// </summary>
        public override string[] GetExternalVariables(int year)
        {
            var columns = new List<string>();
            string file = GetExternalLogsFile(year);
            if (!File.Exists(file))
                return columns.ToArray();

            using (var conn = (SQLiteConnection)_dataSource.GetConnection(file, null))
            {
                conn.Open();
                using (var select = new SQLiteCommand("PRAGMA table_info (ExternalLogs)", conn))
                using (var dr = select.ExecuteReader())
                {
                    while (dr.Read())
                        columns.Add(dr.GetString(dr.GetOrdinal("name")));
                }
            }
            return columns.ToArray();
        }

        /// <summary>
        /// Heat columns (a.) and external columns (b.) joined on HeatNumber. Where a year has no
        /// external logs, its external columns come back empty.
        /// </summary>
        public override Table GetHeatLogsTableExtended(string heatColumns, string externalColumns, DateTime utcFrom, DateTime utcTo, bool partialInclusive)
        {
            var heats = new List<string>();
            foreach (var c in heatColumns.Split(','))
                if (c.Trim().Length > 0)
                    heats.Add(c.Trim());
            var externals = new List<string>();
            if (!string.IsNullOrEmpty(externalColumns))
                foreach (var c in externalColumns.Split(','))
                    if (c.Trim().Length > 0)
                        externals.Add(c.Trim());
            return QueryHeatsAndExternals(heats, externals, utcFrom, utcTo, partialInclusive);
        }

        /// <summary>
        /// Columns named in one list: HeatLogs columns are read from the heats, the others from
        /// the external logs (an "ExternalLog.X" path, as the heat trends name it, reads column X).
        /// </summary>
        public override Table GetLogsTableVer2(string strColumnNames, DateTime utcFrom, DateTime utcTo, bool partialInclusive)
        {
            var heatCols = HeatLogsUtils.Columns;
            var heats = new List<string>();
            var externals = new List<string>();
            foreach (var c in strColumnNames.Split(','))
            {
                string name = c.Trim();
                if (name.Length == 0)
                    continue;
                if (heatCols.Contains(name) || name == "*")
                    heats.Add(name);
                else if (heatCols.Contains(name.Substring(name.LastIndexOf('.') + 1)))
                    heats.Add(name);   // a variable path ("HeatStatus.POn") reads its heat column, named by the path
                else
                    externals.Add(name);
            }
            return QueryHeatsAndExternals(heats, externals, utcFrom, utcTo, partialInclusive);
        }

        private Table QueryHeatsAndExternals(List<string> heats, List<string> externals, DateTime utcFrom, DateTime utcTo, bool partialInclusive)
        {
            CheckQueryString(string.Join(",", heats.ToArray()) + "," + string.Join(",", externals.ToArray()));
            return QueryYears(utcFrom.Year, utcTo.Year, (conn, year) =>
            {
                string file = GetExternalLogsFile(year);
                bool attached = externals.Count > 0 && File.Exists(file);
                if (attached)
                {
                    using (var command = conn.CreateCommand())
                    {
                        command.CommandText = "ATTACH @ExternalsPath AS ext";
                        command.Parameters.AddWithValue("@ExternalsPath", file);
                        command.ExecuteNonQuery();
                    }
                }

                var cols = new List<string>();
                foreach (var h in heats)
                    cols.Add(h == "*" ? "a.*" : "a.`" + h.Substring(h.LastIndexOf('.') + 1) + "` AS `" + h + "`");
                foreach (var e in externals)
                    cols.Add(attached ? "b.`" + (e.StartsWith("ExternalLog.") ? e.Substring(12) : e) + "` AS `" + e + "`" : "NULL AS `" + e + "`");

                return "SELECT " + string.Join(", ", cols.ToArray()) + " FROM HeatLogs a" +
                    (attached ? " LEFT JOIN ext.ExternalLogs b ON a.HeatNumber = b.HeatNumber" : "") +
                    " WHERE " + SpanCondition("a.", partialInclusive) + " ORDER BY a.StartTime ASC";
            }, Params("From", utcFrom, "To", utcTo));
        }

        #endregion

        #region Water leak

        /// <summary>
        /// Saves each row in the file of its Timestamp year, replacing an event with the same
        /// timestamp. Returns the rows written.
        /// </summary>
        public override int SaveWaterLeakEvent(Table data)
        {
            return Insert("WaterLeakEvent", WaterLeakEventUtils.Columns, data);
        }

        public override int SaveWaterLeakDetection(Table data)
        {
            return Insert("WaterLeakDetection", WaterLeakEventUtils.WLD_Columns, data);
        }

        private int Insert(string table, ColumnSet columns, Table data)
        {
            int count = 0;
            foreach (DataLine line in data)
            {
                var names = new List<string>();
                var param = new Dictionary<string, object>();
                foreach (Column col in columns)
                {
                    if (data.Columns.Contains(col.Name))
                    {
                        names.Add(col.Name);
                        param.Add(col.Name, line[col.Name]);
                    }
                }
                string sql = string.Format("INSERT OR REPLACE INTO `{0}` (`{1}`) VALUES (@{2})", table,
                    string.Join("`, `", names.ToArray()), string.Join(", @", names.ToArray()));
                count += Execute(((DateTime)line["Timestamp"]).Year, sql, param);
            }
            return count;
        }

        public override int DeleteWaterLeakEvent(DateTime utcTimestamp)
        {
            return Execute(utcTimestamp.Year, "DELETE FROM `WaterLeakEvent` WHERE `Timestamp` = @Ts", Params("Ts", utcTimestamp));
        }

        public override Table GetWaterLeakEvents(DateTime utcFrom, DateTime utcTo)
        {
            return GetWaterLeakEvents(utcFrom, utcTo, -1, true);
        }

        /// <summary>
        /// Events in the span, its ends included when partialInclusive; a limit of zero or less
        /// adds no LIMIT (which applies per yearly file).
        /// </summary>
        public override Table GetWaterLeakEvents(DateTime utcFrom, DateTime utcTo, int limit, bool partialInclusive)
        {
            return GetPoints("WaterLeakEvent", utcFrom, utcTo, limit, partialInclusive);
        }

        private Table GetPoints(string table, DateTime utcFrom, DateTime utcTo, int limit, bool partialInclusive)
        {
            string op = partialInclusive ? "=" : "";
            string q = string.Format("SELECT * FROM {0} WHERE Timestamp >{1} @From AND Timestamp <{1} @To ORDER BY Timestamp ASC", table, op);
            if (limit > 0)
                q += " LIMIT " + limit;
            return Query(utcFrom, utcTo, q, Params("From", utcFrom, "To", utcTo));
        }

        /// <summary>
        /// The events of the heat, in the latest year holding any.
        /// </summary>
        public override Table GetWaterLeakEvents(long heatNumber)
        {
            string q = "SELECT * FROM WaterLeakEvent WHERE HeatNumber = @HeatNumber ORDER BY Timestamp ASC";
            return QueryFirst(DateTime.UtcNow.Year, FirstYear, q, Params("HeatNumber", heatNumber));
        }

        /// <summary>
        /// The events of the heat in the file of the timestamp's year.
        /// </summary>
        public override Table GetWaterLeakEvents(long heatNumber, DateTime utcTimestamp)
        {
            string q = "SELECT * FROM WaterLeakEvent WHERE HeatNumber = @HeatNumber ORDER BY Timestamp ASC";
            return Query(utcTimestamp, utcTimestamp, q, Params("HeatNumber", heatNumber));
        }

        public override Table GetWaterLeakDetections(DateTime utcFrom, DateTime utcTo, bool partialInclusive)
        {
            return GetPoints("WaterLeakDetection", utcFrom, utcTo, -1, partialInclusive);
        }

        public override Table GetWaterLeakDetections(DateTime utcFrom, DateTime utcTo)
        {
            return GetWaterLeakDetections(utcFrom, utcTo, true);
        }

        public override Table GetWaterLeakDetectionsHistory()
        {
            return QueryYears(FirstYear, DateTime.UtcNow.Year, (conn, year) => "SELECT * FROM WaterLeakDetection ORDER BY Timestamp ASC", null);
        }

        public override Table GetNextWaterLeakEvent(DateTime utcTimestamp)
        {
            string q = "SELECT * FROM WaterLeakEvent WHERE Timestamp > @Ts ORDER BY Timestamp ASC LIMIT 1";
            return QueryFirst(utcTimestamp.Year, Math.Max(utcTimestamp.Year, DateTime.UtcNow.Year), q, Params("Ts", utcTimestamp));
        }

        public override Table GetPreviousWaterLeakEvent(DateTime utcTimestamp)
        {
            string q = "SELECT * FROM WaterLeakEvent WHERE Timestamp < @Ts ORDER BY Timestamp DESC LIMIT 1";
            return QueryFirst(utcTimestamp.Year, Math.Min(utcTimestamp.Year, FirstYear), q, Params("Ts", utcTimestamp));
        }

        /// <summary>
        /// One row per yearly file with the events counted over the last day, week and month
        /// before utcFrom.
        /// </summary>
        public override Table GetStatistics(DateTime utcFrom)
        {
            string q = "SELECT " +
                "(SELECT COUNT(*) FROM WaterLeakEvent WHERE Timestamp > @Day AND Timestamp <= @From) AS DayEvents, " +
                "(SELECT COUNT(*) FROM WaterLeakEvent WHERE Timestamp > @Week AND Timestamp <= @From) AS WeekEvents, " +
                "(SELECT COUNT(*) FROM WaterLeakEvent WHERE Timestamp > @Month AND Timestamp <= @From) AS MonthEvents";
            var month = utcFrom.AddMonths(-1);
            return Query(month, utcFrom, q, Params("From", utcFrom, "Day", utcFrom.AddDays(-1), "Week", utcFrom.AddDays(-7), "Month", month));
        }

        /// <summary>
        /// One row per heat of the month before utcFrom: StartTime, HeatNumber, the events
        /// reported (Reported) and the leaks detected (Detected) for it.
        /// </summary>
        public override Table GetFullStatistics(DateTime utcFrom)
        {
            string q = "SELECT h.StartTime, h.HeatNumber, " +
                "(SELECT COUNT(*) FROM WaterLeakEvent e WHERE e.HeatNumber = h.HeatNumber) AS Reported, " +
                "(SELECT COUNT(*) FROM WaterLeakDetection d WHERE d.HeatNumber = h.HeatNumber) AS Detected " +
                "FROM HeatLogs h WHERE h.StartTime > @Month AND h.StartTime <= @From ORDER BY h.StartTime ASC";
            var month = utcFrom.AddMonths(-1);
            return Query(month, utcFrom, q, Params("From", utcFrom, "Month", month));
        }

        /// <summary>
        /// Heats starting in the span with a leak detection or a reported event; Detected is the
        /// time of the heat's first detection (MinValue when none), AbnormalVapor the heat's alarm.
        /// </summary>
        public override Table GetHeatsWLDetectionAndEvents(DateTime utcFrom, DateTime utcTo)
        {
            string q = "SELECT h.HeatNumber, h.StartTime, h.EndTime, h.Duration, h.AbnormalVapor, d.Timestamp AS Detected FROM HeatLogs h " +
                "LEFT JOIN WaterLeakDetection d ON d.HeatNumber = h.HeatNumber " +
                "WHERE h.StartTime >= @From AND h.StartTime <= @To " +
                "AND (d.Timestamp IS NOT NULL OR EXISTS (SELECT 1 FROM WaterLeakEvent e WHERE e.HeatNumber = h.HeatNumber)) " +
                "GROUP BY h.StartTime ORDER BY h.StartTime ASC";
            return Query(utcFrom, utcTo, q, Params("From", utcFrom, "To", utcTo));
        }

        public override Table GetHeatsWLDetection(DateTime utcFrom, DateTime utcTo, bool partialInclusive)
        {
            string q = "SELECT * FROM HeatLogs WHERE " + SpanCondition("", partialInclusive) +
                " AND HeatNumber IN (SELECT HeatNumber FROM WaterLeakDetection) ORDER BY StartTime ASC";
            return Query(utcFrom, utcTo, q, Params("From", utcFrom, "To", utcTo));
        }

        public override Table GetHeatsWLDetection(DateTime utcFrom, DateTime utcTo)
        {
            return GetHeatsWLDetection(utcFrom, utcTo, true);
        }

        /// <summary>
        /// Composite with Table "Data": the heat columns named by paths (a path's text after the
        /// last dot) plus LeakEvent, the EventType of the heat's event if any, one row per heat
        /// of the span; and Table "Stats" with EventsCount, the events in the span.
        /// </summary>
        public override Composite GetHeatsWLEvents(IList<string> paths, DateTime utcFrom, DateTime utcTo)
        {
            var heatCols = HeatLogsUtils.Columns;
            var cols = new List<string>();
            var columnPaths = new Dictionary<string, string>();
            foreach (var path in paths)
            {
                string column = path.Substring(path.LastIndexOf('.') + 1);
                if (columnPaths.ContainsKey(column))
                    continue;
                if (path.StartsWith("wle.") && column != "LeakEvent" && WaterLeakEventUtils.Columns.Contains(column))
                    cols.Add("IFNULL(e.`" + column + "`, 0) AS `" + column + "`");
                else if (heatCols.Contains(column))
                    cols.Add("h.`" + column + "`");
                else if (column != "LeakEvent")
                    continue;
                columnPaths.Add(column, path);
            }
            cols.Add("IFNULL(e.EventType, 0) AS LeakEvent");

            string q = "SELECT " + string.Join(", ", cols.ToArray()) + " FROM HeatLogs h " +
                "LEFT JOIN WaterLeakEvent e ON e.HeatNumber = h.HeatNumber " +
                "WHERE " + SpanCondition("h.", true) + " AND h.EndTime IS NOT NULL GROUP BY h.StartTime ORDER BY h.StartTime ASC";
            var data = Query(utcFrom, utcTo, q, Params("From", utcFrom, "To", utcTo)) ?? new Table() { Columns = new ColumnSet() };
            data.Name = "Data";
            // The client names each column's series by the path it asked for.
            foreach (var kvp in columnPaths)
                if (data.Columns.Contains(kvp.Key))
                    data.Properties[kvp.Key] = kvp.Value;

            var stats = new Table("Stats");
            stats.Columns = new ColumnSet();
            stats.Columns.Add("EventsCount", typeof(int));
            stats.Columns.Add("HeatsCount", typeof(int));
            stats.Columns.Add("AlarmsCount", typeof(int));
            var events = GetWaterLeakEvents(utcFrom, utcTo);
            var detections = GetHeatsWLDetection(utcFrom, utcTo);
            var line = stats.NewDataLine();
            line["EventsCount"] = events == null ? 0 : events.Count;
            line["HeatsCount"] = data.Count;
            line["AlarmsCount"] = detections == null ? 0 : detections.Count;
            stats.Add(line);

            var result = new Composite("HeatsWLEvents");
            result.Add("Data", data);
            result.Add("Stats", stats);
            return result;
        }

        /// <summary>
        /// True when the last first-sight (1) or fix (2) event before the timestamp is a first
        /// sight, searching back from the timestamp's year.
        /// </summary>
        public override bool IsWaterLeakActive(DateTime utcTs)
        {
            string q = "SELECT EventType FROM WaterLeakEvent WHERE Timestamp <= @Ts AND EventType IN (1, 2) ORDER BY Timestamp DESC LIMIT 1";
            var t = QueryFirst(utcTs.Year, Math.Min(utcTs.Year, FirstYear), q, Params("Ts", utcTs));
            return t != null && t.Count > 0 && Convert.ToInt32(t[0]["EventType"]) == 1;
        }

        #endregion
    }
}
