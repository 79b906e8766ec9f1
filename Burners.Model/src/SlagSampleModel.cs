/*
 * Builds slag-sample records as Composite objects named "SlagSample", each with a fixed set of
 * typed properties. The Model property creates a new record filled with defaults. ToModel starts
 * from that record and overwrites each property whose column in a DataLine holds a non-null value,
 * converting the value to the property's type first. ColumnPath maps column names to dotted
 * property paths that start with a composite name.
 */
using Kernel.Message;
using System;
using System.Collections.Generic;
using Burners.Model;

namespace Burners.Model
{
	/// <summary>
	/// Has only static members, and its private constructor stops anyone from creating an instance.
	/// </summary>
	public class SlagSampleModel
	{
		private SlagSampleModel() { }

		/// <summary>
		/// Each get builds a new Composite, so a caller that changes the returned record never
		/// affects another caller's copy or later calls.
		/// </summary>
		public static Composite Model
		{
			get
			{
				// The name "SlagSample" matches the prefix used by most entries in ColumnPath.
				Composite c = new Composite("SlagSample");

				// The type of each default sets the type that ToModel converts to: DateTime for
				// Timestamp, long for HeatNumber, ushort for ChargeNumber and double for every
				// other property.
				c.Properties.Add("Timestamp", DateTime.MinValue);
				// The literal 0L makes the default a long rather than an int, which matches the
				// Convert.ToInt64 call in ToModel.
				c.Properties.Add("HeatNumber", 0L);
				// ushort.MinValue is 0 and keeps the default typed as ushort, which matches the
				// Convert.ToUInt16 call in ToModel.
				c.Properties.Add("ChargeNumber", ushort.MinValue);
				c.Properties.Add("LimeCharged", 0d);
				c.Properties.Add("DoloCharged", 0d);
				c.Properties.Add("Acids", 0d);
				c.Properties.Add("B3RatioActual", 0d);
				c.Properties.Add("SlagQuantity", 0d);
				c.Properties.Add("SlagEnergy", 0d);
				c.Properties.Add("B3Target", 0d);
				c.Properties.Add("FeOMnOTarget", 0d);
				c.Properties.Add("MgOSupSatTarget", 0d);
				c.Properties.Add("LimeRecommended", 0d);
				c.Properties.Add("DoloRecommended", 0d);
				c.Properties.Add("Al2O3", 0d);
				c.Properties.Add("CaO", 0d);
				c.Properties.Add("Cr2O3", 0d);
				c.Properties.Add("MgO", 0d);
				c.Properties.Add("MnO", 0d);
				c.Properties.Add("P2O5", 0d);
				c.Properties.Add("S", 0d);
				c.Properties.Add("SiO2", 0d);
				c.Properties.Add("TiO2", 0d);
				c.Properties.Add("V2O5", 0d);
				c.Properties.Add("FeO", 0d);
				c.Properties.Add("Temperature", 0d);
				c.Properties.Add("B3Sample", 0d);
				c.Properties.Add("DoloSample", 0d);
				c.Properties.Add("LimeSample", 0d);
				c.Properties.Add("MgOSat", 0d);
				c.Properties.Add("MgOSatDiff", 0d);
				c.Properties.Add("X", 0d);
				c.Properties.Add("Y", 0d);
				c.Properties.Add("DualX", 0d);
				c.Properties.Add("DualY", 0d);
				c.Properties.Add("SaturationX", 0d);
				c.Properties.Add("SaturationY", 0d);
				c.Properties.Add("kWhTon", 0d);
				c.Properties.Add("POn", 0d);
				c.Properties.Add("ArcEfficiency", 0d);
				c.Properties.Add("PPMSample", 0d);
				c.Properties.Add("CarbSample", 0d);
				c.Properties.Add("IronLosses", 0d);
				//2.1.4.0 For Time-Frame Heat Statistics
				c.Properties.Add("AvgSF", 0d);		
				

				// The properties are added in a fixed order, with AvgSF last.
				return c;
			}
		}

