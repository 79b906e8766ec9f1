/*
 * Rewrites a column's SQL-style CASE WHEN expression into an if(condition,then,else) call, and
 * returns any other expression text unchanged.
 */
using System;
using LogProcessor.Core.Configuration;
using System.Text.RegularExpressions;

namespace Burners.DataClient {
    public static class ColumnExtensions {
        public static string ParseToNcalExpression(this Column col) {
            string clause = col.Expression;            

            Match m = Regex.Match(clause.Trim(), "CASE WHEN (?<when>[\\s\\S+]*) THEN (?<then>[\\s\\S+]*) ELSE (?<else>[\\s\\S+]*) END");
            if (m.Success && m.Captures.Count > 0) {
                string when = m.Groups["when"].Value;
                // Only uppercase OR and AND with a space on each side are replaced, and only in
                // the WHEN part; the THEN and ELSE parts keep their operators as written.
                when = when.Replace(" OR ", " || ");
                when = when.Replace(" AND ", " && ");
                clause = String.Format("if({0},{1},{2})", when, m.Groups["then"].Value, m.Groups["else"].Value);
            }

            return clause;
        }
    }
}
