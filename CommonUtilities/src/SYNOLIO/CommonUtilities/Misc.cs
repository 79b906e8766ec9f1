/*
 * Converts heat ids to text, zero-padded to a digit count with an optional prefix. It converts
 * back by removing the prefix and parsing a long.
 */
using System;

namespace SYNOLIO.CommonUtilities
{
	public static class Misc
	{
		public static string GetFormatedHeatId(string prefix, int digits, long heatId)
		{
			// With digits 4 the format becomes "0000", so id 42 gives "0042".
			string frm = "0";
			for (int i = 1; i < digits; i++)
			{
				frm += "0";
			}
			if (!String.IsNullOrEmpty(prefix))
				return (prefix + heatId.ToString(frm));
			return heatId.ToString(frm);
		}

		public static object GetHeatId(string prefix, string formatedHeatId)
		{
			if (!String.IsNullOrEmpty(prefix))
				formatedHeatId = formatedHeatId.Replace(prefix, String.Empty);
			long heatId;
			if (Int64.TryParse(formatedHeatId, out heatId))
				return heatId;
			return null;
		}
	}
}
