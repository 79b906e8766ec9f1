using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Kernel.Message;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Burners.Data.DataAccess
{
    /// <summary>
    /// Data source for SQLite files; it creates missing tables when a connection is handed out.
    /// </summary>
    public class SQLiteDataSource : BaseDataSource, IDataSource, IDisposable
    {
        public SQLiteDataSource(DataAccessContext ctx)
            : base(ctx)
        {
        }

        /// <summary>
        /// Determines if a table exists
        /// </summary>
        /// <param name="conn">Connection to the database</param>
        /// <param name="name">Name of the table to check</param>
        /// <returns>Yes/No?</returns>
        public bool TableExists(SQLiteConnection conn, string name)
        {
            // A null connection returns false without throwing.
            if (conn != null)
            {
                //If the connection is not open, open it
                if (conn.State != ConnectionState.Open)
                    conn.Open();

                // Single quotes are doubled because the name is placed inside a quoted SQL
                // literal; a null name becomes an empty string.
                string safeName = (name ?? string.Empty).Replace("'", "''");

                Table ret;
                // The table counts as existing only when the query returns more than zero rows
                // from sqlite_master.
                if (ExecuteQuery(out ret, conn, "SELECT name FROM sqlite_master WHERE type='table' AND name='" + safeName + "'", null) > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The database string is put straight into the connection string as its Data Source, with
        /// no further handling. Times are written as fixed-width text, so SQL compares them in time order.
        /// </summary>
        public override IDbConnection GetConnection(string database, Dictionary<string, CreateTableHandler> createTableHandlers)
        {
            string connStr = string.Format("Data Source={0};DateTimeFormatString=yyyy-MM-dd HH:mm:ss.fffffff;DateTimeKind=Utc", database);
            SQLiteConnection conn = new SQLiteConnection(connStr);

            // A null handler map hands back the connection with no table checks.
            if (createTableHandlers != null)
            {
                foreach (string table in createTableHandlers.Keys)
                {
                    //If a table does not exist, create it
                    if (!TableExists(conn, table))
                    {
                        // The handler runs on a connection that TableExists has already opened, so
                        // the connection is returned open whenever at least one table was checked.
                        createTableHandlers[table](conn);
                    }
                }
            }

            return conn;
        }

        #region Static Members

        /// <summary>
        /// Prefixes that mark a statement as something other than a read; each ends in a space, and
        /// whitespace in the checked text is turned into spaces before matching.
        /// </summary>
        public static readonly List<string> NON_QUERY_COMMANDS = new List<string>() 
        { 
            "insert ", 
            "update ", 
            "delete ", 
            "merge ", 
            "call ", 
            "lock table ",
            "grant ",
            "revoke ",
            "create ",
            "alter ",
            "drop ",
            "truncate ",
            "rename ",
        };

        /// <summary>
        /// Returns false when the lowered text contains any listed prefix anywhere, including
        /// inside string literals or identifiers; a null sql throws.
        /// </summary>
        public static bool IsValidSQLQueryString(string sql)
        {
            string _t = Regex.Replace(sql.ToLower(), @"\s", " ");

            foreach (string _c in NON_QUERY_COMMANDS)
            {   //Convert the input to lower and check if it contains the disallow statement
                if (_t.Contains(_c))
                {   //Found the disallow statement, so cannot allow the user to enter this
                    return false;
                }
            }

            //Allow user to enter the query
            return true;
        }

        /// <summary>
        /// Converts a comma separated set of field names to a column set in which each field
        /// is aliased with its own name followed by a numbered suffix (_1, _2 and so on)
        /// </summary>
        /// <param name="fieldNames">Comma seperated list of field names. 
        /// example: "Type1.Phase,Type2.Phase,Type3.CarbonPct,Type4.Temperature,Type5.Temperature"</param>
        /// <returns></returns>
        private static string Paths2ColumnNames(string fieldNames)
        {
            // For example, "A,A_1" gives "A AS A_2,A_1 AS A_1_1,": A_1 is taken, so A becomes A_2.
            StringBuilder ret = new StringBuilder();
            List<string> names = new List<string>(fieldNames.Split(','));

            // Every field gets at least a _1 suffix because its own name is always in the list.
            for (int i = 0; i < names.Count; i++)
            {
                //Store Original Name
                string name = names[i];
                int suffixIndex = 0;

                while (names.Contains(name))
                {   //Append a suffix until the alias is not one of the field names
                    name = string.Format(CultureInfo.InvariantCulture, "{0}_{1}", name, ++suffixIndex);
                }

                //Add the field and its alias to the resultant mapped name set
                ret.Append(string.Format(CultureInfo.InvariantCulture, "{0} AS {1},", names[i], name));
            }

            // An empty input still yields one field, so there is always a trailing comma to
            // remove.
            string _r = ret.ToString();

            //Since the column set is a CSV set, we need to strip off the last comma so as to avoid irregularity
            _r = _r.Remove(_r.Length - 1, 1);
            return _r;
        }

        /// <summary>
        /// For non-Linq queries use this function to convert the field names into alias column names
        /// </summary>
        /// <param name="name"></param>
        /// <param name="aliasMap"></param>
        /// <returns></returns>
        public static string GetUniqueColumnName(string name, Dictionary<string, string> aliasMap)
        {
            //Defaults to 1 suffix

            string pName = name.Substring(name.LastIndexOf('.') + 1);

            // Only the part after the last dot is used, so "Type1.Phase" becomes "Phase"; a name
            // with no dot is kept whole.
            string dName = pName;
            int suffixIndex = 0;

            // The map is only read here; the caller must add the returned name itself, or the same
            // alias comes back on the next call.
            while (aliasMap.ContainsKey(dName))
            {   //Append a suffix for duplicates (other than Inner)
                dName = string.Format(CultureInfo.InvariantCulture, "{0}_{1}", pName, ++suffixIndex);
            }

            return dName;
        }
        #endregion
    }
}