		/// <summary>
		/// Returns a record of defaults when data is null or has no columns. Otherwise each
		/// non-null column value replaces the default of the property with the same name. A null
		/// column leaves that property at its default, for example 0 for CaO.
		/// </summary>
		public static Composite ToModel(DataLine data)
		{
			// Starts from a new default record, so any property whose column is null or skipped
			// still has a value of the right type.
			Composite c = Model;

			// The null check comes first, so data.Columns is never read when data is null.
			if (data != null && data.Columns.Count > 0)
			{
				#region Set Properties

				// Timestamp
				if (data["Timestamp"] != null)
				{
					// Only Timestamp is passed through without conversion, so the column value
					// goes to SetValue with whatever type it already has.
					KernelMessageUtils.SetValue(c, "Timestamp", data["Timestamp"]);
				}

				// HeatNumber
				if (data["HeatNumber"] != null)
				{
					// Convert.ToInt64 accepts numeric types and numeric strings, so a value such
					// as "12345" becomes 12345L. A string that is not a number throws
					// FormatException.
					KernelMessageUtils.SetValue(c, "HeatNumber", Convert.ToInt64(data["HeatNumber"]));
				}

				// ChargeNumber
				if (data["ChargeNumber"] != null)
				{
					// Convert.ToUInt16 takes only whole values from 0 to 65535. A value such as
					// 70000 or -1 throws OverflowException and ends the whole conversion, because
					// nothing here catches it.
					KernelMessageUtils.SetValue(c, "ChargeNumber", Convert.ToUInt16(data["ChargeNumber"]));
				}

				// LimeCharged
				if (data["LimeCharged"] != null)
				{
					KernelMessageUtils.SetValue(c, "LimeCharged", Convert.ToDouble(data["LimeCharged"]));
				}

				// DoloCharged
				if (data["DoloCharged"] != null)
				{
					KernelMessageUtils.SetValue(c, "DoloCharged", Convert.ToDouble(data["DoloCharged"]));
				}

				// Acids
				if (data["Acids"] != null)
				{
					KernelMessageUtils.SetValue(c, "Acids", Convert.ToDouble(data["Acids"]));
				}

				// B3RatioActual
				if (data["B3RatioActual"] != null)
				{
					KernelMessageUtils.SetValue(c, "B3RatioActual", Convert.ToDouble(data["B3RatioActual"]));
				}

				// SlagQuantity
				if (data["SlagQuantity"] != null)
				{
					KernelMessageUtils.SetValue(c, "SlagQuantity", Convert.ToDouble(data["SlagQuantity"]));
				}

				// SlagEnergy
				if (data["SlagEnergy"] != null)
				{
					KernelMessageUtils.SetValue(c, "SlagEnergy", Convert.ToDouble(data["SlagEnergy"]));
				}

				// B3Target
				if (data["B3Target"] != null)
				{
					KernelMessageUtils.SetValue(c, "B3Target", Convert.ToDouble(data["B3Target"]));
				}

				// FeOMnOTarget
				if (data["FeOMnOTarget"] != null)
				{
					KernelMessageUtils.SetValue(c, "FeOMnOTarget", Convert.ToDouble(data["FeOMnOTarget"]));
				}

				// MgOSupSatTarget
				if (data["MgOSupSatTarget"] != null)
				{
					KernelMessageUtils.SetValue(c, "MgOSupSatTarget", Convert.ToDouble(data["MgOSupSatTarget"]));
				}

				// LimeRecommended
				if (data["LimeRecommended"] != null)
				{
					KernelMessageUtils.SetValue(c, "LimeRecommended", Convert.ToDouble(data["LimeRecommended"]));
				}

				// DoloRecommended
				if (data["DoloRecommended"] != null)
				{
					KernelMessageUtils.SetValue(c, "DoloRecommended", Convert.ToDouble(data["DoloRecommended"]));
				}

				// Al2O3
				if (data["Al2O3"] != null)
				{
					KernelMessageUtils.SetValue(c, "Al2O3", Convert.ToDouble(data["Al2O3"]));
				}

				// CaO
				if (data["CaO"] != null)
				{
					KernelMessageUtils.SetValue(c, "CaO", Convert.ToDouble(data["CaO"]));
				}

				// Cr2O3
				if (data["Cr2O3"] != null)
				{
					KernelMessageUtils.SetValue(c, "Cr2O3", Convert.ToDouble(data["Cr2O3"]));
				}

				// MgO
				if (data["MgO"] != null)
				{
					KernelMessageUtils.SetValue(c, "MgO", Convert.ToDouble(data["MgO"]));
				}

				// MnO
				if (data["MnO"] != null)
				{
					KernelMessageUtils.SetValue(c, "MnO", Convert.ToDouble(data["MnO"]));
				}

				// P2O5
				if (data["P2O5"] != null)
				{
					KernelMessageUtils.SetValue(c, "P2O5", Convert.ToDouble(data["P2O5"]));
				}

				// S
				if (data["S"] != null)
				{
					// The column and property are both named with the single letter S, and the
					// code treats it like every other double property.
					KernelMessageUtils.SetValue(c, "S", Convert.ToDouble(data["S"]));
				}

				// SiO2
				if (data["SiO2"] != null)
				{
					KernelMessageUtils.SetValue(c, "SiO2", Convert.ToDouble(data["SiO2"]));
				}

				// TiO2
				if (data["TiO2"] != null)
				{
					KernelMessageUtils.SetValue(c, "TiO2", Convert.ToDouble(data["TiO2"]));
				}

				// V2O5
				if (data["V2O5"] != null)
				{
					KernelMessageUtils.SetValue(c, "V2O5", Convert.ToDouble(data["V2O5"]));
				}

				// FeO
				if (data["FeO"] != null)
				{
					KernelMessageUtils.SetValue(c, "FeO", Convert.ToDouble(data["FeO"]));
				}

				// Temperature
				if (data["Temperature"] != null)
				{
					KernelMessageUtils.SetValue(c, "Temperature", Convert.ToDouble(data["Temperature"]));
				}

				// B3Sample
				if (data["B3Sample"] != null)
				{
					KernelMessageUtils.SetValue(c, "B3Sample", Convert.ToDouble(data["B3Sample"]));
				}

				// DoloSample
				if (data["DoloSample"] != null)
				{
					KernelMessageUtils.SetValue(c, "DoloSample", Convert.ToDouble(data["DoloSample"]));
				}

				// LimeSample
				if (data["LimeSample"] != null)
				{
					KernelMessageUtils.SetValue(c, "LimeSample", Convert.ToDouble(data["LimeSample"]));
				}

				// MgOSat
				if (data["MgOSat"] != null)
				{
					KernelMessageUtils.SetValue(c, "MgOSat", Convert.ToDouble(data["MgOSat"]));
				}

				// MgOSatDiff
				if (data["MgOSatDiff"] != null)
				{
					KernelMessageUtils.SetValue(c, "MgOSatDiff", Convert.ToDouble(data["MgOSatDiff"]));
				}

				// X
				if (data["X"] != null)
				{
					KernelMessageUtils.SetValue(c, "X", Convert.ToDouble(data["X"]));
				}

				// Y
				if (data["Y"] != null)
				{
					KernelMessageUtils.SetValue(c, "Y", Convert.ToDouble(data["Y"]));
				}

				// DualX
				if (data["DualX"] != null)
				{
					KernelMessageUtils.SetValue(c, "DualX", Convert.ToDouble(data["DualX"]));
				}

				// DualY
				if (data["DualY"] != null)
				{
					KernelMessageUtils.SetValue(c, "DualY", Convert.ToDouble(data["DualY"]));
				}

				// SaturationX
				if (data["SaturationX"] != null)
				{
					KernelMessageUtils.SetValue(c, "SaturationX", Convert.ToDouble(data["SaturationX"]));
				}

				// SaturationY
				if (data["SaturationY"] != null)
				{
					KernelMessageUtils.SetValue(c, "SaturationY", Convert.ToDouble(data["SaturationY"]));
				}

				// kWhTon
				if (data["kWhTon"] != null)
				{
					// The names must match exactly, including case. Here that is "kWhTon" in the
					// column, in Model and in ColumnPath.
					KernelMessageUtils.SetValue(c, "kWhTon", Convert.ToDouble(data["kWhTon"]));
				}

				// POn
				if (data["POn"] != null)
				{
					KernelMessageUtils.SetValue(c, "POn", Convert.ToDouble(data["POn"]));
				}

				// ArcEfficiency
				if (data["ArcEfficiency"] != null)
				{
					KernelMessageUtils.SetValue(c, "ArcEfficiency", Convert.ToDouble(data["ArcEfficiency"]));
				}

				// PPMSample
				if (data["PPMSample"] != null)
				{
					KernelMessageUtils.SetValue(c, "PPMSample", Convert.ToDouble(data["PPMSample"]));
				}

				// CarbSample
				if (data["CarbSample"] != null)
				{
					KernelMessageUtils.SetValue(c, "CarbSample", Convert.ToDouble(data["CarbSample"]));
				}

				// IronLosses
				if (data["IronLosses"] != null)
				{
					KernelMessageUtils.SetValue(c, "IronLosses", Convert.ToDouble(data["IronLosses"]));
				}

				// AvgSF  --2.1.4.0 For Time-Frame Statistics
				if (data["AvgSF"] != null)
				{
					// AvgSF is converted and set on this SlagSample record the same way as the
					// other doubles, even though its ColumnPath entry points to a different
					// composite.
					KernelMessageUtils.SetValue(c, "AvgSF", Convert.ToDouble(data["AvgSF"]));
				}	



				#endregion
			}

			// The record is returned whether or not any column was applied, so callers always get
			// a full set of properties.
			return c;
		}

