/*
 * Defines column schemas for the HeatLogs, WaterLeakEvent and WaterLeakDetection tables, each in
 * three forms. A Columns property builds a ColumnSet of name and CLR type pairs. A DBColumns
 * property walks that set and turns each column into a name and database-type string pair through
 * Misc.Kernel2DBType, for use when creating a table. A New property wraps the column set in a
 * Table that carries the table's name. Every property rebuilds its result on each read, so
 * changing what a caller receives never affects later reads, but the work is repeated each time.
 */
using Kernel.Message;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Burners.Data.DataAccess
{
    #region HeatLogs
    /// <summary>
    /// All three HeatLogs views derive from the Columns getter, so adding, removing or retyping a
    /// column there changes DBColumns and New together.
    /// </summary>
    public static class HeatLogsUtils
    {
        /// <summary>
        /// Schema for heatlogs table
        /// </summary>
        public static ColumnSet Columns
        {
            // Nothing is cached: each read constructs a fresh ColumnSet with every column added
            // again, and the caller owns the returned set.
            get
            {
                ColumnSet cols = new ColumnSet();
                // StartTime and EndTime are DateTime, which the SQLite connection writes as
                // fixed-width UTC text, so SQL comparisons and ORDER BY on them follow time order.
                cols.Add("StartTime", typeof(System.DateTime));
cols.Add("EndTime", typeof(System.DateTime));
cols.Add("Duration", typeof(double));
// HeatNumber is long here and in both water-leak schemas, so the column has the same type in all
// three tables.
cols.Add("HeatNumber", typeof(long));
// MasterProgram is the only unsigned 16-bit column, and its stored form depends on what
// Misc.Kernel2DBType maps ushort to.
cols.Add("MasterProgram", typeof(ushort));
cols.Add("POn", typeof(double));
cols.Add("POff", typeof(double));
cols.Add("MWh", typeof(double));
cols.Add("kWhTon", typeof(double));
cols.Add("AvgMW", typeof(double));
cols.Add("OperkWhTon", typeof(double));
cols.Add("AvgSF", typeof(double));
cols.Add("ChargeNumber", typeof(double));
cols.Add("HeatWt", typeof(double));
cols.Add("I2H", typeof(double));
cols.Add("ConsTotGas", typeof(double));
cols.Add("ConsTotO2", typeof(double));
cols.Add("ConsTotCarbInj", typeof(double));
cols.Add("BurnerProgram", typeof(double));
cols.Add("LimeCharge", typeof(double));
cols.Add("DoloCharge", typeof(double));
cols.Add("TopFeedDolo", typeof(double));
cols.Add("TopFeedLime", typeof(double));
cols.Add("LimeInj", typeof(double));
cols.Add("TopFeedCarb", typeof(double));
cols.Add("ChargeCarb", typeof(double));
cols.Add("DoloInj", typeof(double));
cols.Add("CarbInj", typeof(double));
cols.Add("MagnesiteCharge", typeof(double));
cols.Add("MagnesiteInj", typeof(double));
cols.Add("TopFeedMagnesite", typeof(double));
cols.Add("ChargeCarbWt", typeof(double));
cols.Add("ChargeSiWt", typeof(double));
cols.Add("ChargeMnWt", typeof(double));
cols.Add("Carb", typeof(double));
cols.Add("Si", typeof(double));
cols.Add("Mn", typeof(double));
cols.Add("Density", typeof(double));
cols.Add("PercInFceHeatWt", typeof(bool));
cols.Add("PercInFceDRI", typeof(bool));
cols.Add("DRIWt", typeof(bool));
cols.Add("HeatCarbonSampleCount", typeof(double));
cols.Add("ScrapCarbO2Req", typeof(double));
cols.Add("ScrapSiO2Req", typeof(double));
cols.Add("ScrapMnO2Req", typeof(double));
cols.Add("ChCarbO2Req", typeof(double));
cols.Add("TFCarbO2Req", typeof(double));
cols.Add("CinjO2Req", typeof(double));
cols.Add("CH4injO2Req", typeof(double));
cols.Add("TotalO2Req", typeof(double));
cols.Add("TotalO2PerTon", typeof(double));
cols.Add("TotalO2ReqPerTon", typeof(double));
cols.Add("FreeO2PerTon", typeof(double));
cols.Add("TempSample", typeof(double));
cols.Add("PPMSample", typeof(double));
cols.Add("CarbSample", typeof(double));
cols.Add("TempEstim", typeof(double));
cols.Add("PPMEstim", typeof(double));
cols.Add("CarbEstim", typeof(double));
cols.Add("AimPPM", typeof(double));
// Quality flags come in pairs for each estimate, one for medium and one for bad quality, each as
// its own bool column.
cols.Add("TempEstimMedQlty", typeof(bool));
cols.Add("TempEstimBadQlty", typeof(bool));
cols.Add("PPMEstimMedQlty", typeof(bool));
cols.Add("PPMEstimBadQlty", typeof(bool));
cols.Add("CarbEstimMedQlty", typeof(bool));
cols.Add("CarbEstimBadQlty", typeof(bool));
cols.Add("ElectricalkWhPerTon", typeof(double));
cols.Add("ChemicalkWhPerTon", typeof(double));
cols.Add("MnkWhPerTon", typeof(double));
cols.Add("SikWhPerTon", typeof(double));
cols.Add("FekWhPerTon", typeof(double));
cols.Add("CchargekWhPerTon", typeof(double));
cols.Add("TFCkWhPerTon", typeof(double));
cols.Add("CinjkWhPerTon", typeof(double));
cols.Add("CH4kWhPerTon", typeof(double));
cols.Add("EnergyInSteelkWhPerTon", typeof(double));
cols.Add("EnergyInSlagkWhPerTon", typeof(double));
cols.Add("WaterLosseskWhPerTon", typeof(double));
cols.Add("SideWallskWhPerTon", typeof(double));
cols.Add("RoofkWhPerTon", typeof(double));
cols.Add("DuctkWhPerTon", typeof(double));
cols.Add("OffGasLosseskWhPerTon", typeof(double));
cols.Add("GasPreheat", typeof(double));
cols.Add("GasMelting", typeof(double));
cols.Add("O2RatioPreheat", typeof(double));
cols.Add("O2RatioMelting", typeof(double));
cols.Add("GasEnergyPreheat", typeof(double));
cols.Add("GasEnergyMelting", typeof(double));
cols.Add("PreheatTime", typeof(double));
cols.Add("MeltingTime", typeof(double));
cols.Add("EnergyEfficiency", typeof(double));
cols.Add("UnaccountableIn", typeof(double));
cols.Add("UnaccountableOut", typeof(double));
cols.Add("AlkWhPerTon", typeof(double));
cols.Add("CarbElectrodes", typeof(double));
cols.Add("LimeCharged", typeof(double));
cols.Add("DoloCharged", typeof(double));
cols.Add("Acids", typeof(double));
cols.Add("B3RatioActual", typeof(double));
cols.Add("SlagQuantity", typeof(double));
cols.Add("SlagEnergy", typeof(double));
cols.Add("B3Target", typeof(double));
cols.Add("FeOMnOTarget", typeof(double));
cols.Add("MgOSupSatTarget", typeof(double));
cols.Add("LimeRecomm", typeof(double));
cols.Add("DoloRecomm", typeof(double));
cols.Add("SlagRecomm", typeof(double));
cols.Add("SlagEnergyRecomm", typeof(double));
cols.Add("Al2O3", typeof(double));
cols.Add("CaO", typeof(double));
cols.Add("Cr2O3", typeof(double));
cols.Add("MgO", typeof(double));
cols.Add("MnO", typeof(double));
cols.Add("P2O5", typeof(double));
cols.Add("S", typeof(double));
cols.Add("SiO2", typeof(double));
cols.Add("TiO2", typeof(double));
cols.Add("V2O5", typeof(double));
cols.Add("FeO", typeof(double));
cols.Add("Temperature", typeof(double));
cols.Add("FeOMnOEstim", typeof(double));
cols.Add("DualX", typeof(double));
cols.Add("DualY", typeof(double));
cols.Add("SaturationX", typeof(double));
cols.Add("SaturationY", typeof(double));
cols.Add("X", typeof(double));
cols.Add("Y", typeof(double));
cols.Add("MgOSat", typeof(double));
cols.Add("MgOSatDiff", typeof(double));
cols.Add("MagnesiteRecomm", typeof(double));
cols.Add("MagnesiteCharged", typeof(double));
cols.Add("DoloBucketRecomm", typeof(double));
cols.Add("LimeBucketRecomm", typeof(double));
cols.Add("MagnesiteBucketRecomm", typeof(double));
cols.Add("DoloInjectedRecomm", typeof(double));
cols.Add("LimeInjectedRecomm", typeof(double));
cols.Add("MagnesiteInjectedRecomm", typeof(double));
cols.Add("DoloTopFeedRecomm", typeof(double));
cols.Add("LimeTopFeedRecomm", typeof(double));
cols.Add("MagnesiteTopFeedRecomm", typeof(double));
cols.Add("IronLosses", typeof(double));
cols.Add("ElectricCtrlOnHeat", typeof(double));
cols.Add("OxyGasCtrlOnHeat", typeof(double));
cols.Add("CarbonCtrlOnHeat", typeof(double));
cols.Add("ZoloCtrlOnHeat", typeof(double));
cols.Add("DRICtrlOnHeat", typeof(double));
cols.Add("MWhCost", typeof(double));
cols.Add("O2Cost", typeof(double));
cols.Add("GasCost", typeof(double));
cols.Add("ChargeCarbCost", typeof(double));
cols.Add("TopFeedCarbCost", typeof(double));
cols.Add("CarbInjCost", typeof(double));
cols.Add("LimeChargeCost", typeof(double));
cols.Add("TopFeedLimeCost", typeof(double));
cols.Add("LimeInjCost", typeof(double));
cols.Add("DoloChargeCost", typeof(double));
cols.Add("TopFeedDoloCost", typeof(double));
cols.Add("DoloInjCost", typeof(double));
cols.Add("CarbCost", typeof(double));
cols.Add("LimeCost", typeof(double));
cols.Add("DoloCost", typeof(double));
cols.Add("CarbonTon", typeof(double));
cols.Add("DoloTon", typeof(double));
cols.Add("LimeTon", typeof(double));
cols.Add("MWhTonSpec", typeof(double));
cols.Add("O2TonSpec", typeof(double));
cols.Add("GasTonSpec", typeof(double));
cols.Add("TotalCostPerTon", typeof(double));
cols.Add("TotalCost", typeof(double));
cols.Add("H2O", typeof(double));
cols.Add("H2OEstimPct", typeof(double));
cols.Add("H2OPctFilt", typeof(double));
cols.Add("AwvSeverity", typeof(double));
cols.Add("AwvRefPosIntegral", typeof(double));
cols.Add("AwvRefPosNIntegral", typeof(double));
cols.Add("AwvMeltPosIntegral", typeof(double));
cols.Add("AwvMeltPosNIntegral", typeof(double));
cols.Add("AwvPHPosIntegral", typeof(double));
cols.Add("AwvPHPosNIntegral", typeof(double));
// AbnormalVapor and AbnormalVaporWarning are the last bool columns, and every column after them is
// double.
cols.Add("AbnormalVapor", typeof(bool));
cols.Add("AbnormalVaporWarning", typeof(bool));
cols.Add("AlarmProbability", typeof(double));
// The limit columns give each Awv integral above, for Ref, Melt and PH, an H and an HH value, in
// both the Int and NInt forms.
cols.Add("AwvRefPosIntLimitH", typeof(double));
cols.Add("AwvRefPosNIntLimitH", typeof(double));
cols.Add("AwvRefPosIntLimitHH", typeof(double));
cols.Add("AwvRefPosNIntLimitHH", typeof(double));
cols.Add("AwvMeltPosIntLimitH", typeof(double));
cols.Add("AwvMeltPosNIntLimitH", typeof(double));
cols.Add("AwvMeltPosIntLimitHH", typeof(double));
cols.Add("AwvMeltPosNIntLimitHH", typeof(double));
cols.Add("AwvPHPosIntLimitH", typeof(double));
cols.Add("AwvPHPosNIntLimitH", typeof(double));
cols.Add("AwvPHPosIntLimitHH", typeof(double));
cols.Add("AwvPHPosNIntLimitHH", typeof(double));
                return cols;
            }
        }

        /// <summary>
        /// Schema in DB format (to create a new table)
        /// </summary>
        public static StringCollection[] DBColumns
        {
            // Each read calls Columns again and converts every column, so the result always
            // matches the current Columns definition.
            get
            {
                // Collects one StringCollection per column. For example, StartTime with DateTime
                // becomes a pair whose first item is "StartTime" and whose second is the text
                // Misc.Kernel2DBType returns for DateTime.
                List<StringCollection> _collections = new List<StringCollection>();
                foreach (Column c in Columns)
                {
                    StringCollection _s = new StringCollection();
                    _s.Add(c.Name);
                    // Position matters: index 0 is always the column name and index 1 its database
                    // type text.
                    _s.Add(Misc.Kernel2DBType(c.Type));
                    _collections.Add(_s);
                }
                // The array has one entry per column, in the order ColumnSet enumerates them, and
                // an empty set gives an empty array.
                return _collections.ToArray();
            }
        }

        /// <summary>
        /// Table (in Kernel format)
        /// </summary>
        public static Table New { get { return new Table("HeatLogs") { Columns = Columns }; } }
    }
    #endregion

    #region WaterLeakEvent
    /// <summary>
    /// Holds two related schemas: WaterLeakEvent, built by Columns, DBColumns and New, and
    /// WaterLeakDetection, built by the WLD_ prefixed trio, which follows the same pattern but
    /// reads WLD_Columns.
    /// </summary>
    public static class WaterLeakEventUtils
    {
        /// <summary>
        /// Schema for WaterLeakEvent table
        /// </summary>
        public static ColumnSet Columns
        {
            // Built anew on every read, as the HeatLogs schema is.
            get
            {
                ColumnSet cols = new ColumnSet();
                // Timestamp is DateTime, so through the SQLite connection format it is stored as
                // fixed-width UTC text that sorts in time order.
                cols.Add("Timestamp", typeof(System.DateTime));
cols.Add("HeatNumber", typeof(long));
// FixForHeatNumber has the same long type as HeatNumber, so the two can be compared directly in
// SQL.
cols.Add("FixForHeatNumber", typeof(long));
// EventType, LeakSeverity and LeakLocation are plain ints, and the meaning of their values is not
// defined in this class.
cols.Add("EventType", typeof(int));
cols.Add("LeakSeverity", typeof(int));
cols.Add("LeakLocation", typeof(int));
// LeakPanel is the only string column in any of the schemas here.
cols.Add("LeakPanel", typeof(string));
                return cols;
            }
        }

        /// <summary>
        /// Schema in DB format (to create a new table)
        /// </summary>
        public static StringCollection[] DBColumns
        {
            get
            {
                // Uses the same conversion as HeatLogsUtils.DBColumns: one name and type pair per
                // column, rebuilt on every read.
                List<StringCollection> _collections = new List<StringCollection>();
                foreach (Column c in Columns)
                {
                    StringCollection _s = new StringCollection();
                    _s.Add(c.Name);
                    _s.Add(Misc.Kernel2DBType(c.Type));
                    _collections.Add(_s);
                }
                return _collections.ToArray();
            }
        }

        /// <summary>
        /// Table (in Kernel format)
        /// </summary>
        public static Table New { get { return new Table("WaterLeakEvent") { Columns = Columns }; } }

        #region WaterLeakDetection
        /// <summary>
        /// Schema for WaterLeakDetection table
        /// </summary>
        public static ColumnSet WLD_Columns
        {
            get
            {
                // WaterLeakDetection keeps only Timestamp and HeatNumber, with the same names and
                // types as the first two WaterLeakEvent columns, so both tables can be filtered on
                // them the same way.
                ColumnSet cols = new ColumnSet();
                cols.Add("Timestamp", typeof(System.DateTime));
cols.Add("HeatNumber", typeof(long));
                return cols;
            }
        }

        /// <summary>
        /// Schema in DB format (to create a new table)
        /// </summary>
        public static StringCollection[] WLD_DBColumns
        {
            get
            {
                List<StringCollection> _collections = new List<StringCollection>();
                // This must iterate WLD_Columns, not Columns; reading the event schema here would
                // give the detection table the event table's seven columns.
                foreach (Column c in WLD_Columns)
                {
                    StringCollection _s = new StringCollection();
                    _s.Add(c.Name);
                    _s.Add(Misc.Kernel2DBType(c.Type));
                    _collections.Add(_s);
                }
                return _collections.ToArray();
            }
        }

        /// <summary>
        /// Table (in Kernel format)
        /// </summary>
        public static Table New_WLD { get { return new Table("WaterLeakDetection") { Columns = WLD_Columns }; } }
        #endregion
    }
    #endregion

}
