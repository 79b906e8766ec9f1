/*
 * Describes the column layout of two tables, a carbon estimation table and a slag sample table,
 * and derives from each layout a database column list and an empty table. Within each class,
 * Columns is the single definition. DBColumns walks it to pair each column name with a database
 * type string from Misc.Kernel2DBType, and New attaches it to a new Table. Every getter builds new
 * objects on each access, so nothing is shared between calls, and changing a returned set or table
 * does not affect later results.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Kernel.Message;

namespace Burners.Data.DataAccess
{
    /// <summary>
    /// Schema for the table named CarbEstim. Adding, removing or retyping a column here changes
    /// both DBColumns and New, since both read Columns.
    /// </summary>
    public static class CarbonEstimationUtils
    {
        public static ColumnSet Columns
        {
            get
            {
                // A new set is built on every read, so callers may modify it without touching the
                // layout seen by other callers.
                var cs = new ColumnSet();
                cs.Add("SampleCount", typeof(UInt16));
                cs.Add("Timestamp", typeof (DateTime));
                cs.Add("HeatNumber", typeof (Int64));
                cs.Add("HeatCarbonSampleCount", typeof (Double));
                cs.Add("ScrapCarbO2Req", typeof (Double));
                cs.Add("ScrapSiO2Req", typeof (Double));
                cs.Add("ScrapMnO2Req", typeof (Double));
                cs.Add("ChCarbO2Req", typeof (Double));
                cs.Add("TFCarbO2Req", typeof (Double));
                cs.Add("CinjO2Req", typeof (Double));
                cs.Add("CH4injO2Req", typeof (Double));
                cs.Add("TotalO2Req", typeof (Double));
                cs.Add("TotalO2PerTon", typeof (Double));
                cs.Add("TotalO2ReqPerTon", typeof (Double));
                cs.Add("FreeO2PerTon", typeof (Double));
                cs.Add("TempSample", typeof (Double));
                cs.Add("PPMSample", typeof (Double));
                cs.Add("CarbSample", typeof (Double));
                cs.Add("TempEstim", typeof (Double));
                cs.Add("PPMEstim", typeof (Double));
                cs.Add("CarbEstim", typeof (Double));

                return cs;
            }
        }

        public static StringCollection[] DBColumns
        {
            get
            {
                var list = new List<StringCollection>();
                StringCollection column;
                // Each column becomes a two-item collection: index 0 holds the column name and
                // index 1 the database type string. For example, the Timestamp column with type
                // DateTime yields "Timestamp" followed by whatever Kernel2DBType returns for
                // DateTime.
                foreach(Column col in Columns)
                {
                    column = new StringCollection();
                    column.Add(col.Name);
                    column.Add(Misc.Kernel2DBType(col.Type));
                    list.Add(column);
                }

                return list.ToArray();
            }
        }

        public static Table New
        {
            get
            {
                // Each access returns a separate table whose Columns is a fresh set from the
                // getter above.
                return new Table("CarbEstim") { Columns = Columns };
            }
        }
    }

    /// <summary>
    /// Same pattern as CarbonEstimationUtils, but for the SlagSample table. The two classes share
    /// no code, so a change to how DBColumns or New work has to be made in both.
    /// </summary>
    public static class SlagSampleUtils
    {
        public static ColumnSet Columns
        {
            get
            {
                var cs = new ColumnSet();
                cs.Add("SampleCount", typeof (UInt16));
                cs.Add("Timestamp", typeof (DateTime));
                cs.Add("HeatNumber", typeof (Int64));
                cs.Add("ChargeNumber", typeof (Double));
                cs.Add("LimeCharged", typeof (Double));
                cs.Add("DoloCharged", typeof (Double));
                cs.Add("Acids", typeof (Double));
                cs.Add("B3RatioActual", typeof (Double));
                cs.Add("SlagQuantity", typeof (Double));
                cs.Add("SlagEnergy", typeof (Double));
                cs.Add("B3Target", typeof (Double));
                cs.Add("FeOMnOTarget", typeof (Double));
                cs.Add("MgOSupSatTarget", typeof (Double));
                cs.Add("LimeRecommended", typeof (Double));
                cs.Add("DoloRecommended", typeof (Double));
                cs.Add("Al2O3", typeof (Double));
                cs.Add("CaO", typeof (Double));
                cs.Add("Cr2O3", typeof (Double));
                cs.Add("MgO", typeof (Double));
                cs.Add("MnO", typeof (Double));
                cs.Add("P2O5", typeof (Double));
                cs.Add("S", typeof (Double));
                cs.Add("SiO2", typeof (Double));
                cs.Add("TiO2", typeof (Double));
                cs.Add("V2O5", typeof (Double));
                cs.Add("FeO", typeof (Double));
                cs.Add("Temperature", typeof (Double));
                cs.Add("B3Sample", typeof (Double));
                cs.Add("DoloSample", typeof (Double));
                cs.Add("LimeSample", typeof (Double));
                cs.Add("MgOSat", typeof (Double));
                cs.Add("MgOSatDiff", typeof (Double));
                cs.Add("X", typeof (Double));
                cs.Add("Y", typeof (Double));
                cs.Add("DualX", typeof (Double));
                cs.Add("DualY", typeof (Double));
                cs.Add("SaturationX", typeof (Double));
                cs.Add("SaturationY", typeof (Double));
                cs.Add("kWhTon", typeof (Double));
                cs.Add("POn", typeof (Double));
                cs.Add("ArcEfficiency", typeof (Double));
                cs.Add("PPMSample", typeof (Double));
                cs.Add("CarbSample", typeof (Double));
                cs.Add("IronLosses", typeof (Double));
                cs.Add("AvgSF", typeof (Double));

                return cs;
            }
        }

        /// <summary>
        /// Produces one name and type pair per column, in the order the loop visits Columns, in the
        /// same shape as the CarbonEstimationUtils version.
        /// </summary>
        public static StringCollection[] DBColumns
        {
            get
            {
                var list = new List<StringCollection>();
                StringCollection column;
                foreach (Column col in Columns)
                {
                    column = new StringCollection();
                    column.Add(col.Name);
                    column.Add(Misc.Kernel2DBType(col.Type));
                    list.Add(column);
                }

                return list.ToArray();
            }
        }

        public static Table New
        {
            get
            {
                // Table name SlagSample, with columns from a freshly built set.
                return new Table("SlagSample") { Columns = Columns };
            }
        }
    }

}
