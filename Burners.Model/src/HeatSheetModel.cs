using System;
using Kernel.Message;
using System.Collections.Generic;

namespace Burners.Model
{
    /// <summary>
    /// Static-only builder for the heat sheet record. It produces an empty record and fills one
    /// from a row of heat data. It also maps row column names to dotted record paths.
    /// </summary>
    public sealed class HeatSheetModel
    {
        /// <summary>
        /// The constructor is private and no instance members exist, so the class is only reached
        /// through its static members.
        /// </summary>
        private HeatSheetModel()
        {
        }

        /// <summary>
        /// This is a property, not a cached field, so every read builds a new record tree, nested
        /// collections included. Callers can fill or change the result without affecting any other
        /// caller. ToModel relies on this: it takes one instance and writes into it.
        /// </summary>
        public static Composite Model
        {
            // The getter reads no static field. Each group comes from a getter that constructs its
            // own Collection, so callers on different threads each assemble a separate tree. The
            // price is that every read repeats close to two hundred Add calls. Code that needs the
            // same record several times can keep the result in a local variable instead of reading
            // Model again.
            get
            {
                // The key given to each model.Add call below is the first segment of every dotted
                // path used in ToModel and ColumnPath. "HeatStatus.POn" only lands if a group is
                // added under exactly "HeatStatus". Renaming a key here without renaming those
                // paths sends the writes nowhere.
                Composite model = new Composite("HeatSheet");
                // These defaults are what a caller sees when the row is null or has no columns.
                // EndTime and HeatNumber also keep them when their cells are null.
                model.Properties.Add("StartTime", DateTime.MinValue);
                // ToModel writes EndTime without converting it, as it does StartTime. After a fill
                // the field holds whatever object the cell held. Only this default is sure to be a
                // DateTime.
                model.Properties.Add("EndTime", DateTime.MinValue);
                model.Properties.Add("Duration", 0.0);
                // The cast boxes an Int64, which matches the Convert.ToInt64 value ToModel writes
                // later. A plain 0 would box an Int32, so the default and a filled value would
                // have different runtime types.
                model.Properties.Add("HeatNumber", (long)0);
                // HeatStatus holds eleven double fields. No read of this group in ToModel is
                // guarded by Columns.Contains, so each of these eleven column names is indexed on
                // every non-empty row.
                model.Add("HeatStatus", HeatStatus);
                // Burners has four fields. Three come from columns that are always indexed, and
                // BurnerProgram comes from a guarded one. Its consumption totals are separate
                // columns from the OperationCosts cost columns, even where the names are close.
                model.Add("Burners", Burners);
                // Additions shares nine field names with OperationCosts, such as LimeCharge and
                // DoloInj. Only the group prefix keeps "Additions.LimeCharge" apart from
                // "OperationCosts.LimeCharge". Each is filled from a different column, so neither
                // value overwrites the other.
                model.Add("Additions", Additions);
                // Scraps has ten double fields, and ToModel indexes all of them without a
                // Columns.Contains test. A row missing any of these ten names reaches the indexer
                // with that name.
                model.Add("Scraps", Scraps);
                // CarbEstim has twenty-five fields: nineteen declared double and six declared
                // Boolean. The group key is also the name of one of its own fields.
                model.Add("CarbEstim", CarbEstim);
                // Energy holds twenty-nine double fields. ToModel reads every one of them from its
                // same-named column without a Columns.Contains test.
                model.Add("Energy", Energy);
                // SlagAnalysis is the largest group, with forty-eight fields. Forty-four are read
                // without a Columns.Contains test. The guarded ones are V2O5, ChargeNumber,
                // IronLosses and AvgSF.
                model.Add("SlagAnalysis", SlagAnalysis);
                model.Add("SystemStatus", SystemStatus);
                // The twelve fields here are filled only from columns whose names end in Cost. A
                // row that carries only the plain names, such as MWh or LimeCharge, leaves every
                // OperationCosts field as built.
                model.Add("OperationCosts", OperationCosts);
                model.Add("Zolo", Zolo);
                // The Alarms group is added before Awv here. ToModel writes part of Awv, then
                // Alarms, then the rest of Awv. Every path is distinct, so neither ordering
                // changes which field a value lands in.
                model.Add("Alarms", Alarms);
                model.Add("Awv", Awv);
                return model;
            }
        }

        /// <summary>
        /// Each field here is filled from the row column of the same name. AvgSF and ChargeNumber
        /// are read again into SlagAnalysis from those same columns, so one cell feeds two places.
        /// </summary>
        private static Collection HeatStatus
        {
            get
            {
                // The string passed here matches the key used for this group in Model and the
                // first segment of each HeatStatus path in ToModel and ColumnPath. A rename has to
                // change all of them together.
                Collection collection = new Collection("HeatStatus");
                collection.Add("POn", typeof(double));
                collection.Add("POff", typeof(double));
                collection.Add("MWh", typeof(double));
                collection.Add("kWhTon", typeof(double));
                collection.Add("AvgMW", typeof(double));
                collection.Add("OperkWhTon", typeof(double));
                collection.Add("AvgSF", typeof(double));
                // This copy of ChargeNumber is a double, while SlagAnalysis holds a ushort from
                // the same cell. A string cell "7" gives 7.0 here and 7 there. "7.5" gives 7.5
                // here, but the SlagAnalysis conversion throws a FormatException, because the
                // integer parse rejects a decimal point.
                collection.Add("ChargeNumber", typeof(double));
                collection.Add("HeatWt", typeof(double));
                collection.Add("I2H", typeof(double));
                collection.Add("MasterProgram", typeof(double));
                return collection;
            }
        }

        /// <summary>
        /// Fields filled from same-named row columns. DoloInj, CarbInj and the three Magnesite
        /// fields are read only when the row has those columns. Rows without them leave these
        /// fields as built.
        /// </summary>
        private static Collection Additions
        {
            get
            {
                Collection collection = new Collection("Additions");
                collection.Add("LimeCharge", typeof(double));
                collection.Add("DoloCharge", typeof(double));
                collection.Add("TopFeedDolo", typeof(double));
                collection.Add("TopFeedLime", typeof(double));
                collection.Add("LimeInj", typeof(double));
                collection.Add("TopFeedCarb", typeof(double));
                collection.Add("ChargeCarb", typeof(double));
                collection.Add("DoloInj", typeof(double));
                collection.Add("CarbInj", typeof(double));
                // These three Magnesite fields are filled from the MagnesiteCharge, MagnesiteInj
                // and TopFeedMagnesite columns. SlagAnalysis has its own MagnesiteCharged and
                // Magnesite…Recomm fields, filled from differently named columns, so no path
                // collides with these.
                collection.Add("MagnesiteCharge", typeof(double));
                collection.Add("MagnesiteInj", typeof(double));
                collection.Add("TopFeedMagnesite", typeof(double));
                return collection;
            }
        }

        /// <summary>
        /// Fields filled from same-named row columns, each only when its cell is not null.
        /// </summary>
        private static Collection Scraps
        {
            get
            {
                Collection collection = new Collection("Scraps");
                // Scraps.ChargeCarbWt and Additions.ChargeCarb come from two different columns,
                // ChargeCarbWt and ChargeCarb. Nothing in ToModel derives one from the other, so
                // they can disagree if the row does.
                collection.Add("ChargeCarbWt", typeof(double));
                collection.Add("ChargeSiWt", typeof(double));
                collection.Add("ChargeMnWt", typeof(double));
                // Carb is filled from the column named just Carb. CarbEstim.CarbSample and
                // CarbEstim.CarbEstim read their own columns, so a value in one never reaches the
                // others.
                collection.Add("Carb", typeof(double));
                collection.Add("Si", typeof(double));
                collection.Add("Mn", typeof(double));
                collection.Add("Density", typeof(double));
                collection.Add("PercInFceHeatWt", typeof(double));
                collection.Add("PercInFceDRI", typeof(double));
                collection.Add("DRIWt", typeof(double));
                return collection;
            }
        }

        /// <summary>
        /// Fields filled from same-named row columns. BurnerProgram is read only when the row has
        /// that column.
        /// </summary>
        private static Collection Burners
        {
            get
            {
                Collection collection = new Collection("Burners");
                collection.Add("ConsTotGas", typeof(double));
                collection.Add("ConsTotO2", typeof(double));
                collection.Add("ConsTotCarbInj", typeof(double));
                collection.Add("BurnerProgram", typeof(double));
                return collection;
            }
        }

