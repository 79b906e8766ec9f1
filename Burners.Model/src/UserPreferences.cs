/*
 * Holds shared string constants that name chart pencil collections, so different screens can refer
 * to the same collection by one name.
 */
namespace Burners.Model
{
    public sealed class UserPreferences
    {
        #region Pencils collection names

        //Summary Page ChartBox pencils collection
        public const string HeatChartPencilsSourceName = "HeatChartPencilSet";
        public const string HeatsTrendsPencilSetCollections = "HeatsTrendsPencilSetCollections";

        /// <summary>
        /// The heat-sheet collection names all use the "HeatSheet." prefix followed by the name of
        /// the sheet section.
        /// </summary>
        public const string BurnersEnergyPencilsName = "HeatSheet.BurnersEnergy";
        public const string CarbonEstimationPencilsName = "HeatSheet.CarbonEstimation";
        public const string PreheatingPencilsName = "HeatSheet.Preheating";
        public const string SlagPencilsName = "HeatSheet.Slag";
        #endregion
    }
}