		/// <summary>
		/// Keys are column names and values are paths of the form composite-name.property.
		/// Timestamp and HeatNumber have no entry, so looking them up with the indexer throws
		/// KeyNotFoundException. AvgSF is the only entry whose path starts with HeatStatus rather
		/// than SlagSample.
		/// </summary>
		public static readonly Dictionary<string, string> ColumnPath = new Dictionary<string, string>() 
		{
		    {"ChargeNumber", "SlagSample.ChargeNumber"},
		    {"LimeCharged", "SlagSample.LimeCharged"},
		    {"DoloCharged", "SlagSample.DoloCharged"},
		    {"Acids", "SlagSample.Acids"},
		    {"B3RatioActual", "SlagSample.B3RatioActual"},
		    {"SlagQuantity", "SlagSample.SlagQuantity"},
		    {"SlagEnergy", "SlagSample.SlagEnergy"},
		    {"B3Target", "SlagSample.B3Target"},
		    {"FeOMnOTarget", "SlagSample.FeOMnOTarget"},
		    {"MgOSupSatTarget", "SlagSample.MgOSupSatTarget"},
		    {"LimeRecommended", "SlagSample.LimeRecommended"},
		    {"DoloRecommended", "SlagSample.DoloRecommended"},
		    {"Al2O3", "SlagSample.Al2O3"},
		    {"CaO", "SlagSample.CaO"},
		    {"Cr2O3", "SlagSample.Cr2O3"},
		    {"MgO", "SlagSample.MgO"},
		    {"MnO", "SlagSample.MnO"},
		    {"P2O5", "SlagSample.P2O5"},
		    {"S", "SlagSample.S"},
		    {"SiO2", "SlagSample.SiO2"},
		    {"TiO2", "SlagSample.TiO2"},
		    {"V2O5", "SlagSample.V2O5"},
		    {"FeO", "SlagSample.FeO"},
		    {"Temperature", "SlagSample.Temperature"},
		    {"B3Sample", "SlagSample.B3Sample"},
		    {"DoloSample", "SlagSample.DoloSample"},
		    {"LimeSample", "SlagSample.LimeSample"},
		    {"MgOSat", "SlagSample.MgOSat"},
		    {"MgOSatDiff", "SlagSample.MgOSatDiff"},
		    {"X", "SlagSample.X"},
		    {"Y", "SlagSample.Y"},
		    {"DualX", "SlagSample.DualX"},
		    {"DualY", "SlagSample.DualY"},
		    {"SaturationX", "SlagSample.SaturationX"},
		    {"SaturationY", "SlagSample.SaturationY"},
		    {"kWhTon", "SlagSample.kWhTon"},
		    {"POn", "SlagSample.POn"},
		    {"ArcEfficiency", "SlagSample.ArcEfficiency"},
		    {"PPMSample", "SlagSample.PPMSample"},
		    {"CarbSample", "SlagSample.CarbSample"},
		    {"IronLosses", "SlagSample.IronLosses"},
		    { "AvgSF", "HeatStatus.AvgSF" }, /* 2.1.4.0 For Time-Frame Statistics */
		};
	}    
}