        /// <summary>
        /// Fields filled from same-named row columns. HeatCarbonSampleCount is read only when its
        /// column exists and is converted with Convert.ToUInt16. A negative count or one above
        /// 65535 throws an OverflowException.
        /// </summary>
        private static Collection CarbEstim
        {
            get
            {
                Collection collection = new Collection("CarbEstim");
                // For a string cell, Convert.ToUInt16 parses an integer with the current culture.
                // "12" gives 12, but "12.0" throws a FormatException. A double cell 12.0 converts
                // to 12 without error, and -0.4 rounds to 0 and is accepted.
                collection.Add("HeatCarbonSampleCount", typeof(double));
                collection.Add("ScrapCarbO2Req", typeof(double));
                collection.Add("ScrapSiO2Req", typeof(double));
                collection.Add("ScrapMnO2Req", typeof(double));
                collection.Add("ChCarbO2Req", typeof(double));
                collection.Add("TFCarbO2Req", typeof(double));
                collection.Add("CinjO2Req", typeof(double));
                collection.Add("CH4injO2Req", typeof(double));
                collection.Add("TotalO2Req", typeof(double));
                // TotalO2PerTon and TotalO2ReqPerTon are separate columns copied as given. ToModel
                // does not compute either one from the O2 requirement fields above them.
                collection.Add("TotalO2PerTon", typeof(double));
                collection.Add("TotalO2ReqPerTon", typeof(double));
                // FreeO2PerTon is read from its own column. Nothing here derives it from
                // TotalO2PerTon and TotalO2ReqPerTon, so the three can disagree whenever the row's
                // values do.
                collection.Add("FreeO2PerTon", typeof(double));
                collection.Add("TempSample", typeof(double));
                collection.Add("PPMSample", typeof(double));
                collection.Add("CarbSample", typeof(double));
                collection.Add("TempEstim", typeof(double));
                collection.Add("PPMEstim", typeof(double));
                // This field has the same name as its group, so its path repeats the segment:
                // "CarbEstim.CarbEstim". The ColumnPath key "CarbEstim" maps to that full two-part
                // path, not to the group.
                collection.Add("CarbEstim", typeof(double));
                collection.Add("AimPPM", typeof(double));
                // The six quality flags are three Med/Bad pairs, each from its own column and each
                // converted on its own. Nothing in ToModel stops both flags of a pair from being
                // true.
                collection.Add("TempEstimMedQlty", typeof(Boolean));
                collection.Add("TempEstimBadQlty", typeof(Boolean));
                collection.Add("PPMEstimMedQlty", typeof(Boolean));
                collection.Add("PPMEstimBadQlty", typeof(Boolean));
                collection.Add("CarbEstimMedQlty", typeof(Boolean));
                collection.Add("CarbEstimBadQlty", typeof(Boolean));
                return collection;
            }
        }

        /// <summary>
        /// Fields filled from same-named row columns, each only when its cell is not null.
        /// </summary>
        private static Collection Energy
        {
            get
            {
                Collection collection = new Collection("Energy");
                // Every per-ton energy value in this group is copied from the row as given.
                // ToModel computes no sum or balance across them, so ElectricalkWhPerTon plus
                // ChemicalkWhPerTon need not equal any other field.
                collection.Add("ElectricalkWhPerTon", typeof(double));
                collection.Add("ChemicalkWhPerTon", typeof(double));
                collection.Add("MnkWhPerTon", typeof(double));
                collection.Add("SikWhPerTon", typeof(double));
                collection.Add("FekWhPerTon", typeof(double));
                collection.Add("CchargekWhPerTon", typeof(double));
                collection.Add("TFCkWhPerTon", typeof(double));
                collection.Add("CinjkWhPerTon", typeof(double));
                collection.Add("CH4kWhPerTon", typeof(double));
                collection.Add("EnergyInSteelkWhPerTon", typeof(double));
                collection.Add("EnergyInSlagkWhPerTon", typeof(double));
                collection.Add("WaterLosseskWhPerTon", typeof(double));
                collection.Add("SideWallskWhPerTon", typeof(double));
                collection.Add("RoofkWhPerTon", typeof(double));
                collection.Add("DuctkWhPerTon", typeof(double));
                collection.Add("OffGasLosseskWhPerTon", typeof(double));
                collection.Add("GasPreheat", typeof(double));
                collection.Add("GasMelting", typeof(double));
                collection.Add("O2RatioPreheat", typeof(double));
                collection.Add("O2RatioMelting", typeof(double));
                collection.Add("GasEnergyPreheat", typeof(double));
                collection.Add("GasEnergyMelting", typeof(double));
                collection.Add("PreheatTime", typeof(double));
                collection.Add("MeltingTime", typeof(double));
                // EnergyEfficiency, UnaccountableIn and UnaccountableOut are read from their own
                // columns. Nothing in this file derives them from the kWh per ton values above.
                collection.Add("EnergyEfficiency", typeof(double));
                collection.Add("UnaccountableIn", typeof(double));
                collection.Add("UnaccountableOut", typeof(double));
                collection.Add("AlkWhPerTon", typeof(double));
                collection.Add("CarbElectrodes", typeof(double));
                return collection;
            }
        }

        /// <summary>
        /// Fields filled from same-named row columns. ChargeNumber is the one ushort field in the
        /// record. ToModel converts it with Convert.ToUInt16, so a charge number that fits the
        /// HeatStatus double can still throw here. For example, -1 or 70000 throws.
        /// </summary>
        private static Collection SlagAnalysis
        {
            get
            {
                Collection collection = new Collection("SlagAnalysis");
                // LimeCharged, with a final d, is its own column. Additions.LimeCharge reads the
                // LimeCharge column. The two names differ by one letter, so the strings in ToModel
                // must be kept exact to read the intended cell.
                collection.Add("LimeCharged", typeof(double));
                collection.Add("DoloCharged", typeof(double));
                collection.Add("Acids", typeof(double));
                // B3RatioActual and B3Target are separate columns stored side by side. ToModel
                // does not compare them, and it derives no recommendation from them.
                collection.Add("B3RatioActual", typeof(double));
                collection.Add("SlagQuantity", typeof(double));
                collection.Add("SlagEnergy", typeof(double));
                collection.Add("B3Target", typeof(double));
                collection.Add("FeOMnOTarget", typeof(double));
                collection.Add("MgOSupSatTarget", typeof(double));
                collection.Add("LimeRecomm", typeof(double));
                collection.Add("DoloRecomm", typeof(double));
                collection.Add("SlagRecomm", typeof(double));
                collection.Add("SlagEnergyRecomm", typeof(double));
                collection.Add("Al2O3", typeof(double));
                collection.Add("CaO", typeof(double));
                collection.Add("Cr2O3", typeof(double));
                collection.Add("MgO", typeof(double));
                collection.Add("MnO", typeof(double));
                collection.Add("P2O5", typeof(double));
                collection.Add("S", typeof(double));
                collection.Add("SiO2", typeof(double));
                collection.Add("TiO2", typeof(double));
                // V2O5 is the only field in the run of analysis values from Al2O3 to FeO whose
                // read is guarded by Columns.Contains. The others are indexed on every non-empty
                // row.
                collection.Add("V2O5", typeof(double));
                collection.Add("FeO", typeof(double));
                collection.Add("Temperature", typeof(double));
                collection.Add("FeOMnOEstim", typeof(double));
                collection.Add("DualX", typeof(double));
                collection.Add("DualY", typeof(double));
                collection.Add("SaturationX", typeof(double));
                collection.Add("SaturationY", typeof(double));
                collection.Add("X", typeof(double));
                collection.Add("Y", typeof(double));
                collection.Add("MgOSat", typeof(double));
                collection.Add("MgOSatDiff", typeof(double));
                collection.Add("MagnesiteRecomm", typeof(double));
                collection.Add("MagnesiteCharged", typeof(double));
                collection.Add("DoloBucketRecomm", typeof(double));
                collection.Add("LimeBucketRecomm", typeof(double));
                collection.Add("MagnesiteBucketRecomm", typeof(double));
                collection.Add("DoloInjectedRecomm", typeof(double));
                collection.Add("LimeInjectedRecomm", typeof(double));
                collection.Add("MagnesiteInjectedRecomm", typeof(double));
                collection.Add("DoloTopFeedRecomm", typeof(double));
                collection.Add("LimeTopFeedRecomm", typeof(double));
                collection.Add("MagnesiteTopFeedRecomm", typeof(double));
                collection.Add("ChargeNumber", typeof(ushort));
                collection.Add("IronLosses", typeof(double));
                collection.Add("AvgSF", typeof(double));
                return collection;
            }
        }

        /// <summary>
        /// Every field here is read only when the row has the matching column, so older row layouts
        /// leave them as built.
        /// </summary>
        private static Collection SystemStatus
        {
            get
            {
                Collection collection = new Collection("SystemStatus");
                collection.Add("ElectricCtrlOnHeat", typeof(double));
                collection.Add("OxyGasCtrlOnHeat", typeof(double));
                collection.Add("CarbonCtrlOnHeat", typeof(double));
                collection.Add("ZoloCtrlOnHeat", typeof(double));
                collection.Add("DRICtrlOnHeat", typeof(double));
                return collection;
            }
        }

