/*
 * Holds one unit of measure: its scale, name, symbol, and the offset and ratio used to convert
 * values. The shorter constructors leave the scale empty and reuse the symbol as the name.
 */
using System;

namespace CommonUtilities.UOM
{
	/// <summary>
	/// Represents an UOM
	/// </summary>
	public struct Unit
	{
		public string Scale;
		public string Name;
		public string Symbol;
		public double Offset;
		public double Ratio;

		public Unit(string scale, string name, string symbol, double offset, double ratio)
		{
			Scale = scale;
			Name = name;
			Symbol = symbol;
			Offset = offset;
			Ratio = ratio;
		}

		public Unit(string name, string symbol, double offset, double ratio) : this(String.Empty, name, symbol, offset, ratio)
		{ }

		public Unit(string symbol, double offset, double ratio) : this(symbol, symbol, offset, ratio)
		{ }

		public Unit(string symbol) : this(symbol, 0.0, 0.0)
		{ }
	}
}
