/*
 * Stores diagnostic log entries in one SQLite file per UTC day and reads them back as
 * '$'-separated text lines. GetConnection maps a date to a file under year and month folders, and
 * it creates those folders and the Diagnostics table only on the writing path. AddLog inserts rows
 * that way, either one at a time or from a serialized batch. Readers build a time-window query and
 * pass it to QueryDiagnostics, which runs it against each existing daily file from the newest day
 * to the oldest and merges the results. GetHourLog and GetDayLog turn rows into strings,
 * GetMonthLog chains days, and GetLogBefore walks back through hours to collect entries older than
 * a given moment.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Burners.Diagnostics;
using Kernel.Message;

namespace Burners.Data.DataAccess
{
    public class SQLiteDiagnosticsRepository : IDiagnosticsRepository
    {

        #region "Instance Variables"
        /// <summary>
        /// The data source supplies connections, query execution and the base path. Every method
        /// depends on it, and Dispose releases it, so the repository owns it once constructed.
        /// </summary>
        protected IDataSource _dataSource;
        #endregion"Instance Variables"

        #region "Constructor\Init\Dispose "
        public SQLiteDiagnosticsRepository(IDataSource ds)
        {
            _dataSource = ds;
        }
        #endregion

        #region "SQLite Specific Methods"

        /// <summary>
        /// Returns null for a year outside 2000 to 2100, a month outside 1 to 12 or a day outside 1
        /// to 31, without checking that the day exists in that month. With createIfNull false it
        /// also returns null when the daily file is missing, so readers never create files or
        /// folders. With it true, missing folders are created and the data source gets a map that
        /// ties the Diagnostics table to CreateDiagnosticsTable.
        /// </summary>
        public SQLiteConnection GetConnection(int utcYear, int utcMonth, int utcDay, bool createIfNull)
        {
            if ((utcYear > 2100 || utcYear < 2000) || (utcMonth > 12 || utcMonth < 1) || (utcDay > 31 || utcDay < 1))
            {
                return null;
            }

            // The folder path is built in two steps: first the base path plus the four-digit year,
            // then that plus the two-digit month, so month 3 becomes folder 03.
            string _yearDir = string.Format(CultureInfo.InvariantCulture, "{0}\\{1:0000}\\", Context.BasePath, utcYear);
            if (!Directory.Exists(_yearDir))
            {
                if (createIfNull)
                {
                    Directory.CreateDirectory(_yearDir);
                }
            }

            _yearDir = string.Format(CultureInfo.InvariantCulture, "{0}\\{1:00}\\", _yearDir, utcMonth);
            if (!Directory.Exists(_yearDir))
            {
                if (createIfNull)
                {
                    Directory.CreateDirectory(_yearDir);
                }
            }

            // The file name repeats the full date as zero-padded year, month and day digits, so
            // each UTC day has exactly one file; day 7 of month 3 ends in 0307.sqlite.
            string _dbPath = string.Format(CultureInfo.InvariantCulture, "{0}{1:0000}{2:00}{3:00}.sqlite", _yearDir, utcYear, utcMonth, utcDay);
            if (!File.Exists(_dbPath))
            {
                if (!createIfNull)
                {
                    return null;
                }
            }
            // Only the writing path passes the table map. Reads pass null and so rely on the file
            // already holding the table.
            if (createIfNull)
            {
                return (SQLiteConnection)_dataSource.GetConnection(_dbPath, new Dictionary<string, CreateTableHandler>()
                {
                    { "Diagnostics", CreateDiagnosticsTable }
                });
            }

            return (SQLiteConnection)_dataSource.GetConnection(_dbPath, null);
        }

        /// <summary>
        /// Leaves the connection closed whatever happens: it opens the connection if needed, runs
        /// the create statement and closes it in finally, while any error still reaches the caller.
        /// IF NOT EXISTS makes repeat calls on a file that already has the table harmless.
        /// </summary>
        protected void CreateDiagnosticsTable(IDbConnection conn)
        {
            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                // Count is the only nullable column; every other field must be present on insert.
                StringBuilder sb = new StringBuilder("CREATE TABLE IF NOT EXISTS `Diagnostics` (");
                sb.Append("`Id` INTEGER  PRIMARY KEY AUTOINCREMENT NOT NULL, ");
                sb.Append("`TimeStamp` TIMESTAMP NOT NULL, ");
                sb.Append("`Priority` VARCHAR(25) NOT NULL, ");
                sb.Append("`Source` TEXT NOT NULL, ");
                sb.Append("`Message` TEXT NOT NULL, ");
                sb.Append("`InnerData` TEXT NOT NULL, ");
                sb.Append("`Display` BOOLEAN NOT NULL, ");
                sb.Append("`Count` INTEGER NULL)");
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sb.ToString();
                    cmd.ExecuteNonQuery();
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
        }


        /// <summary>
        /// Takes a query and executes it against all the databases from the start date to be end date in REVERSE order.  All data is concatenated into the same table
        /// </summary>
        /// <param name="utcFrom"></param>
        /// <param name="utcTo"></param>
        /// <param name="query"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private Table QueryDiagnostics(DateTime utcFrom, DateTime utcTo, string query, Dictionary<string, object> param)
        {
            // Reversed bounds are swapped, so callers may pass the window in either order.
            if (utcFrom > utcTo)
            {
                DateTime newDate = utcFrom;
                utcFrom = utcTo;
                utcTo = newDate;
            }
            Table values = null;
            // Bounds are cut to midnight so the loop steps whole days. A window from 23:30 to
            // 00:30 visits both days, the later one first.
            DateTime dtStart = new DateTime(utcFrom.Year, utcFrom.Month, utcFrom.Day);
            DateTime dtEnd = new DateTime(utcTo.Year, utcTo.Month, utcTo.Day);
            for (DateTime dt = dtEnd; dt >= dtStart; dt = dt.AddDays(-1))
            {
                // Reads pass false, so a day without a file yields null and is skipped instead of
                // created.
                using (SQLiteConnection conn = GetConnection(dt.Year, dt.Month, dt.Day, false))
                {
                    if (conn != null)
                    {
                        if (conn.State != ConnectionState.Open)
                        {
                            conn.Open();
                        }

                        // Parameters are rebuilt for every day from the same name/value map, so
                        // each day's query gets its own SQLiteParameter objects.
                        List<SQLiteParameter> paramList = new List<SQLiteParameter>();
                        if (param != null)
                        {
                            foreach (KeyValuePair<string, object> kvp in param)
                            {
                                paramList.Add(new SQLiteParameter(kvp.Key, kvp.Value));
                            }
                        }

                        Table t;
                        // Only days that return rows change the result. Each new, older day's
                        // table receives Union with what has been gathered so far and then becomes
                        // the accumulated table. If no day returns rows the method returns null,
                        // which every caller checks.
                        if (_dataSource.ExecuteQuery(out t, conn, query, paramList.ToArray()) > 0)
                        {
                            if (values != null)
                            {
                                t.Union(values);
                            }
                            values = t;
                        }
                    }
                }
            }

            return values;
        }


        #endregion

        #region "General"

        /// <summary>
        /// Expects the buffer to unserialize into a composite whose Logs entry is a table of rows
        /// with Priority, Source, Message, InnerData, TimeStamp, Display and Count.
        /// </summary>
        public void AddLog(byte[] buffer)
        {
            Composite msg = MessageHandler.Unserialize(buffer);
            Table t = msg["Logs"] as Table;
            if (t.Count == 0)
            {
                return;
            }

            try
            {
                int priority = 0;
                int count = 0;
                string source = "";
                string message = "";
                string inner = "";
                DateTime timestamp = new DateTime();
                bool display = false;
                foreach (DataLine line in t)
                {
                    // A row whose fields fail conversion is skipped on its own. Because every
                    // field is reassigned before the insert, no value from a previous row carries
                    // over.
                    try
                    {
                        priority = Convert.ToInt32(line["Priority"]);
                        source = line["Source"].ToString();
                        message = line["Message"].ToString();
                        inner = line["InnerData"].ToString();
                        timestamp = (DateTime)line["TimeStamp"];
                        display = Convert.ToBoolean(line["Display"]);
                        count = Convert.ToInt32(line["Count"]);
                    }
                    catch
                    {
                        continue;
                    }

                    // An exception from an insert leaves the loop, so rows after the failing one
                    // are not stored. The error is appended with a UTC stamp to Errors.log in the
                    // base path.
                    AddLog(priority, source, message, inner, timestamp, display, count);
                }

            }
            catch(Exception ex)
            {
                // Remote logging failed .. log it locally
                File.AppendAllText(_dataSource.Context.BasePath + "\\Errors.log", string.Format("Timestamp: {0}\r\nException: {1}\r\n\r\n", DateTime.UtcNow, ex));
            }
        }

        public void AddLog(int priority, string source, string message, string innerData, DateTime timestamp, bool display)
        {
            // A single entry counts as one occurrence.
            AddLog(priority, source, message, innerData, timestamp, display, 1);
        }

        public void AddLog(int priority, string source, string message, string innerData, DateTime timestamp, bool display, int count){
            // The file is picked from the timestamp's own year, month and day as given, with no
            // time-zone conversion, and is created with its table if missing. A timestamp with a
            // year outside 2000 to 2100 gets no connection, so the entry is not written.
            using (SQLiteConnection conn = GetConnection(timestamp.Year, timestamp.Month, timestamp.Day, true))
            {
                if (conn != null)
                {
                    // The integer is stored as the name of the matching Priority enum member.
                    // Enum.GetName returns null for a number that is not a defined member.
                    string strPriority = Enum.GetName(typeof(Priority), priority);
                    string query = "INSERT INTO `Diagnostics` (`TimeStamp`, `Priority`, `Source`, `Message`, `InnerData`, `Display`, `Count`) VALUES (@TimeStamp, @Priority, @Source, @Message, @InnerData, @Display, @Count)";
                    
                    List<SQLiteParameter> param = new List<SQLiteParameter>();
                    param.Add(new SQLiteParameter("TimeStamp", timestamp));
                    param.Add(new SQLiteParameter("Priority", strPriority));
                    param.Add(new SQLiteParameter("Source", source));
                    param.Add(new SQLiteParameter("Message", message));
                    param.Add(new SQLiteParameter("InnerData", innerData));
                    param.Add(new SQLiteParameter("Display", display));
                    param.Add(new SQLiteParameter("Count", count));

                    // Goes through the DataSource property, which returns the same object as the
                    // field.
                    DataSource.ExecuteNonQuery(conn, query, param.ToArray());
                }
            }
        }


        public string[] GetHourLog(short hour, short day, short month, short year)
        {
            List<string> list = new List<string>();
            // The hour is taken as UTC and the window is half-open: the start is included and
            // start plus one hour is excluded, so an entry exactly on the next hour belongs to
            // that next hour.
            DateTime beginingOfHour = new DateTime(year, month, day, hour, 0, 0, DateTimeKind.Utc);

            Table values;
            string query = "SELECT * FROM `Diagnostics` WHERE `TimeStamp` >= @TS1 AND `TimeStamp` < @TS2 ORDER BY `TimeStamp` ASC";
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("TS1", beginingOfHour);
            param.Add("TS2", beginingOfHour.AddHours(1));
            // Both bounds fall on the same day except in the last hour, where the end is midnight
            // of the next day and that day's file is queried too. The SQL window still limits
            // which rows come back.
            values = QueryDiagnostics(beginingOfHour, beginingOfHour.AddHours(1), query, param);

            if (values != null)
            {
                foreach (DataLine dr in values)
                {
                    string source = Convert.ToString(dr["Source"]);
                    string message = Convert.ToString(dr["Message"]);
                    string innerData = Convert.ToString(dr["InnerData"]);
                    // Newlines become '/' and '$' becomes a space because '$' separates fields and
                    // each entry must stay on one line. GetLogBefore splits on '$' to read the
                    // timestamp back.
                    source = source.Replace('\n', '/').Replace('\r', '/').Replace('$', ' ');
                    message = message.Replace('\n', '/').Replace('\r', '/').Replace('$', ' ');
                    innerData = innerData.Replace('\n', '/').Replace('\r', '/').Replace('$', ' ');

                    // Fields are timestamp, priority name, source, message, inner data and
                    // display; the Count column is not included. The timestamp prints as
                    // four-digit year, month, day, a literal T, hours, minutes, seconds, a dot,
                    // milliseconds and a literal Z.
                    string strDiagnostic = string.Format(CultureInfo.InvariantCulture, "{0:yyyyMMddTHHmmss.fffZ}${1}${2}${3}${4}${5}",
                        (DateTime)dr["TimeStamp"], Convert.ToString(dr["Priority"]), source, message, innerData, Convert.ToString(dr["Display"]));
                    list.Add(strDiagnostic);
                }
            }

            return list.ToArray();
        }

        public string[] GetDayLog(short day, short month, short year)
        {
            List<string> list = new List<string>();
            DateTime beginingOfDay = new DateTime(year, month, day, 0, 0, 0, DateTimeKind.Utc);
            
            Table values;
            string query = "SELECT * FROM `Diagnostics` WHERE `TimeStamp` >= @TS1 AND `TimeStamp` < @TS2 ORDER BY `TimeStamp` ASC";
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("TS1", beginingOfDay);
            param.Add("TS2", beginingOfDay.AddDays(1));
            // The SQL window spans the whole day, but QueryDiagnostics gets start and start plus
            // one hour, which always lie on the same date, so only that day's file is opened.
            // AddLog files each entry under its timestamp's own date, so that one file is where
            // the day's entries are stored.
            values = QueryDiagnostics(beginingOfDay, beginingOfDay.AddHours(1), query, param);
            if (values != null)
            {
                foreach (DataLine dr in values)
                {
                    string source = Convert.ToString(dr["Source"]);
                    string message = Convert.ToString(dr["Message"]);
                    string innerData = Convert.ToString(dr["InnerData"]);

                    // So that I don't have to remove these later
                    source = source.Replace('\n', '/').Replace('\r', '/').Replace('$', ' ');
                    message = message.Replace('\n', '/').Replace('\r', '/').Replace('$', ' ');
                    innerData = innerData.Replace('\n', '/').Replace('\r', '/').Replace('$', ' ');

                    string strDiagnostic = string.Format(CultureInfo.InvariantCulture, "{0:yyyyMMddTHHmmss.fffZ}${1}${2}${3}${4}${5}",
                        (DateTime)dr["TimeStamp"],
                        Convert.ToString(dr["Priority"]),
                        source, 
                        message,
                        innerData, 
                        Convert.ToString(dr["Display"]));
                    list.Add(strDiagnostic);
                }
            }

            return list.ToArray();
        }

        public string[] GetMonthLog(short month, short year)
        {
            List<string> list = new List<string>();
            // DaysInMonth throws for a month outside 1 to 12, so invalid input fails here rather
            // than returning an empty array.
            int daysInMonth = DateTime.DaysInMonth(year, month);
            for (int i = 1; i <= daysInMonth; i++)
            {
                // Days are added in ascending order and each day is sorted ascending by timestamp,
                // so the month's lines come out oldest first.
                string[] hrLogs = GetDayLog((short)i, month, year);
                if (hrLogs != null && hrLogs.Length > 0)
                {
                    list.AddRange(hrLogs);
                }
            }

            return list.ToArray();
        }

        public string[] GetLogBefore(DateTime timestamp, short count)
        {
            // Starts the hour walk at depth zero.
            return GetLogBefore(timestamp, count, 0);
        }

        /// <summary>
        /// Returns up to count entries strictly older than timestamp, newest first. It looks at the
        /// timestamp's own hour and then at no more than three earlier hours.
        /// </summary>
        public string[] GetLogBefore(DateTime timestamp, short count, short depth)
        {
            List<string> list = new List<string>();

            // Get an hour's worth of data to start with
            string[] hrLogs = GetHourLog((short)timestamp.Hour, (short)timestamp.Day, (short)timestamp.Month, (short)timestamp.Year);

            if (hrLogs != null && hrLogs.Length > 0)
            {
                // GetHourLog gives the hour oldest first; the walk below takes it newest first.
                Array.Reverse(hrLogs);
                int idx = 0;
                // After the loop, idx points at the first entry older than timestamp, or equals
                // the array length when there is none.
                for (; idx < hrLogs.Length; idx++)
                {
                    DateTime ts = DateTime.ParseExact(hrLogs[idx].Split('$')[0], "yyyyMMddTHHmmss.fffZ", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                    if (timestamp > ts)
                    {
                        break;
                    }
                 }

                // Takes at most count entries starting at idx. With 10 entries, idx 6 and count 5,
                // realCount is 4 and entries 6 to 9 are copied; when idx equals the length,
                // realCount is 0.
                int realCount = (idx + count) > hrLogs.Length ? hrLogs.Length - idx : count;
                string[] segment = new string[realCount];
                Array.Copy(hrLogs, idx, segment, 0, realCount);
                list.AddRange(segment);
            }

            // If too few entries were found, the method recurses into the previous hour for the
            // shortfall. Depth rises by one per call and the check stops at depth 3, so at most
            // four hours are read.
            if (list.Count < count && depth < 3)
            {
                // Subtracting the minutes plus one moves into the previous hour while keeping the
                // seconds, so 14:25:30 becomes 13:59:30. At midnight the day, month or year rolls
                // back with it.
                timestamp = timestamp.AddMinutes(-timestamp.Minute - 1);
                list.AddRange(GetLogBefore(timestamp, (short)(count - list.Count), ++depth));
            }

            return list.ToArray();
        }
        #endregion

        #region "Properties"
        public IDataSource DataSource
        {
            get { return _dataSource;  }
        }

        /// <summary>
        /// GetConnection reads BasePath from this context.
        /// </summary>
        public DataAccessContext Context
        {
            get { return _dataSource.Context; }
        }
        #endregion

        #region "IDisposable Interface Implementation"
        /// <summary>
        /// Disposes of this object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Track whether Dispose has been called.
        private bool disposed = false;

        /// <summary>
        /// Disposes of unmanaged and managed resources used by this object.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Only the explicit Dispose path releases the data source, which this
                    // repository treats as its own.
                    _dataSource.Dispose();
                }
            }
        }
        #endregion
    }
}