        /// <summary>
        /// These field names match column names already used for HeatStatus and Additions, such as
        /// MWh and ChargeCarb. The row carries the cost values under the same names with a "Cost"
        /// suffix. ToModel and ColumnPath translate "MWhCost" to "OperationCosts.MWh" and so on.
        /// </summary>
        private static Collection OperationCosts
        {
            get
            {
                Collection collection = new Collection("OperationCosts");
                // The MWh field here is filled from MWhCost, not from MWh. The MWh column goes
                // only to HeatStatus.MWh.
                collection.Add("MWh", typeof(double));
                collection.Add("O2", typeof(double));
                collection.Add("Gas", typeof(double));
                collection.Add("ChargeCarb", typeof(double));
                collection.Add("TopFeedCarb", typeof(double));
                collection.Add("CarbInj", typeof(double));
                collection.Add("LimeCharge", typeof(double));
                collection.Add("TopFeedLime", typeof(double));
                collection.Add("LimeInj", typeof(double));
                collection.Add("DoloCharge", typeof(double));
                collection.Add("TopFeedDolo", typeof(double));
                collection.Add("DoloInj", typeof(double));
                return collection;
            }
        }

        /// <summary>
        /// Fields read only when the row has the matching column.
        /// </summary>
        private static Collection Zolo
        {
            get
            {
                Collection collection = new Collection("Zolo");
                // The three Zolo fields are separate columns, copied as given. No percentage or
                // filtered value is computed here from H2O.
                collection.Add("H2O", typeof(double));
                collection.Add("H2OEstimPct", typeof(double));
                collection.Add("H2OPctFilt", typeof(double));
                return collection;
            }
        }

        /// <summary>
        /// All twenty fields are read only when the row has the matching column. Each integral
        /// comes with H and HH limit fields filled from their own columns.
        /// </summary>
        private static Collection Awv
        {
            get
            {
                Collection collection = new Collection("Awv");
                // AlarmProbability is declared double, unlike the Boolean Alarms fields. A cell of
                // 0.75 stays 0.75 here, whereas Convert.ToBoolean would turn the same cell into
                // true.
                collection.Add("AlarmProbability", typeof(double));
                collection.Add("AwvSeverity", typeof(double));
                collection.Add("AwvRefPosIntegral", typeof(double));
                collection.Add("AwvRefPosNIntegral", typeof(double));
                collection.Add("AwvMeltPosIntegral", typeof(double));
                collection.Add("AwvMeltPosNIntegral", typeof(double));
                collection.Add("AwvPHPosIntegral", typeof(double));
                collection.Add("AwvPHPosNIntegral", typeof(double));
                // Each of the three positions, Ref, Melt and PH, has an Int and an NInt integral.
                // Each integral has an H and an HH limit, which gives twelve limit fields, all
                // copied from their columns with no check against the integrals.
                collection.Add("AwvRefPosIntLimitH", typeof(double));
                collection.Add("AwvRefPosNIntLimitH", typeof(double));
                collection.Add("AwvRefPosIntLimitHH", typeof(double));
                collection.Add("AwvRefPosNIntLimitHH", typeof(double));
                collection.Add("AwvMeltPosIntLimitH", typeof(double));
                collection.Add("AwvMeltPosNIntLimitH", typeof(double));
                collection.Add("AwvMeltPosIntLimitHH", typeof(double));
                collection.Add("AwvMeltPosNIntLimitHH", typeof(double));
                collection.Add("AwvPHPosIntLimitH", typeof(double));
                collection.Add("AwvPHPosNIntLimitH", typeof(double));
                collection.Add("AwvPHPosIntLimitHH", typeof(double));
                collection.Add("AwvPHPosNIntLimitHH", typeof(double));
                return collection;
            }
        }

        /// <summary>
        /// Declared Boolean and filled with Convert.ToBoolean. From a number, 0 gives false and any
        /// other value gives true. From text, only "True" or "False" (any case) parse, and anything
        /// else throws a FormatException.
        /// </summary>
        private static Collection Alarms
        {
            get
            {
                Collection collection = new Collection("Alarms");
                // The two alarm fields are declared Boolean and are the last fields that ToModel
                // converts with Convert.ToBoolean.
                collection.Add("AbnormalVapor", typeof(Boolean));
                collection.Add("AbnormalVaporWarning", typeof(Boolean));
                return collection;
            }
        }

