using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace CommonUtilities.UOM
{
	public class UOMManager
	{
		/// <summary>
		/// The list of all UOM availables
		/// </summary>
		private Dictionary<string, Unit> _units = new Dictionary<string, Unit>();

		/// <summary>
		/// The list of all scales with they respective units
		/// </summary>
		private Dictionary<string, string[]> _scales = new Dictionary<string, string[]>();

		/// <summary>
		/// Initialize a new instance of the UOMManager with a specified XML configuration
		/// </summary>
		/// <param name="xml">The XML UOM configuration string</param>
		public UOMManager(string xml)
		{
			XmlDocument xDoc = new XmlDocument();
			// No resolver, so external entities and DTDs referenced by the XML are not fetched.
			xDoc.XmlResolver = null;
			xDoc.LoadXml(xml);
			if (!Load(xDoc))
				throw new Exception("UOM XML configuration load failure");
		}

		private bool Load(XmlDocument xDoc)
		{
			// Expected layout: each child of the root is a scale with a type attribute, holding
			// units with a name attribute and optional offset, ratio and symbol children.
			XmlNodeList xScales = xDoc.DocumentElement.ChildNodes;
			// Loading scales
			try
			{
				foreach (XmlNode xScale in xScales)
				{
					XmlAttributeCollection attr = xScale.Attributes;
					// A missing attribute throws here, which makes the whole load fail.
					string type = attr["type"].Value;
					if (xScale.HasChildNodes)
					{
						int i = 0;
						string[] scaleUnits = new string[xScale.ChildNodes.Count];
						foreach (XmlNode xUnit in xScale.ChildNodes)
						{
							XmlAttributeCollection unitAttr = xUnit.Attributes;
							string name = unitAttr["name"].Value;
							// A unit without a symbol child uses its name as symbol.
							string symbol = name;
							double offset = 0.0;
							double ratio = 1.0;
							XmlNodeList nodes = xUnit.ChildNodes;
							foreach (XmlNode n in nodes)
							{
								if ("offset".Equals(n.LocalName))
								{
									// Invariant culture, so the decimal separator is always a dot
									// whatever the machine locale.
									offset = double.Parse(n.InnerText, CultureInfo.InvariantCulture);
								}
								else if ("ratio".Equals(n.LocalName))
								{
									ratio = double.Parse(n.InnerText, CultureInfo.InvariantCulture);
								}
								else if ("symbol".Equals(n.LocalName))
								{
									symbol = n.InnerText;
								}
							}
							Unit unit = new Unit(type, name, symbol, offset, ratio);
							// Unit names must be unique across all scales, not only within one; a
							// duplicate fails the load.
							_units.Add(name, unit);
							scaleUnits.SetValue(name, i);
							i++;
						}
						_scales.Add(type, scaleUnits);
					}
				}
			}
			catch (Exception)
			{
				// Units added before a failure stay loaded, but the constructor throws anyway.
				return false;
			}
			return true;
		}

		/// <summary>
		/// Return all scales availables
		/// </summary>
		/// <returns></returns>
		public string[] GetScales()
		{
			string[] ret = new string[_scales.Count];
			_scales.Keys.CopyTo(ret, 0);
			return ret;
		}

		/// <summary>
		/// Return all UOM availables
		/// </summary>
		public string[] GetAllUnits()
		{
			string[] ret = new string[_units.Count];
			_units.Keys.CopyTo(ret, 0);
			return ret;
		}

		/// <summary>
		/// Return all UOM availables in the specified scale
		/// </summary>
		/// <param name="scale">The scale name</param>
		/// <returns></returns>
		public string[] GetUnits(string scale)
		{
			// An unknown scale returns null rather than an empty array.
			if (!_scales.ContainsKey(scale))
				return null;
			return _scales[scale];
		}

		/// <summary>
		/// Return the UOM of the specified name
		/// </summary>
		/// <param name="name">The UOM name</param>
		public Unit GetUnit(string name)
		{
			if (_units.ContainsKey(name))
				return _units[name];
			throw new UnitNotFoundException(name);
		}

		/// <summary>
		/// Return the UOM name of the UOM which has the specified symbol
		/// </summary>
		/// <param name="symbol">The UOM symbol</param>
		/// <returns></returns>
		public string GetName(string symbol)
		{
			// The first unit found with this symbol wins; the symbol comparison is case sensitive.
			foreach (Unit u in _units.Values)
			{
				if (u.Symbol.Equals(symbol))
					return u.Name;
			}
			return null;
		}

		/// <summary>
		/// Return true if the specified unit name exist
		/// </summary>
		/// <param name="name">The name of the unit to test</param>
		public bool Exist(string name)
		{
			return _units.ContainsKey(name);
		}

		/// <summary>
		/// Convert value from specified unit to another one
		/// </summary>
		/// <param name="x">The value to convert</param>
		/// <param name="unitIn">The source unit</param>
		/// <param name="unitOut">The destination unit</param>
		public double Convert(double x, string unitIn, string unitOut)
		{
			double offset_in = GetUnit(unitIn).Offset;
			double ratio_in = GetUnit(unitIn).Ratio;
			double offset_out = GetUnit(unitOut).Offset;
			double ratio_out = GetUnit(unitOut).Ratio;
			// Example: with Celsius as offset 0, ratio 1 and Fahrenheit as offset 32, ratio 1.8,
			// 100 converts to 100 * 1.8 + 32 = 212. Units from different scales are not rejected.
			double val = ((x - offset_in) / ratio_in) * ratio_out + offset_out;
			return val;
		}
	}
}
