using System;
using System.Text.RegularExpressions;

namespace Burners.Data
{
	public static class ColumnExtensions
	{
		/// <summary>
		/// Rewrites CASE WHEN c THEN a ELSE b END as if(c,a,b). For example, "CASE WHEN x&gt;1 OR y
		/// THEN 1 ELSE 0 END" becomes "if(x&gt;1 || y,1,0)".
		/// </summary>
		public static string ParseToNcalExpression(this string expression)
		{
			Match match;
			// Analizo si posee sintaxos tipo CASE WHEN
			// Desglozo para obgtener campos when, then y else
			// Y parseo para que calce con la expresion de NCal
			match = Regex.Match(expression.Trim(), @"CASE WHEN (?<when>[\s\S+]*) THEN (?<then>[\s\S+]*) ELSE (?<else>[\s\S+]*) END");
			if (match.Success && match.Captures.Count > 0)
			{
				string when = match.Groups["when"].Value;
				when = when.Replace(" OR ", " || ");
				when = when.Replace(" AND ", " && ");
				// Text outside the match is dropped. Without a match, the input is returned
				// untrimmed.
				expression = String.Format("if({0},{1},{2})", when, match.Groups["then"].Value, match.Groups["else"].Value);
			}

			return expression;
		}
	}
}
