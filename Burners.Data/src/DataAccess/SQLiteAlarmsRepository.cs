/*
 * Stores alarms in SQLite files split by month (BasePath\YYYY\YYYYMM.sqlite) and reads them back
 * as '$'-separated text lines. Writes go through AddAlarm, which picks the file from the alarm's
 * own timestamp and lets GetConnection create the folder, the file and the Alarms table as needed.
 * Reads go through QueryAlarms, which runs one query against each existing monthly file in a range
 * and merges the results. GetHourAlarms and GetDayAlarms format the rows, GetMonthAlarms and
 * GetAlarmsBefore build on them, and GetAlarmsBefore parses the timestamps back out of the
 * formatted text. The repository owns the data source it is given and disposes it with itself.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Kernel.Message;
using System.Data;
using System.Data.SQLite;
using Burners.Alarms;
using Burners.Diagnostics;

namespace Burners.Data.DataAccess
{
    /// <summary>
    /// Alarm repository that keeps one SQLite file per UTC month, holding a single Alarms table,
    /// and returns query results as formatted strings.
    /// </summary>
    public class SQLiteAlarmsRepository : IAlarmsRepository
    {
        #region Public members
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ds">DataSource object that represents the main datagateway.</param>
        public SQLiteAlarmsRepository(IDataSource ds)
        {
            // Kept for the repository's lifetime; Dispose(true) disposes this same data source, so
            // callers should not dispose it separately.
            _dataSource = ds;
        }

        #region IAlarmsRepository Members
        /// <summary>
        /// Returns the connection for one month's file, or null when the year or month is out of
        /// range or when the file does not exist and createIfNull is false.
        /// </summary>
        public SQLiteConnection GetConnection(int utcYear, int utcMonth, bool createIfNull)
        {
            // Only years 2000 to 2100 and months 1 to 12 are accepted; anything else yields null
            // rather than an exception.
            if (utcYear > 2100 || utcYear < 2000 || utcMonth > 12 || utcMonth < 1)
                return null;

            // Builds the year folder under Context.BasePath with a trailing backslash, padding the
            // year to four digits.
            string year = string.Format(CultureInfo.InvariantCulture, @"{0}\{1:0000}\", Context.BasePath, utcYear);
            if (!Directory.Exists(year))
            {
                if (createIfNull)
                    Directory.CreateDirectory(year);
            }

            // The file name repeats the year and zero-pads the month, so month 3 gives
            // ...\YYYY\YYYY03.sqlite.
            string dbName = string.Format(CultureInfo.InvariantCulture, @"{0}{1:0000}{2:00}.sqlite", year, utcYear, utcMonth);
            // In read mode a missing file means the month has no alarms, so no connection is made.
            if (!File.Exists(dbName) && !createIfNull)
                return null;

            // In create mode the data source is given a handler for the Alarms table; in read mode
            // it gets no handlers.
            if (createIfNull)
                return _dataSource.GetConnection(
                    dbName,
                    new Dictionary<string, CreateTableHandler>() { { "Alarms", this.CreateAlarmsTable } }
                ) as SQLiteConnection;
            else
                return _dataSource.GetConnection(dbName, null) as SQLiteConnection;
        }


        /// <summary>
        /// Creates the Alarms table when it is not already there, so running it against an existing
        /// file changes nothing. Priority is stored as text, which holds the enum member name
        /// written by AddAlarm.
        /// </summary>
        protected void CreateAlarmsTable(IDbConnection conn)
        {
            try
            {
                // The handler may get a closed connection, so it opens it itself.
                if (conn.State != System.Data.ConnectionState.Open)
                    conn.Open();

                StringBuilder sbQuery = new StringBuilder("CREATE TABLE IF NOT EXISTS `Alarms` (");
                sbQuery.Append("`Id` INTEGER  PRIMARY KEY AUTOINCREMENT NOT NULL, ");
                sbQuery.Append("`TimeStamp` TIMESTAMP NOT NULL, ");
                sbQuery.Append("`Priority` VARCHAR(25) NOT NULL, ");
                sbQuery.Append("`Source` TEXT NOT NULL, ");
                sbQuery.Append("`Message` TEXT NOT NULL, ");
                sbQuery.Append("`InnerData` TEXT NOT NULL) ");

                using (IDbCommand command = conn.CreateCommand())
                {
                    command.CommandText = sbQuery.ToString();
                    command.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // The connection is closed on every path, even if it was already open when passed
                // in.
                if (conn.State == System.Data.ConnectionState.Open)
                    conn.Close();
            }
        }

        #region private helper methods

        /// <summary>
        /// Runs the same query against every monthly file from utcFrom to utcTo and returns the
        /// merged rows, or null when no file exists or no month yields rows.
        /// </summary>
        private Table QueryAlarms(DateTime utcFrom, DateTime utcTo, string query, Dictionary<string, object> param)
        {
            // Swapped bounds are reordered so the month loop below always runs.
            if (utcFrom > utcTo)
            {
                DateTime temp = utcFrom;
                utcFrom = utcTo;
                utcTo = temp;
            }

            Table result = null;
            // Both ends are cut to the first of their month, so the loop steps through whole
            // months, one file each.
            DateTime from = new DateTime(utcFrom.Year, utcFrom.Month, 1);
            DateTime to = new DateTime(utcTo.Year, utcTo.Month, 1);
            //We go backwards to get the oldest database
            for (DateTime ptr = to; ptr >= from; ptr = ptr.AddMonths(-1))
            {
                Table resultSet;
                using (SQLiteConnection sqlconn = GetConnection(ptr.Year, ptr.Month, false))
                {
                    if (sqlconn != null)
                    {
                        if (sqlconn.State != System.Data.ConnectionState.Open)
                            sqlconn.Open();

                        // Fresh SQLiteParameter objects are built for every month's command from
                        // the same name/value map.
                        List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                        if (param != null)
                        {
                            foreach (var kvp in param)
                                parameters.Add(new SQLiteParameter(kvp.Key, kvp.Value));
                        }

                        // Months whose query reports no rows are skipped; otherwise the earlier
                        // result is unioned into this month's set, which then becomes the result.
                        if (_dataSource.ExecuteQuery(out resultSet, sqlconn, query, parameters.ToArray()) > 0)
                        {
                            if(result != null)
                                resultSet.Union(result);
                            result = resultSet;
                        }
                    }
                }
            }

            // Callers must handle null here as "no alarms".
            return result;
        }
        #endregion

        /// <summary>
        /// Stores every row of the "Alarms" table found in a serialized message, each row in the
        /// monthly file that matches its own timestamp.
        /// </summary>
        public void AddAlarm(byte[] buffer)
        {
            Composite comp = MessageHandler.Unserialize(buffer);
            Table table = comp["Alarms"] as Table;

            // An empty table writes nothing and opens no file.
            if (table.Count == 0)
                return;

            try
            {
                int priority = 0;
                string source = "";
                string message = "";
                string innerData = "";
                DateTime ts = new DateTime();

                foreach (DataLine line in table)
                {
                    // A row with a missing field or a value that will not convert is skipped, and
                    // the loop moves on to the next row.
                    try
                    {
                        priority = Convert.ToInt32(line["Priority"]);
                        source = line["Source"].ToString();
                        message = line["Message"].ToString();
                        innerData = line["InnerData"].ToString();
                        ts = (DateTime)line["TimeStamp"];
                    }
                    catch { continue; }

                    // An exception thrown while inserting is not caught per row; it leaves the
                    // loop, so the remaining rows are not stored.
                    AddAlarm(priority, source, message, innerData, ts);
                }
            }
            catch (Exception e)
            {
                // Such failures are appended to Errors.log under the base path with a UTC
                // timestamp instead of being rethrown to the caller.
                File.AppendAllText(
                    _dataSource.Context.BasePath + "\\Errors.log",
                    String.Format(
                        "Timestamp: {0}\r\nException: {1}\r\n\r\n",
                        DateTime.UtcNow,
                        e
                    ) 
                );
            }
        }

        /// <summary>
        /// Inserts one alarm into the file for the timestamp's year and month, creating the folder,
        /// file and table if needed.
        /// </summary>
        public void AddAlarm(int priority, string source, string message, string innerData, DateTime timestamp)
        {
            // Years outside 2000 to 2100 yield no connection, so such an alarm is dropped without
            // an error.
            using (SQLiteConnection conn = GetConnection(timestamp.Year, timestamp.Month, true))
            {
                if (conn != null)
                {
                    // The numeric priority is stored as the name of the matching
                    // Burners.Alarms.Priority member.
                    string strPriority = Enum.GetName(typeof(Burners.Alarms.Priority), priority);
                    string query = "INSERT INTO `Alarms` (`TimeStamp`, `Priority`, `Source`, `Message`, `InnerData`) VALUES (@TimeStamp, @Priority, @Source, @Message, @InnerData)";
                    List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                    parameters.Add(new SQLiteParameter("TimeStamp", timestamp));
                    parameters.Add(new SQLiteParameter("Priority", strPriority));
                    parameters.Add(new SQLiteParameter("Source", source));
                    parameters.Add(new SQLiteParameter("Message", message));
                    parameters.Add(new SQLiteParameter("InnerData", innerData));

                    DataSource.ExecuteNonQuery(conn, query, parameters.ToArray());
                }
            }
        }

        /// <summary>
        /// Returns the alarms in one UTC hour, oldest first, each as
        /// "timestamp$Priority$Source$Message$InnerData".
        /// </summary>
        public string[] GetHourAlarms(short hour, short day, short month, short year)
        {
            List<string> result = new List<string>();

            // The range is half-open: an alarm exactly on the next hour belongs to the next hour's
            // call.
            DateTime ts1 = new DateTime(year, month, day, hour, 0, 0, DateTimeKind.Utc);

            string query = "SELECT * FROM `Alarms` WHERE `TimeStamp` >= @TS1 AND `TimeStamp` < @TS2 ORDER BY `TimeStamp` ASC";           
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("TS1", ts1);
            parameters.Add("TS2", ts1.AddHours(1.0));

            // An hour never crosses a month, so only one file is queried.
            Table resultSet = QueryAlarms(ts1, ts1.AddHours(1.0), query, parameters);

            if (resultSet != null)
            {
                foreach (DataLine line in resultSet)
                {
                    string src = Convert.ToString(line["Source"]);
                    string msg = Convert.ToString(line["Message"]);
                    string dat = Convert.ToString(line["InnerData"]);

                    // '$' separates the output fields and line breaks would split a record, so
                    // both are replaced in the text fields.
                    src = src.Replace('\n', '/').Replace('\r', '/').Replace('$', ' ');
                    msg = msg.Replace('\n', '/').Replace('\r', '/').Replace('$', ' ');
                    dat = dat.Replace('\n', '/').Replace('\r', '/').Replace('$', ' ');

                    // Gives UTC text such as 20xx0405T140509.123Z, which GetAlarmsBefore parses
                    // back with the same pattern.
                    string txt = string.Format(
                        CultureInfo.InvariantCulture, 
                        @"{0:yyyyMMddTHHmmss.fffZ}${1}${2}${3}${4}", 
                        (DateTime)line["TimeStamp"],
                        Convert.ToString(line["Priority"]),
                        src,
                        msg,
                        dat
                    );
                    result.Add(txt);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Same output as GetHourAlarms, but for the whole UTC day from midnight to the next
        /// midnight.
        /// </summary>
        public string[] GetDayAlarms(short day, short month, short year)
        {
            List<string> result = new List<string>();

            DateTime ts1 = new DateTime(year, month, day, 0, 0, 0, DateTimeKind.Utc);

            string query = "SELECT * FROM `Alarms` WHERE `TimeStamp` >= @TS1 AND `TimeStamp` < @TS2 ORDER BY `TimeStamp` ASC";
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("TS1", ts1);
            parameters.Add("TS2", ts1.AddDays(1.0));

            // The one-hour span here only chooses which monthly file to read, and it lies in the
            // day's own month; the query's TS2 parameter still covers the full day.
            Table resultSet = QueryAlarms(ts1, ts1.AddHours(1.0), query, parameters);

            if (resultSet != null)
            {
                foreach (DataLine line in resultSet)
                {
                    string src = Convert.ToString(line["Source"]);
                    string msg = Convert.ToString(line["Message"]);
                    string dat = Convert.ToString(line["InnerData"]);

                    src = src.Replace('\n', '/').Replace('\r', '/').Replace('$', ' ');
                    msg = msg.Replace('\n', '/').Replace('\r', '/').Replace('$', ' ');
                    dat = dat.Replace('\n', '/').Replace('\r', '/').Replace('$', ' ');

                    string txt = string.Format(
                        CultureInfo.InvariantCulture, 
                        @"{0:yyyyMMddTHHmmss.fffZ}${1}${2}${3}${4}", 
                        (DateTime)line["TimeStamp"],
                        Convert.ToString(line["Priority"]),
                        src,
                        msg,
                        dat
                    );
                    result.Add(txt);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Collects a month's alarms by calling GetDayAlarms once per day, so the result stays in
        /// day order, oldest first.
        /// </summary>
        public string[] GetMonthAlarms(short month, short year)
        {
            List<string> result = new List<string>();

            //For each day ask alarms and add up to the result list
            for (short day = 1; day <= DateTime.DaysInMonth(year, month); day++)
            {
                // Each call reopens that month's file; a file that does not exist gives an empty
                // array for every day.
                string[] alarms = GetDayAlarms(day, month, year);
                if (alarms != null && alarms.Length > 0)
                    result.AddRange(alarms);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Gets a certain amount of alarms before a timestamp
        /// </summary>
        public string[] GetAlarmsBefore(DateTime timestamp, short count)
        {
            return this.GetAlarmsBefore(timestamp, count, 0);
        }

        /// <summary>
        /// Returns up to count alarms strictly older than timestamp, newest first, searching its
        /// hour and then at most three earlier hours.
        /// </summary>
        public string[] GetAlarmsBefore(DateTime timestamp, short count, short depth)
        {
            List<string> result = new List<string>();

            string[] alarms = GetHourAlarms(
                (short)timestamp.Hour, (short)timestamp.Day, (short)timestamp.Month, (short)timestamp.Year
            );
            if (alarms != null && alarms.Length > 0)
            {

                // Newest first, so the scan below stops at the latest alarm before the timestamp.
                Array.Reverse(alarms);
                int index;
                // After the reverse, index stops at the first alarm older than timestamp; if none
                // is older, it ends at alarms.Length.
                for (index = 0; index < alarms.Length; index++)
                {
                    DateTime ts = DateTime.ParseExact(
                        alarms[index].Split('$')[0], "yyyyMMddTHHmmss.fffZ", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind
                    );
                    if (timestamp > ts)
                        break;
                }

                // Takes at most count alarms from index. With 10 alarms and index 3, count 5 takes
                // 5 and count 9 takes the remaining 7.
                int readCount = (index + count) > alarms.Length ? (alarms.Length - index) : count;

                string[] alarmSlice = new string[readCount];
                Array.Copy(alarms, index, alarmSlice, 0, readCount);
                result.AddRange(alarmSlice);
            }

            // If too few were found, the previous hour is searched for the shortfall; depth values
            // 0 to 3 limit this to four hours in all.
            if (result.Count < count && depth < 3)
            {
                // Moves to the previous hour's minute 59 while keeping the seconds, so 14:37:20
                // becomes 13:59:20.
                timestamp = timestamp.AddMinutes(-timestamp.Minute - 1);
                result.AddRange(this.GetAlarmsBefore(timestamp, (short)(count - result.Count), ++depth));
            }

            return result.ToArray();
        }

        /// <summary>
        /// Exposes the data source that this repository disposes.
        /// </summary>
        public IDataSource DataSource
        {
            get { return _dataSource; }
        }

        public DataAccessContext Context
        {
            get { return _dataSource.Context; }
        }

        #endregion
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Disposes the owned data source and tells the GC no finalization is needed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Protected members
        /// <summary>
        /// Dispose related method. Implements the disposing logic <see cref="System.IDisposable"/> interface
        /// </summary>
        private void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing after the first.
            if (!this.disposed)
            {
                if (disposing)
                {
                    _dataSource.Dispose();
                }	

                // Indicate that the instance has been disposed.
                this.disposed = true; 	
            }
        }
        #endregion

        #region Private members
        /// <summary>
        /// The DataSource used.
        /// </summary>
        protected IDataSource _dataSource;

        /// <summary>
        /// Flag that indicates whether this object have been disposed or not.
        /// </summary>
        private bool disposed;
        #endregion
    } 
}
