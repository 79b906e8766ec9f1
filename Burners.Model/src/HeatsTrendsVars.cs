using System.Collections.Generic;

namespace Burners.Model
{
	/// <summary>
	/// This class overwrites GroupName and sorting of recorded variables in evolution graphs
	/// </summary>
	public static class HeatsTrendsVars
    {
        /// <summary>
        /// Both group names are public constants so other code can match group names without
        /// repeating string literals; changing a value renames the group everywhere it is compared.
        /// </summary>
        public const string BURNERS_GROUPNAME = "Burners";
        /// <summary>
        /// Kept beside BURNERS_GROUPNAME as the second shared group name; any code comparing
        /// against this text follows a change to it.
        /// </summary>
        public const string MISC_GROUPNAME = "Miscellaneous";

        /// <summary>
        /// This dictionary is in the form of { Variable Name in Main Log, New GroupName }
        /// This is used to overwrite the GroupName of certain variables in evolution graphs
        /// Developer must set GroupName into Config File for variables that must be changed
        /// The Key in this dictionary must be the same as placed at Config File
        /// <see cref="Config.ProcessManager.Sources.ExternalLogPersistence.FilterVariable"/>
        /// </summary>
        public static Dictionary<string, string> CustomVariableGroup = new Dictionary<string, string>
        {
            {"MWhCost","Costs"},
            {"O2Cost","Costs"},
            {"GasCost","Costs"},
            {"ChargeCarbCost","Costs"},
            {"TopFeedCarbCost","Costs"},
            {"CarbInjCost","Costs"},
            {"LimeChargeCost","Costs"},
            {"TopFeedLimeCost","Costs"},
            {"LimeInjCost","Costs"},
            {"DoloChargeCost","Costs"},
            {"TopFeedDoloCost","Costs"},
            {"DoloInjCost","Costs"},
            {"CarbCost","Costs"},
            {"LimeCost","Costs"},
            {"DoloCost","Costs"},
            {"CarbonTon","Costs"},
            {"DoloTon","Costs"},
            {"LimeTon","Costs"},
            {"MWhTonSpec","Costs"},
            {"O2TonSpec","Costs"},
            {"GasTonSpec","Costs"},
            {"TotalCostPerTon","Costs"},
            {"TotalCost","Costs"},
            
            {"ExpressionVariables.HeatNumber","Expressions"},
            {"ExpressionVariables.Energy.TotalGas","Expressions"},
            {"ExpressionVariables.Burners.B1FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B2FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B3FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B4FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B5FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B6FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B7FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B8FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B9FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B10FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B11FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B12FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B13FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B14FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B15FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B16FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B17FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B18FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B19FreeO2","Expressions"},
            {"ExpressionVariables.Burners.B20FreeO2","Expressions"},
            
            {"ExpressionVariables.Burners.B1MWh","Expressions"},
            {"ExpressionVariables.Burners.B2MWh","Expressions"},
            {"ExpressionVariables.Burners.B3MWh","Expressions"},
            {"ExpressionVariables.Burners.B4MWh","Expressions"},
            {"ExpressionVariables.Burners.B5MWh","Expressions"},
            {"ExpressionVariables.Burners.B6MWh","Expressions"},
            {"ExpressionVariables.Burners.B7MWh","Expressions"},
            {"ExpressionVariables.Burners.B8MWh","Expressions"},
            {"ExpressionVariables.Burners.B9MWh","Expressions"},
            {"ExpressionVariables.Burners.B10MWh","Expressions"},
            {"ExpressionVariables.Burners.B11MWh","Expressions"},
            {"ExpressionVariables.Burners.B12MWh","Expressions"},
            {"ExpressionVariables.Burners.B13MWh","Expressions"},
            {"ExpressionVariables.Burners.B14MWh","Expressions"},
            {"ExpressionVariables.Burners.B15MWh","Expressions"},
            {"ExpressionVariables.Burners.B16MWh","Expressions"},
            {"ExpressionVariables.Burners.B17MWh","Expressions"},
            {"ExpressionVariables.Burners.B18MWh","Expressions"},
            {"ExpressionVariables.Burners.B19MWh","Expressions"},
            {"ExpressionVariables.Burners.B20MWh","Expressions"},
            
            {"OperationCosts.MWh","Costs"},
            {"OperationCosts.O2","Costs"},
            {"OperationCosts.Gas","Costs"},
            {"OperationCosts.ChargeCarb","Costs"},
            {"OperationCosts.TopFeedCarb","Costs"},
            {"OperationCosts.CarbInj","Costs"},
            {"OperationCosts.LimeCharge","Costs"},
            {"OperationCosts.TopFeedLime","Costs"},
            {"OperationCosts.LimeInj","Costs"},
            {"OperationCosts.DoloCharge","Costs"},
            {"OperationCosts.TopFeedDolo","Costs"},
            {"OperationCosts.DoloInj","Costs"},
            
            {"wle.LeakEvent","wle"},
            {"wle.LeakSeverity","wle"},
            {"wle.LeakLocation","wle"}
        };

        /// <summary>
        /// This dictionary is in the form of { Group Name in Main Log, Group Name used in Excel }
        /// This is used when exporting values for heat report, when "ExternalLog" contains special
        /// characters that Excel dont accept as valid worksheet name.
        /// </summary>
        public static Dictionary<string, string> CustomGroupLabel = new Dictionary<string, string>
        {
            {"ExternalLog","Calc. Vars."},
            {"ExpressionVariables","Expressions"},
            {"OperationCosts","Op. Costs"},
            {"HeatStatus","Heat Status"},
            {"CarbEstim","Carb. Estim."},
            {"SlagSample","Slag Sample"},
            {"SlagAnalysis","Slag Analysis"},
            {"wle","AWV"},
            {"Awv","AWV"},
            {"Alarms","Alarms"}
        };

        /// <summary>
        /// This dictionary is in the form of { Group Name in Main Log, Group Name used in ToolTip }
        /// This is used when exporting values for heat report, to display a more human readable tooltip.
        /// </summary>
        public static Dictionary<string, string> CustomGroupLabelToolTip = new Dictionary<string, string>
        {
            {"ExternalLog","Calculated Variables"},
            {"ExpressionVariables","Expressions"},
            {"OperationCosts","Operation Costs"},
            {"HeatStatus","Heat Status"},
            {"CarbEstim","Carbon Estimation"},
            {"SlagSample","Slag Sample"},
            {"SlagAnalysis","Slag Analysis"},
            {"wle","Abnormal Water Vapor"},
            {"Awv","Abnormal Water Vapor"}
        };
        
		/// <summary>
		/// Group names from the past that should not be displayed. This list is being 
		/// used to avoid redundant columns when an old ExternalLog file is parsed with
		/// new version of all tables.
		/// </summary>
		public static List<string> ExcludedExternalLogObjects = new List<string>
		{
			"HeatStatus",
			"Burners",
			"Additions",
			"Scraps",
			"CarbEstim",
			"Energy",
			"SlagAnalysis",
			"SlagSample",
			"SystemStatus",
			"Zolo",
            "Alarms",
		};
    }
}
