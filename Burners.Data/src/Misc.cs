/*
 * Static helpers: one packs four integers into a single heat number, the other maps a .NET type to
 * a database column type name.
 */
using System;

namespace Burners.Data
{
	public static  class Misc
	{
		/// <summary>
		/// Treats each part as a four-decimal-digit group, so (1, 2, 3, 4) gives 1000200030004. A
		/// part of 10000 or more, or a negative part, carries into the neighbouring group, so
		/// different inputs can yield the same number.
		/// </summary>
		public static long GetHeatNumber(int heatNumber1, int heatNumber2, int heatNumber3, int heatNumber4)
		{
			long heatNumber = 0;
			heatNumber += heatNumber1;
			heatNumber *= 10000;
			heatNumber += heatNumber2;
			heatNumber *= 10000;
			heatNumber += heatNumber3;
			heatNumber *= 10000;
			heatNumber += heatNumber4;
			return heatNumber;
		}

		/// <summary>
		/// Matches on the full type name. Int64 and UInt64 map to NUMERIC along with the floating
		/// types, while the smaller integers, Boolean and Char map to INTEGER. Any other type,
		/// including nullable ones whose name is not in the list, throws ArgumentException.
		/// </summary>
		public static string Kernel2DBType(Type type)
		{
			switch (type.ToString())
			{
				case "System.Boolean":
				case "System.Byte":
				case "System.SByte":
				case "System.Char":
				case "System.Int16":
				case "System.Int32":
				case "System.UInt16":
				case "System.UInt32":
					return "INTEGER";
				case "System.DateTime":
					return "TIMESTAMP";
				case "System.Decimal":
				case "System.Single":
				case "System.Double":
				case "System.Int64":
				case "System.UInt64":
					return "NUMERIC";
				case "System.String":
					return "TEXT";
				default:
					throw new ArgumentException(String.Format("The parameter data\ttype of {0} is not unsoported.", type.Name));

			}

		}
	}
}