        /// <summary>
        /// Builds a record from one row of heat data. A null row or one with no columns gives the
        /// default record: MinValue times, heat number 0, and the groups as built. A null cell
        /// leaves its field as built. A cell that does not convert throws out of this method, and
        /// no record is returned.
        /// </summary>
        public static Composite ToModel(DataLine data)
        {
            // A fresh instance per call, so two calls never share field values.
            Composite model = Model;
            // Nothing is read from a null or column-less row. The default record is returned as
            // is.
            if (data != null && data.Columns.Count > 0)
            {
                // StartTime is the only value written without a null test. The row's StartTime
                // cell is passed through unconverted, whatever it holds.
                KernelMessageUtils.SetValue(model, "StartTime", data["StartTime"]);
                // Only a null reference counts as absent in these tests. Convert throws an
                // InvalidCastException for DBNull.Value, so a row must represent a missing cell as
                // null.
                if (data["EndTime"] != null)
                    KernelMessageUtils.SetValue(model, "EndTime", data["EndTime"]);
                // && evaluates left to right and stops at the first false operand, so the indexer
                // runs only after Contains succeeds. Swapping the two operands would index a
                // missing column before the test. Every guarded read below depends on the same
                // order.
                if (data.Columns.Contains("Duration") && data["Duration"] != null)
                    KernelMessageUtils.SetValue(model, "Duration", Convert.ToDouble(data["Duration"]));
                // Convert.ToInt64 rounds a floating value to the nearest even integer. For
                // example, 12.5 becomes 12 and 13.5 becomes 14. A value outside the Int64 range
                // throws an OverflowException.
                if (data["HeatNumber"] != null)
                    KernelMessageUtils.SetValue(model, "HeatNumber", Convert.ToInt64(data["HeatNumber"]));
                if (data["POn"] != null)
                    KernelMessageUtils.SetValue(model, "HeatStatus.POn", Convert.ToDouble(data["POn"]));
                // Each read indexes the cell twice, once for the null test and once for the
                // conversion. Both reads see the same value as long as the row is not changed
                // while ToModel runs.
                if (data["POff"] != null)
                    KernelMessageUtils.SetValue(model, "HeatStatus.POff", Convert.ToDouble(data["POff"]));
                if (data["MWh"] != null)
                    KernelMessageUtils.SetValue(model, "HeatStatus.MWh", Convert.ToDouble(data["MWh"]));
                if (data["kWhTon"] != null)
                    KernelMessageUtils.SetValue(model, "HeatStatus.kWhTon", Convert.ToDouble(data["kWhTon"]));
                if (data["AvgMW"] != null)
                    KernelMessageUtils.SetValue(model, "HeatStatus.AvgMW", Convert.ToDouble(data["AvgMW"]));
                if (data["OperkWhTon"] != null)
                    KernelMessageUtils.SetValue(model, "HeatStatus.OperkWhTon", Convert.ToDouble(data["OperkWhTon"]));
                // The AvgSF cell is also copied into SlagAnalysis.AvgSF further down, so one cell
                // feeds two places. Changing how it is read here does not change the other copy.
                if (data["AvgSF"] != null)
                    KernelMessageUtils.SetValue(model, "HeatStatus.AvgSF", Convert.ToDouble(data["AvgSF"]));
                // The ChargeNumber cell is also written to SlagAnalysis.ChargeNumber as a UInt16.
                // For example, 3.5 lands here as 3.5 and there as 4, and 2.5 lands there as 2,
                // because Convert rounds half to even.
                if (data["ChargeNumber"] != null)
                    KernelMessageUtils.SetValue(model, "HeatStatus.ChargeNumber", Convert.ToDouble(data["ChargeNumber"]));
                if (data["HeatWt"] != null)
                    KernelMessageUtils.SetValue(model, "HeatStatus.HeatWt", Convert.ToDouble(data["HeatWt"]));
                if (data["I2H"] != null)
                    KernelMessageUtils.SetValue(model, "HeatStatus.I2H", Convert.ToDouble(data["I2H"]));
                if (data["MasterProgram"] != null)
                    KernelMessageUtils.SetValue(model, "HeatStatus.MasterProgram", Convert.ToDouble(data["MasterProgram"]));
                // Integers beyond 2^53 lose precision in this conversion. An Int64
                // 9007199254740993 becomes 9007199254740992, while values in an ordinary range
                // convert exactly.
                if (data["ConsTotGas"] != null)
                    KernelMessageUtils.SetValue(model, "Burners.ConsTotGas", Convert.ToDouble(data["ConsTotGas"]));
                if (data["ConsTotO2"] != null)
                    KernelMessageUtils.SetValue(model, "Burners.ConsTotO2", Convert.ToDouble(data["ConsTotO2"]));
                if (data["ConsTotCarbInj"] != null)
                    KernelMessageUtils.SetValue(model, "Burners.ConsTotCarbInj", Convert.ToDouble(data["ConsTotCarbInj"]));
                // From here on, some reads first test Columns.Contains. A row that lacks such a
                // column is never indexed by that name, and the field keeps its built value. Reads
                // without the test assume the column is always in the row.
                if (data.Columns.Contains("BurnerProgram") && data["BurnerProgram"] != null)
                    KernelMessageUtils.SetValue(model, "Burners.BurnerProgram", Convert.ToDouble(data["BurnerProgram"]));
                if (data["LimeCharge"] != null)
                    KernelMessageUtils.SetValue(model, "Additions.LimeCharge", Convert.ToDouble(data["LimeCharge"]));
                if (data["DoloCharge"] != null)
                    KernelMessageUtils.SetValue(model, "Additions.DoloCharge", Convert.ToDouble(data["DoloCharge"]));
                if (data["TopFeedDolo"] != null)
                    KernelMessageUtils.SetValue(model, "Additions.TopFeedDolo", Convert.ToDouble(data["TopFeedDolo"]));
                if (data["TopFeedLime"] != null)
                    KernelMessageUtils.SetValue(model, "Additions.TopFeedLime", Convert.ToDouble(data["TopFeedLime"]));
                if (data["LimeInj"] != null)
                    KernelMessageUtils.SetValue(model, "Additions.LimeInj", Convert.ToDouble(data["LimeInj"]));
                if (data["TopFeedCarb"] != null)
                    KernelMessageUtils.SetValue(model, "Additions.TopFeedCarb", Convert.ToDouble(data["TopFeedCarb"]));
                if (data["ChargeCarb"] != null)
                    KernelMessageUtils.SetValue(model, "Additions.ChargeCarb", Convert.ToDouble(data["ChargeCarb"]));
                // DoloInj, CarbInj and the Magnesite columns are optional in the row. Each one is
                // skipped when absent rather than read.
                if (data.Columns.Contains("DoloInj") && data["DoloInj"] != null)
                    KernelMessageUtils.SetValue(model, "Additions.DoloInj", Convert.ToDouble(data["DoloInj"]));
                // Three similar names take three distinct cells. CarbInj fills Additions.CarbInj,
                // CarbInjCost later fills OperationCosts.CarbInj, and Burners.ConsTotCarbInj came
                // earlier from the ConsTotCarbInj column.
                if (data.Columns.Contains("CarbInj") && data["CarbInj"] != null)
                    KernelMessageUtils.SetValue(model, "Additions.CarbInj", Convert.ToDouble(data["CarbInj"]));
                if (data.Columns.Contains("MagnesiteCharge") && data["MagnesiteCharge"] != null)
                    KernelMessageUtils.SetValue(model, "Additions.MagnesiteCharge", Convert.ToDouble(data["MagnesiteCharge"]));
                if (data.Columns.Contains("MagnesiteInj") && data["MagnesiteInj"] != null)
                    KernelMessageUtils.SetValue(model, "Additions.MagnesiteInj", Convert.ToDouble(data["MagnesiteInj"]));
                if (data.Columns.Contains("TopFeedMagnesite") && data["TopFeedMagnesite"] != null)
                    KernelMessageUtils.SetValue(model, "Additions.TopFeedMagnesite", Convert.ToDouble(data["TopFeedMagnesite"]));
                if (data["ChargeCarbWt"] != null)
                    KernelMessageUtils.SetValue(model, "Scraps.ChargeCarbWt", Convert.ToDouble(data["ChargeCarbWt"]));
                if (data["ChargeSiWt"] != null)
                    KernelMessageUtils.SetValue(model, "Scraps.ChargeSiWt", Convert.ToDouble(data["ChargeSiWt"]));
                if (data["ChargeMnWt"] != null)
                    KernelMessageUtils.SetValue(model, "Scraps.ChargeMnWt", Convert.ToDouble(data["ChargeMnWt"]));
                if (data["Carb"] != null)
                    KernelMessageUtils.SetValue(model, "Scraps.Carb", Convert.ToDouble(data["Carb"]));
                if (data["Si"] != null)
                    KernelMessageUtils.SetValue(model, "Scraps.Si", Convert.ToDouble(data["Si"]));
                if (data["Mn"] != null)
                    KernelMessageUtils.SetValue(model, "Scraps.Mn", Convert.ToDouble(data["Mn"]));
                if (data["Density"] != null)
                    KernelMessageUtils.SetValue(model, "Scraps.Density", Convert.ToDouble(data["Density"]));
                if (data["PercInFceHeatWt"] != null)
                    KernelMessageUtils.SetValue(model, "Scraps.PercInFceHeatWt", Convert.ToDouble(data["PercInFceHeatWt"]));
                if (data["PercInFceDRI"] != null)
                    KernelMessageUtils.SetValue(model, "Scraps.PercInFceDRI", Convert.ToDouble(data["PercInFceDRI"]));
                if (data["DRIWt"] != null)
                    KernelMessageUtils.SetValue(model, "Scraps.DRIWt", Convert.ToDouble(data["DRIWt"]));
                // Convert.ToUInt16 accepts 0 to 65535 and rounds half to even. For example, 2.5
                // becomes 2, and 65536 or -1 throws an OverflowException, which stops the whole
                // fill.
                if (data.Columns.Contains("HeatCarbonSampleCount") && data["HeatCarbonSampleCount"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.HeatCarbonSampleCount", Convert.ToUInt16(data["HeatCarbonSampleCount"]));
                if (data["ScrapCarbO2Req"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.ScrapCarbO2Req", Convert.ToDouble(data["ScrapCarbO2Req"]));
                if (data["ScrapSiO2Req"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.ScrapSiO2Req", Convert.ToDouble(data["ScrapSiO2Req"]));
                if (data["ScrapMnO2Req"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.ScrapMnO2Req", Convert.ToDouble(data["ScrapMnO2Req"]));
                if (data["ChCarbO2Req"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.ChCarbO2Req", Convert.ToDouble(data["ChCarbO2Req"]));
                if (data["TFCarbO2Req"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.TFCarbO2Req", Convert.ToDouble(data["TFCarbO2Req"]));
                if (data["CinjO2Req"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.CinjO2Req", Convert.ToDouble(data["CinjO2Req"]));
                if (data["CH4injO2Req"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.CH4injO2Req", Convert.ToDouble(data["CH4injO2Req"]));
                if (data["TotalO2Req"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.TotalO2Req", Convert.ToDouble(data["TotalO2Req"]));
                if (data["TotalO2PerTon"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.TotalO2PerTon", Convert.ToDouble(data["TotalO2PerTon"]));
                if (data["TotalO2ReqPerTon"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.TotalO2ReqPerTon", Convert.ToDouble(data["TotalO2ReqPerTon"]));
                if (data["FreeO2PerTon"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.FreeO2PerTon", Convert.ToDouble(data["FreeO2PerTon"]));
                if (data["TempSample"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.TempSample", Convert.ToDouble(data["TempSample"]));
                if (data["PPMSample"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.PPMSample", Convert.ToDouble(data["PPMSample"]));
                if (data["CarbSample"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.CarbSample", Convert.ToDouble(data["CarbSample"]));
                if (data["TempEstim"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.TempEstim", Convert.ToDouble(data["TempEstim"]));
                if (data["PPMEstim"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.PPMEstim", Convert.ToDouble(data["PPMEstim"]));
                if (data["CarbEstim"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.CarbEstim", Convert.ToDouble(data["CarbEstim"]));
                if (data["AimPPM"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.AimPPM", Convert.ToDouble(data["AimPPM"]));
                // Convert.ToBoolean on a number gives false only for zero, so 0.5 gives true. On a
                // string it accepts only "True" or "False" in any case. A cell "1" or "yes" throws
                // a FormatException, which ends the fill here.
                if (data["TempEstimMedQlty"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.TempEstimMedQlty", Convert.ToBoolean(data["TempEstimMedQlty"]));
                if (data["TempEstimBadQlty"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.TempEstimBadQlty", Convert.ToBoolean(data["TempEstimBadQlty"]));
                if (data["PPMEstimMedQlty"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.PPMEstimMedQlty", Convert.ToBoolean(data["PPMEstimMedQlty"]));
                if (data["PPMEstimBadQlty"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.PPMEstimBadQlty", Convert.ToBoolean(data["PPMEstimBadQlty"]));
                if (data["CarbEstimMedQlty"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.CarbEstimMedQlty", Convert.ToBoolean(data["CarbEstimMedQlty"]));
                if (data["CarbEstimBadQlty"] != null)
                    KernelMessageUtils.SetValue(model, "CarbEstim.CarbEstimBadQlty", Convert.ToBoolean(data["CarbEstimBadQlty"]));
                if (data["ElectricalkWhPerTon"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.ElectricalkWhPerTon", Convert.ToDouble(data["ElectricalkWhPerTon"]));
                if (data["ChemicalkWhPerTon"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.ChemicalkWhPerTon", Convert.ToDouble(data["ChemicalkWhPerTon"]));
                if (data["MnkWhPerTon"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.MnkWhPerTon", Convert.ToDouble(data["MnkWhPerTon"]));
                if (data["SikWhPerTon"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.SikWhPerTon", Convert.ToDouble(data["SikWhPerTon"]));
                if (data["FekWhPerTon"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.FekWhPerTon", Convert.ToDouble(data["FekWhPerTon"]));
                if (data["CchargekWhPerTon"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.CchargekWhPerTon", Convert.ToDouble(data["CchargekWhPerTon"]));
                if (data["TFCkWhPerTon"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.TFCkWhPerTon", Convert.ToDouble(data["TFCkWhPerTon"]));
                if (data["CinjkWhPerTon"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.CinjkWhPerTon", Convert.ToDouble(data["CinjkWhPerTon"]));
                if (data["CH4kWhPerTon"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.CH4kWhPerTon", Convert.ToDouble(data["CH4kWhPerTon"]));
                if (data["EnergyInSteelkWhPerTon"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.EnergyInSteelkWhPerTon", Convert.ToDouble(data["EnergyInSteelkWhPerTon"]));
                if (data["EnergyInSlagkWhPerTon"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.EnergyInSlagkWhPerTon", Convert.ToDouble(data["EnergyInSlagkWhPerTon"]));
                if (data["WaterLosseskWhPerTon"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.WaterLosseskWhPerTon", Convert.ToDouble(data["WaterLosseskWhPerTon"]));
                if (data["SideWallskWhPerTon"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.SideWallskWhPerTon", Convert.ToDouble(data["SideWallskWhPerTon"]));
                if (data["RoofkWhPerTon"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.RoofkWhPerTon", Convert.ToDouble(data["RoofkWhPerTon"]));
                if (data["DuctkWhPerTon"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.DuctkWhPerTon", Convert.ToDouble(data["DuctkWhPerTon"]));
                if (data["OffGasLosseskWhPerTon"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.OffGasLosseskWhPerTon", Convert.ToDouble(data["OffGasLosseskWhPerTon"]));
                if (data["GasPreheat"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.GasPreheat", Convert.ToDouble(data["GasPreheat"]));
                if (data["GasMelting"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.GasMelting", Convert.ToDouble(data["GasMelting"]));
                if (data["O2RatioPreheat"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.O2RatioPreheat", Convert.ToDouble(data["O2RatioPreheat"]));
                if (data["O2RatioMelting"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.O2RatioMelting", Convert.ToDouble(data["O2RatioMelting"]));
                if (data["GasEnergyPreheat"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.GasEnergyPreheat", Convert.ToDouble(data["GasEnergyPreheat"]));
                if (data["GasEnergyMelting"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.GasEnergyMelting", Convert.ToDouble(data["GasEnergyMelting"]));
                if (data["PreheatTime"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.PreheatTime", Convert.ToDouble(data["PreheatTime"]));
                if (data["MeltingTime"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.MeltingTime", Convert.ToDouble(data["MeltingTime"]));
                if (data["EnergyEfficiency"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.EnergyEfficiency", Convert.ToDouble(data["EnergyEfficiency"]));
                if (data["UnaccountableIn"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.UnaccountableIn", Convert.ToDouble(data["UnaccountableIn"]));
                if (data["UnaccountableOut"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.UnaccountableOut", Convert.ToDouble(data["UnaccountableOut"]));
                if (data["AlkWhPerTon"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.AlkWhPerTon", Convert.ToDouble(data["AlkWhPerTon"]));
                if (data["CarbElectrodes"] != null)
                    KernelMessageUtils.SetValue(model, "Energy.CarbElectrodes", Convert.ToDouble(data["CarbElectrodes"]));
                // The LimeCharged cell goes to SlagAnalysis.LimeCharged. It is a different column
                // from LimeCharge, which was already written to Additions.LimeCharge.
                if (data["LimeCharged"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.LimeCharged", Convert.ToDouble(data["LimeCharged"]));
                if (data["DoloCharged"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.DoloCharged", Convert.ToDouble(data["DoloCharged"]));
                if (data["Acids"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.Acids", Convert.ToDouble(data["Acids"]));
                if (data["B3RatioActual"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.B3RatioActual", Convert.ToDouble(data["B3RatioActual"]));
                if (data["SlagQuantity"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.SlagQuantity", Convert.ToDouble(data["SlagQuantity"]));
                if (data["SlagEnergy"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.SlagEnergy", Convert.ToDouble(data["SlagEnergy"]));
                if (data["B3Target"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.B3Target", Convert.ToDouble(data["B3Target"]));
                if (data["FeOMnOTarget"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.FeOMnOTarget", Convert.ToDouble(data["FeOMnOTarget"]));
                if (data["MgOSupSatTarget"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.MgOSupSatTarget", Convert.ToDouble(data["MgOSupSatTarget"]));
                if (data["LimeRecomm"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.LimeRecomm", Convert.ToDouble(data["LimeRecomm"]));
                if (data["DoloRecomm"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.DoloRecomm", Convert.ToDouble(data["DoloRecomm"]));
                if (data["SlagRecomm"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.SlagRecomm", Convert.ToDouble(data["SlagRecomm"]));
                if (data["SlagEnergyRecomm"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.SlagEnergyRecomm", Convert.ToDouble(data["SlagEnergyRecomm"]));
                if (data["Al2O3"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.Al2O3", Convert.ToDouble(data["Al2O3"]));
                if (data["CaO"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.CaO", Convert.ToDouble(data["CaO"]));
                if (data["Cr2O3"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.Cr2O3", Convert.ToDouble(data["Cr2O3"]));
                if (data["MgO"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.MgO", Convert.ToDouble(data["MgO"]));
                if (data["MnO"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.MnO", Convert.ToDouble(data["MnO"]));
                if (data["P2O5"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.P2O5", Convert.ToDouble(data["P2O5"]));
                if (data["S"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.S", Convert.ToDouble(data["S"]));
                if (data["SiO2"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.SiO2", Convert.ToDouble(data["SiO2"]));
                if (data["TiO2"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.TiO2", Convert.ToDouble(data["TiO2"]));
                // Only V2O5 among the analysis columns is guarded here. A row layout without it
                // still fills Al2O3, CaO, SiO2 and the rest, and leaves V2O5 as built.
                if (data.Columns.Contains("V2O5") && data["V2O5"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.V2O5", Convert.ToDouble(data["V2O5"]));
                if (data["FeO"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.FeO", Convert.ToDouble(data["FeO"]));
                if (data["Temperature"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.Temperature", Convert.ToDouble(data["Temperature"]));
                if (data["FeOMnOEstim"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.FeOMnOEstim", Convert.ToDouble(data["FeOMnOEstim"]));
                if (data["DualX"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.DualX", Convert.ToDouble(data["DualX"]));
                if (data["DualY"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.DualY", Convert.ToDouble(data["DualY"]));
                if (data["SaturationX"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.SaturationX", Convert.ToDouble(data["SaturationX"]));
                if (data["SaturationY"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.SaturationY", Convert.ToDouble(data["SaturationY"]));
                if (data["X"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.X", Convert.ToDouble(data["X"]));
                if (data["Y"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.Y", Convert.ToDouble(data["Y"]));
                if (data["MgOSat"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.MgOSat", Convert.ToDouble(data["MgOSat"]));
                if (data["MgOSatDiff"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.MgOSatDiff", Convert.ToDouble(data["MgOSatDiff"]));
                if (data["MagnesiteRecomm"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.MagnesiteRecomm", Convert.ToDouble(data["MagnesiteRecomm"]));
                if (data["MagnesiteCharged"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.MagnesiteCharged", Convert.ToDouble(data["MagnesiteCharged"]));
                if (data["DoloBucketRecomm"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.DoloBucketRecomm", Convert.ToDouble(data["DoloBucketRecomm"]));
                if (data["LimeBucketRecomm"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.LimeBucketRecomm", Convert.ToDouble(data["LimeBucketRecomm"]));
                if (data["MagnesiteBucketRecomm"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.MagnesiteBucketRecomm", Convert.ToDouble(data["MagnesiteBucketRecomm"]));
                if (data["DoloInjectedRecomm"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.DoloInjectedRecomm", Convert.ToDouble(data["DoloInjectedRecomm"]));
                if (data["LimeInjectedRecomm"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.LimeInjectedRecomm", Convert.ToDouble(data["LimeInjectedRecomm"]));
                if (data["MagnesiteInjectedRecomm"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.MagnesiteInjectedRecomm", Convert.ToDouble(data["MagnesiteInjectedRecomm"]));
                if (data["DoloTopFeedRecomm"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.DoloTopFeedRecomm", Convert.ToDouble(data["DoloTopFeedRecomm"]));
                if (data["LimeTopFeedRecomm"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.LimeTopFeedRecomm", Convert.ToDouble(data["LimeTopFeedRecomm"]));
                if (data["MagnesiteTopFeedRecomm"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.MagnesiteTopFeedRecomm", Convert.ToDouble(data["MagnesiteTopFeedRecomm"]));
                // This is the second read of the ChargeNumber cell; the first went to HeatStatus
                // as a double. The narrower ushort range applies only to this copy.
                if (data.Columns.Contains("ChargeNumber") && data["ChargeNumber"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.ChargeNumber", Convert.ToUInt16(data["ChargeNumber"]));
                // IronLosses and AvgSF are read only when their columns exist. AvgSF lands here in
                // addition to HeatStatus.AvgSF.
                if (data.Columns.Contains("IronLosses") && data["IronLosses"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.IronLosses", Convert.ToDouble(data["IronLosses"]));
                if (data.Columns.Contains("AvgSF") && data["AvgSF"] != null)
                    KernelMessageUtils.SetValue(model, "SlagAnalysis.AvgSF", Convert.ToDouble(data["AvgSF"]));
                // Each control-status column is optional. A row without it leaves the field as
                // built.
                if (data.Columns.Contains("ElectricCtrlOnHeat") && data["ElectricCtrlOnHeat"] != null)
                    KernelMessageUtils.SetValue(model, "SystemStatus.ElectricCtrlOnHeat", Convert.ToDouble(data["ElectricCtrlOnHeat"]));
                // Each control flag is tested and converted on its own. A row that has
                // ElectricCtrlOnHeat but lacks OxyGasCtrlOnHeat fills the first and leaves the
                // second as built.
                if (data.Columns.Contains("OxyGasCtrlOnHeat") && data["OxyGasCtrlOnHeat"] != null)
                    KernelMessageUtils.SetValue(model, "SystemStatus.OxyGasCtrlOnHeat", Convert.ToDouble(data["OxyGasCtrlOnHeat"]));
                if (data.Columns.Contains("CarbonCtrlOnHeat") && data["CarbonCtrlOnHeat"] != null)
                    KernelMessageUtils.SetValue(model, "SystemStatus.CarbonCtrlOnHeat", Convert.ToDouble(data["CarbonCtrlOnHeat"]));
                if (data.Columns.Contains("ZoloCtrlOnHeat") && data["ZoloCtrlOnHeat"] != null)
                    KernelMessageUtils.SetValue(model, "SystemStatus.ZoloCtrlOnHeat", Convert.ToDouble(data["ZoloCtrlOnHeat"]));
                if (data.Columns.Contains("DRICtrlOnHeat") && data["DRICtrlOnHeat"] != null)
                    KernelMessageUtils.SetValue(model, "SystemStatus.DRICtrlOnHeat", Convert.ToDouble(data["DRICtrlOnHeat"]));
                // The row column carries the "Cost" suffix, but the record field does not. For
                // example, "MWhCost" fills "OperationCosts.MWh", which keeps it apart from the
                // "MWh" column already written to HeatStatus.MWh.
                if (data.Columns.Contains("MWhCost") && data["MWhCost"] != null)
                    KernelMessageUtils.SetValue(model, "OperationCosts.MWh", Convert.ToDouble(data["MWhCost"]));
                // O2Cost fills OperationCosts.O2. The oxygen total read earlier into
                // Burners.ConsTotO2 comes from a different column, so this field carries only what
                // the row supplies under O2Cost.
                if (data.Columns.Contains("O2Cost") && data["O2Cost"] != null)
                    KernelMessageUtils.SetValue(model, "OperationCosts.O2", Convert.ToDouble(data["O2Cost"]));
                if (data.Columns.Contains("GasCost") && data["GasCost"] != null)
                    KernelMessageUtils.SetValue(model, "OperationCosts.Gas", Convert.ToDouble(data["GasCost"]));
                if (data.Columns.Contains("ChargeCarbCost") && data["ChargeCarbCost"] != null)
                    KernelMessageUtils.SetValue(model, "OperationCosts.ChargeCarb", Convert.ToDouble(data["ChargeCarbCost"]));
                if (data.Columns.Contains("TopFeedCarbCost") && data["TopFeedCarbCost"] != null)
                    KernelMessageUtils.SetValue(model, "OperationCosts.TopFeedCarb", Convert.ToDouble(data["TopFeedCarbCost"]));
                if (data.Columns.Contains("CarbInjCost") && data["CarbInjCost"] != null)
                    KernelMessageUtils.SetValue(model, "OperationCosts.CarbInj", Convert.ToDouble(data["CarbInjCost"]));
                if (data.Columns.Contains("LimeChargeCost") && data["LimeChargeCost"] != null)
                    KernelMessageUtils.SetValue(model, "OperationCosts.LimeCharge", Convert.ToDouble(data["LimeChargeCost"]));
                if (data.Columns.Contains("TopFeedLimeCost") && data["TopFeedLimeCost"] != null)
                    KernelMessageUtils.SetValue(model, "OperationCosts.TopFeedLime", Convert.ToDouble(data["TopFeedLimeCost"]));
                if (data.Columns.Contains("LimeInjCost") && data["LimeInjCost"] != null)
                    KernelMessageUtils.SetValue(model, "OperationCosts.LimeInj", Convert.ToDouble(data["LimeInjCost"]));
                if (data.Columns.Contains("DoloChargeCost") && data["DoloChargeCost"] != null)
                    KernelMessageUtils.SetValue(model, "OperationCosts.DoloCharge", Convert.ToDouble(data["DoloChargeCost"]));
                if (data.Columns.Contains("TopFeedDoloCost") && data["TopFeedDoloCost"] != null)
                    KernelMessageUtils.SetValue(model, "OperationCosts.TopFeedDolo", Convert.ToDouble(data["TopFeedDoloCost"]));
                if (data.Columns.Contains("DoloInjCost") && data["DoloInjCost"] != null)
                    KernelMessageUtils.SetValue(model, "OperationCosts.DoloInj", Convert.ToDouble(data["DoloInjCost"]));
                // The Zolo columns are optional and are copied one to one by name.
                if (data.Columns.Contains("H2O") && data["H2O"] != null)
                    KernelMessageUtils.SetValue(model, "Zolo.H2O", Convert.ToDouble(data["H2O"]));
                if (data.Columns.Contains("H2OEstimPct") && data["H2OEstimPct"] != null)
                    KernelMessageUtils.SetValue(model, "Zolo.H2OEstimPct", Convert.ToDouble(data["H2OEstimPct"]));
                if (data.Columns.Contains("H2OPctFilt") && data["H2OPctFilt"] != null)
                    KernelMessageUtils.SetValue(model, "Zolo.H2OPctFilt", Convert.ToDouble(data["H2OPctFilt"]));
                // The Awv integral columns are optional. Each one fills the Awv field of the same
                // name.
                if (data.Columns.Contains("AwvSeverity") && data["AwvSeverity"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvSeverity", Convert.ToDouble(data["AwvSeverity"]));
                if (data.Columns.Contains("AwvRefPosIntegral") && data["AwvRefPosIntegral"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvRefPosIntegral", Convert.ToDouble(data["AwvRefPosIntegral"]));
                if (data.Columns.Contains("AwvRefPosNIntegral") && data["AwvRefPosNIntegral"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvRefPosNIntegral", Convert.ToDouble(data["AwvRefPosNIntegral"]));
                if (data.Columns.Contains("AwvMeltPosIntegral") && data["AwvMeltPosIntegral"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvMeltPosIntegral", Convert.ToDouble(data["AwvMeltPosIntegral"]));
                if (data.Columns.Contains("AwvMeltPosNIntegral") && data["AwvMeltPosNIntegral"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvMeltPosNIntegral", Convert.ToDouble(data["AwvMeltPosNIntegral"]));
                if (data.Columns.Contains("AwvPHPosIntegral") && data["AwvPHPosIntegral"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvPHPosIntegral", Convert.ToDouble(data["AwvPHPosIntegral"]));
                if (data.Columns.Contains("AwvPHPosNIntegral") && data["AwvPHPosNIntegral"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvPHPosNIntegral", Convert.ToDouble(data["AwvPHPosNIntegral"]));
                // Alarm flags are converted to bool. A numeric cell of 0 gives false, and any
                // other number gives true.
                if (data.Columns.Contains("AbnormalVapor") && data["AbnormalVapor"] != null)
                    KernelMessageUtils.SetValue(model, "Alarms.AbnormalVapor", Convert.ToBoolean(data["AbnormalVapor"]));
                // The warning and the alarm are independent columns. A row may set
                // AbnormalVaporWarning false and AbnormalVapor true, and both are stored exactly
                // as converted.
                if (data.Columns.Contains("AbnormalVaporWarning") && data["AbnormalVaporWarning"] != null)
                    KernelMessageUtils.SetValue(model, "Alarms.AbnormalVaporWarning", Convert.ToBoolean(data["AbnormalVaporWarning"]));
                // AlarmProbability and the limit fields belong to the Awv group even though they
                // are read after Alarms. Every write targets a distinct path, so this order
                // changes no result; it only decides which fields are already filled if a later
                // conversion throws.
                if (data.Columns.Contains("AlarmProbability") && data["AlarmProbability"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AlarmProbability", Convert.ToDouble(data["AlarmProbability"]));
                if (data.Columns.Contains("AwvRefPosIntLimitH") && data["AwvRefPosIntLimitH"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvRefPosIntLimitH", Convert.ToDouble(data["AwvRefPosIntLimitH"]));
                if (data.Columns.Contains("AwvRefPosNIntLimitH") && data["AwvRefPosNIntLimitH"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvRefPosNIntLimitH", Convert.ToDouble(data["AwvRefPosNIntLimitH"]));
                if (data.Columns.Contains("AwvRefPosIntLimitHH") && data["AwvRefPosIntLimitHH"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvRefPosIntLimitHH", Convert.ToDouble(data["AwvRefPosIntLimitHH"]));
                if (data.Columns.Contains("AwvRefPosNIntLimitHH") && data["AwvRefPosNIntLimitHH"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvRefPosNIntLimitHH", Convert.ToDouble(data["AwvRefPosNIntLimitHH"]));
                if (data.Columns.Contains("AwvMeltPosIntLimitH") && data["AwvMeltPosIntLimitH"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvMeltPosIntLimitH", Convert.ToDouble(data["AwvMeltPosIntLimitH"]));
                if (data.Columns.Contains("AwvMeltPosNIntLimitH") && data["AwvMeltPosNIntLimitH"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvMeltPosNIntLimitH", Convert.ToDouble(data["AwvMeltPosNIntLimitH"]));
                if (data.Columns.Contains("AwvMeltPosIntLimitHH") && data["AwvMeltPosIntLimitHH"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvMeltPosIntLimitHH", Convert.ToDouble(data["AwvMeltPosIntLimitHH"]));
                if (data.Columns.Contains("AwvMeltPosNIntLimitHH") && data["AwvMeltPosNIntLimitHH"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvMeltPosNIntLimitHH", Convert.ToDouble(data["AwvMeltPosNIntLimitHH"]));
                if (data.Columns.Contains("AwvPHPosIntLimitH") && data["AwvPHPosIntLimitH"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvPHPosIntLimitH", Convert.ToDouble(data["AwvPHPosIntLimitH"]));
                if (data.Columns.Contains("AwvPHPosNIntLimitH") && data["AwvPHPosNIntLimitH"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvPHPosNIntLimitH", Convert.ToDouble(data["AwvPHPosNIntLimitH"]));
                if (data.Columns.Contains("AwvPHPosIntLimitHH") && data["AwvPHPosIntLimitHH"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvPHPosIntLimitHH", Convert.ToDouble(data["AwvPHPosIntLimitHH"]));
                // This is the last write of the fill. When it completes, each Awv limit whose
                // column exists and is not null holds a double, and each limit without a column
                // keeps its built value.
                if (data.Columns.Contains("AwvPHPosNIntLimitHH") && data["AwvPHPosNIntLimitHH"] != null)
                    KernelMessageUtils.SetValue(model, "Awv.AwvPHPosNIntLimitHH", Convert.ToDouble(data["AwvPHPosNIntLimitHH"]));
            }
            // The fill either runs to the end or throws. A record is never returned half filled.
            return model;
        }

        /// <summary>
        /// This maps a row column name to the dotted "Group.Field" path of its place in the record.
        /// Each column has one entry, so columns that ToModel writes into two groups (ChargeNumber,
        /// AvgSF) resolve here only to their HeatStatus path. The cost entries map suffixed column
        /// names to unsuffixed fields. The collection initializer calls Add for every pair, so a
        /// duplicate key throws an ArgumentException during type initialization, and the whole
        /// class then becomes unusable.
        /// </summary>
        public static readonly Dictionary<string, string> ColumnPath = new Dictionary<string, string>()
        {
        {"POn" ,"HeatStatus.POn" },
        {"POff" ,"HeatStatus.POff" },
        {"MWh" ,"HeatStatus.MWh" },
        {"kWhTon" ,"HeatStatus.kWhTon" },
        {"AvgMW" ,"HeatStatus.AvgMW" },
        {"OperkWhTon" ,"HeatStatus.OperkWhTon" },
        {"AvgSF" ,"HeatStatus.AvgSF" },
        {"ChargeNumber" ,"HeatStatus.ChargeNumber" },
        {"HeatWt" ,"HeatStatus.HeatWt" },
        {"I2H" ,"HeatStatus.I2H" },
        {"MasterProgram" ,"HeatStatus.MasterProgram" },
        {"ConsTotGas" ,"Burners.ConsTotGas" },
        {"ConsTotO2" ,"Burners.ConsTotO2" },
        {"ConsTotCarbInj" ,"Burners.ConsTotCarbInj" },
        {"BurnerProgram" ,"Burners.BurnerProgram" },
        {"LimeCharge" ,"Additions.LimeCharge" },
        {"DoloCharge" ,"Additions.DoloCharge" },
        {"TopFeedDolo" ,"Additions.TopFeedDolo" },
        {"TopFeedLime" ,"Additions.TopFeedLime" },
        {"LimeInj" ,"Additions.LimeInj" },
        {"TopFeedCarb" ,"Additions.TopFeedCarb" },
        {"ChargeCarb" ,"Additions.ChargeCarb" },
        {"DoloInj" ,"Additions.DoloInj" },
        {"CarbInj" ,"Additions.CarbInj" },
        {"MagnesiteCharge" ,"Additions.MagnesiteCharge" },
        {"MagnesiteInj" ,"Additions.MagnesiteInj" },
        {"TopFeedMagnesite" ,"Additions.TopFeedMagnesite" },
        {"ChargeCarbWt" ,"Scraps.ChargeCarbWt" },
        {"ChargeSiWt" ,"Scraps.ChargeSiWt" },
        {"ChargeMnWt" ,"Scraps.ChargeMnWt" },
        {"Carb" ,"Scraps.Carb" },
        {"Si" ,"Scraps.Si" },
        {"Mn" ,"Scraps.Mn" },
        {"Density" ,"Scraps.Density" },
        {"PercInFceHeatWt" ,"Scraps.PercInFceHeatWt" },
        {"PercInFceDRI" ,"Scraps.PercInFceDRI" },
        {"DRIWt" ,"Scraps.DRIWt" },
        {"HeatCarbonSampleCount" ,"CarbEstim.HeatCarbonSampleCount" },
        {"ScrapCarbO2Req" ,"CarbEstim.ScrapCarbO2Req" },
        {"ScrapSiO2Req" ,"CarbEstim.ScrapSiO2Req" },
        {"ScrapMnO2Req" ,"CarbEstim.ScrapMnO2Req" },
        {"TFCarbO2Req" ,"CarbEstim.TFCarbO2Req" },
        {"CinjO2Req" ,"CarbEstim.CinjO2Req" },
        {"CH4injO2Req" ,"CarbEstim.CH4injO2Req" },
        {"TotalO2Req" ,"CarbEstim.TotalO2Req" },
        {"TotalO2PerTon" ,"CarbEstim.TotalO2PerTon" },
        {"TotalO2ReqPerTon" ,"CarbEstim.TotalO2ReqPerTon" },
        {"FreeO2PerTon" ,"CarbEstim.FreeO2PerTon" },
        {"TempSample" ,"CarbEstim.TempSample" },
        {"PPMSample" ,"CarbEstim.PPMSample" },
        {"CarbSample" ,"CarbEstim.CarbSample" },
        {"TempEstim" ,"CarbEstim.TempEstim" },
        {"PPMEstim" ,"CarbEstim.PPMEstim" },
        {"CarbEstim" ,"CarbEstim.CarbEstim" },
        {"AimPPM" ,"CarbEstim.AimPPM" },
        {"TempEstimMedQlty" ,"CarbEstim.TempEstimMedQlty" },
        {"TempEstimBadQlty" ,"CarbEstim.TempEstimBadQlty" },
        {"PPMEstimMedQlty" ,"CarbEstim.PPMEstimMedQlty" },
        {"PPMEstimBadQlty" ,"CarbEstim.PPMEstimBadQlty" },
        {"CarbEstimMedQlty" ,"CarbEstim.CarbEstimMedQlty" },
        {"CarbEstimBadQlty" ,"CarbEstim.CarbEstimBadQlty" },
        {"ElectricalkWhPerTon" ,"Energy.ElectricalkWhPerTon" },
        {"ChemicalkWhPerTon" ,"Energy.ChemicalkWhPerTon" },
        {"MnkWhPerTon" ,"Energy.MnkWhPerTon" },
        {"SikWhPerTon" ,"Energy.SikWhPerTon" },
        {"FekWhPerTon" ,"Energy.FekWhPerTon" },
        {"CchargekWhPerTon" ,"Energy.CchargekWhPerTon" },
        {"TFCkWhPerTon" ,"Energy.TFCkWhPerTon" },
        {"CinjkWhPerTon" ,"Energy.CinjkWhPerTon" },
        {"CH4kWhPerTon" ,"Energy.CH4kWhPerTon" },
        {"EnergyInSteelkWhPerTon" ,"Energy.EnergyInSteelkWhPerTon" },
        {"EnergyInSlagkWhPerTon" ,"Energy.EnergyInSlagkWhPerTon" },
        {"WaterLosseskWhPerTon" ,"Energy.WaterLosseskWhPerTon" },
        {"SideWallskWhPerTon" ,"Energy.SideWallskWhPerTon" },
        {"RoofkWhPerTon" ,"Energy.RoofkWhPerTon" },
        {"DuctkWhPerTon" ,"Energy.DuctkWhPerTon" },
        {"OffGasLosseskWhPerTon" ,"Energy.OffGasLosseskWhPerTon" },
        {"GasPreheat" ,"Energy.GasPreheat" },
        {"GasMelting" ,"Energy.GasMelting" },
        {"O2RatioPreheat" ,"Energy.O2RatioPreheat" },
        {"O2RatioMelting" ,"Energy.O2RatioMelting" },
        {"GasEnergyPreheat" ,"Energy.GasEnergyPreheat" },
        {"GasEnergyMelting" ,"Energy.GasEnergyMelting" },
        {"PreheatTime" ,"Energy.PreheatTime" },
        {"MeltingTime" ,"Energy.MeltingTime" },
        {"EnergyEfficiency" ,"Energy.EnergyEfficiency" },
        {"UnaccountableIn" ,"Energy.UnaccountableIn" },
        {"UnaccountableOut" ,"Energy.UnaccountableOut" },
        {"AlkWhPerTon" ,"Energy.AlkWhPerTon" },
        {"CarbElectrodes" ,"Energy.CarbElectrodes" },
        {"LimeCharged" ,"SlagAnalysis.LimeCharged" },
        {"DoloCharged" ,"SlagAnalysis.DoloCharged" },
        {"Acids" ,"SlagAnalysis.Acids" },
        {"B3RatioActual" ,"SlagAnalysis.B3RatioActual" },
        {"SlagQuantity" ,"SlagAnalysis.SlagQuantity" },
        {"SlagEnergy" ,"SlagAnalysis.SlagEnergy" },
        {"B3Target" ,"SlagAnalysis.B3Target" },
        {"FeOMnOTarget" ,"SlagAnalysis.FeOMnOTarget" },
        {"MgOSupSatTarget" ,"SlagAnalysis.MgOSupSatTarget" },
        {"LimeRecomm" ,"SlagAnalysis.LimeRecomm" },
        {"DoloRecomm" ,"SlagAnalysis.DoloRecomm" },
        {"SlagRecomm" ,"SlagAnalysis.SlagRecomm" },
        {"SlagEnergyRecomm" ,"SlagAnalysis.SlagEnergyRecomm" },
        {"Al2O3" ,"SlagAnalysis.Al2O3" },
        {"CaO" ,"SlagAnalysis.CaO" },
        {"Cr2O3" ,"SlagAnalysis.Cr2O3" },
        {"MgO" ,"SlagAnalysis.MgO" },
        {"MnO" ,"SlagAnalysis.MnO" },
        {"P2O5" ,"SlagAnalysis.P2O5" },
        {"S" ,"SlagAnalysis.S" },
        {"SiO2" ,"SlagAnalysis.SiO2" },
        {"TiO2" ,"SlagAnalysis.TiO2" },
        {"FeO" ,"SlagAnalysis.FeO" },
        {"Temperature" ,"SlagAnalysis.Temperature" },
        {"FeOMnOEstim" ,"SlagAnalysis.FeOMnOEstim" },
        {"DualX" ,"SlagAnalysis.DualX" },
        {"DualY" ,"SlagAnalysis.DualY" },
        {"SaturationX" ,"SlagAnalysis.SaturationX" },
        {"SaturationY" ,"SlagAnalysis.SaturationY" },
        {"X" ,"SlagAnalysis.X" },
        {"Y" ,"SlagAnalysis.Y" },
        {"MgOSat" ,"SlagAnalysis.MgOSat" },
        {"MgOSatDiff" ,"SlagAnalysis.MgOSatDiff" },
        {"MagnesiteRecomm" ,"SlagAnalysis.MagnesiteRecomm" },
        {"MagnesiteCharged" ,"SlagAnalysis.MagnesiteCharged" },
        {"DoloBucketRecomm" ,"SlagAnalysis.DoloBucketRecomm" },
        {"LimeBucketRecomm" ,"SlagAnalysis.LimeBucketRecomm" },
        {"MagnesiteBucketRecomm" ,"SlagAnalysis.MagnesiteBucketRecomm" },
        {"DoloInjectedRecomm" ,"SlagAnalysis.DoloInjectedRecomm" },
        {"LimeInjectedRecomm" ,"SlagAnalysis.LimeInjectedRecomm" },
        {"MagnesiteInjectedRecomm" ,"SlagAnalysis.MagnesiteInjectedRecomm" },
        {"DoloTopFeedRecomm" ,"SlagAnalysis.DoloTopFeedRecomm" },
        {"LimeTopFeedRecomm" ,"SlagAnalysis.LimeTopFeedRecomm" },
        {"MagnesiteTopFeedRecomm" ,"SlagAnalysis.MagnesiteTopFeedRecomm" },

        {"ElectricCtrlOnHeat" ,"SystemStatus.ElectricCtrlOnHeat" },
        {"OxyGasCtrlOnHeat" ,"SystemStatus.OxyGasCtrlOnHeat" },
        {"CarbonCtrlOnHeat" ,"SystemStatus.CarbonCtrlOnHeat" },
        {"ZoloCtrlOnHeat" ,"SystemStatus.ZoloCtrlOnHeat" },
        {"DRICtrlOnHeat" ,"SystemStatus.DRICtrlOnHeat" },

        {"MWhCost" ,"OperationCosts.MWh" },
        {"O2Cost" ,"OperationCosts.O2" },
        {"GasCost" ,"OperationCosts.Gas" },
        {"ChargeCarbCost" ,"OperationCosts.ChargeCarb" },
        {"TopFeedCarbCost" ,"OperationCosts.TopFeedCarb" },
        {"CarbInjCost" ,"OperationCosts.CarbInj" },
        {"LimeChargeCost" ,"OperationCosts.LimeCharge" },
        {"TopFeedLimeCost" ,"OperationCosts.TopFeedLime" },
        {"LimeInjCost" ,"OperationCosts.LimeInj" },
        {"DoloChargeCost" ,"OperationCosts.DoloCharge" },
        {"TopFeedDoloCost" ,"OperationCosts.TopFeedDolo" },
        {"DoloInjCost" ,"OperationCosts.DoloInj" },
        {"CarbCost" ,"OperationCosts.CarbCost" },
        {"LimeCost" ,"OperationCosts.LimeCost" },
        {"DoloCost" ,"OperationCosts.DoloCost" },
        {"CarbonTon" ,"OperationCosts.CarbonTon" },
        {"DoloTon" ,"OperationCosts.DoloTon" },
        {"LimeTon" ,"OperationCosts.LimeTon" },
        {"MWhTonSpec" ,"OperationCosts.MWhTonSpec" },
        {"O2TonSpec" ,"OperationCosts.O2TonSpec" },
        {"GasTonSpec" ,"OperationCosts.GasTonSpec" },
        {"TotalCostPerTon" ,"OperationCosts.TotalCostPerTon" },
        {"TotalCost" ,"OperationCosts.TotalCost" },

        {"H2O" ,"Zolo.H2O" },
        {"H2OEstimPct" ,"Zolo.H2OEstimPct" },
        {"H2OPctFilt" ,"Zolo.H2OPctFilt" },

        {"AwvSeverity" ,"Awv.AwvSeverity" },
        {"AwvRefPosIntegral" ,"Awv.AwvRefPosIntegral" },
        {"AwvRefPosNIntegral" ,"Awv.AwvRefPosNIntegral" },
        {"AwvMeltPosIntegral" ,"Awv.AwvMeltPosIntegral" },
        {"AwvMeltPosNIntegral" ,"Awv.AwvMeltPosNIntegral" },
        {"AwvPHPosIntegral" ,"Awv.AwvPHPosIntegral" },
        {"AwvPHPosNIntegral" ,"Awv.AwvPHPosNIntegral" },

        {"AbnormalVapor" ,"Alarms.AbnormalVapor" },
        {"AbnormalVaporWarning" ,"Alarms.AbnormalVaporWarning" },

        {"AlarmProbability" ,"Awv.AlarmProbability" },
        {"AwvRefPosIntLimitH" ,"Awv.AwvRefPosIntLimitH" },
        {"AwvRefPosNIntLimitH" ,"Awv.AwvRefPosNIntLimitH" },
        {"AwvRefPosIntLimitHH" ,"Awv.AwvRefPosIntLimitHH" },
        {"AwvRefPosNIntLimitHH" ,"Awv.AwvRefPosNIntLimitHH" },
        {"AwvMeltPosIntLimitH" ,"Awv.AwvMeltPosIntLimitH" },
        {"AwvMeltPosNIntLimitH" ,"Awv.AwvMeltPosNIntLimitH" },
        {"AwvMeltPosIntLimitHH" ,"Awv.AwvMeltPosIntLimitHH" },
        {"AwvMeltPosNIntLimitHH" ,"Awv.AwvMeltPosNIntLimitHH" },
        {"AwvPHPosIntLimitH" ,"Awv.AwvPHPosIntLimitH" },
        {"AwvPHPosNIntLimitH" ,"Awv.AwvPHPosNIntLimitH" },
        {"AwvPHPosIntLimitHH" ,"Awv.AwvPHPosIntLimitHH" },
        {"AwvPHPosNIntLimitHH" ,"Awv.AwvPHPosNIntLimitHH" }
        };
    }
}
