namespace Burners.UI.Properties {
    using System;

    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Resources {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Burners.UI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }

        internal static string AllBurners {
            get {
                return ResourceManager.GetString("AllBurners", resourceCulture);
            }
        }

        internal static string AnalysisProfile {
            get {
                return ResourceManager.GetString("AnalysisProfile", resourceCulture);
            }
        }

        internal static string AnalysisProfileName {
            get {
                return ResourceManager.GetString("AnalysisProfileName", resourceCulture);
            }
        }

        internal static string Burner {
            get {
                return ResourceManager.GetString("Burner", resourceCulture);
            }
        }

        internal static string BurnersPlural {
            get {
                return ResourceManager.GetString("BurnersPlural", resourceCulture);
            }
        }

        internal static string Carbon {
            get {
                return ResourceManager.GetString("Carbon", resourceCulture);
            }
        }

        internal static string CarbonReal {
            get {
                return ResourceManager.GetString("CarbonReal", resourceCulture);
            }
        }

        internal static string ChartSettings {
            get {
                return ResourceManager.GetString("ChartSettings", resourceCulture);
            }
        }

        internal static string DataSourceCaption {
            get {
                return ResourceManager.GetString("DataSourceCaption", resourceCulture);
            }
        }

        internal static string Distribution {
            get {
                return ResourceManager.GetString("Distribution", resourceCulture);
            }
        }

        internal static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }

        internal static string FirstSight {
            get {
                return ResourceManager.GetString("FirstSight", resourceCulture);
            }
        }

        internal static string Fix {
            get {
                return ResourceManager.GetString("Fix", resourceCulture);
            }
        }

        internal static string FromTo {
            get {
                return ResourceManager.GetString("FromTo", resourceCulture);
            }
        }

        internal static string Gas {
            get {
                return ResourceManager.GetString("Gas", resourceCulture);
            }
        }

        internal static string HeatChart {
            get {
                return ResourceManager.GetString("HeatChart", resourceCulture);
            }
        }

        internal static string HeatNumber {
            get {
                return ResourceManager.GetString("HeatNumber", resourceCulture);
            }
        }

        internal static string Histogram {
            get {
                return ResourceManager.GetString("Histogram", resourceCulture);
            }
        }

        internal static string MWh {
            get {
                return ResourceManager.GetString("MWh", resourceCulture);
            }
        }

        internal static string MeltingGas {
            get {
                return ResourceManager.GetString("MeltingGas", resourceCulture);
            }
        }

        internal static string MyTitleCaption {
            get {
                return ResourceManager.GetString("MyTitleCaption", resourceCulture);
            }
        }

        internal static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }

        internal static string OperationCost {
            get {
                return ResourceManager.GetString("OperationCost", resourceCulture);
            }
        }

        internal static string PPM {
            get {
                return ResourceManager.GetString("PPM", resourceCulture);
            }
        }

        internal static string PPMReal {
            get {
                return ResourceManager.GetString("PPMReal", resourceCulture);
            }
        }

        internal static string PencilSet {
            get {
                return ResourceManager.GetString("PencilSet", resourceCulture);
            }
        }

        internal static string PreMeltGas {
            get {
                return ResourceManager.GetString("PreMeltGas", resourceCulture);
            }
        }

        internal static string PreheatGas {
            get {
                return ResourceManager.GetString("PreheatGas", resourceCulture);
            }
        }

        internal static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }

        internal static string Sample {
            get {
                return ResourceManager.GetString("Sample", resourceCulture);
            }
        }

        internal static string Scatter {
            get {
                return ResourceManager.GetString("Scatter", resourceCulture);
            }
        }

        internal static string Scraps {
            get {
                return ResourceManager.GetString("Scraps", resourceCulture);
            }
        }

        internal static string SeenAndFixed {
            get {
                return ResourceManager.GetString("SeenAndFixed", resourceCulture);
            }
        }

        internal static string Source {
            get {
                return ResourceManager.GetString("Source", resourceCulture);
            }
        }

        internal static string Temperature {
            get {
                return ResourceManager.GetString("Temperature", resourceCulture);
            }
        }

        internal static string TemperatureReal {
            get {
                return ResourceManager.GetString("TemperatureReal", resourceCulture);
            }
        }

        internal static string Timeout {
            get {
                return ResourceManager.GetString("Timeout", resourceCulture);
            }
        }

        internal static string Timestamp {
            get {
                return ResourceManager.GetString("Timestamp", resourceCulture);
            }
        }

        internal static string TotalGas {
            get {
                return ResourceManager.GetString("TotalGas", resourceCulture);
            }
        }

        internal static string Trend {
            get {
                return ResourceManager.GetString("Trend", resourceCulture);
            }
        }

        internal static string UnitIsNotDefined {
            get {
                return ResourceManager.GetString("UnitIsNotDefined", resourceCulture);
            }
        }

        internal static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }

        internal static string Unnamed {
            get {
                return ResourceManager.GetString("Unnamed", resourceCulture);
            }
        }

        internal static string XYColor {
            get {
                return ResourceManager.GetString("XYColor", resourceCulture);
            }
        }

        internal static string and {
            get {
                return ResourceManager.GetString("and", resourceCulture);
            }
        }

        internal static string between {
            get {
                return ResourceManager.GetString("between", resourceCulture);
            }
        }

        internal static string kWh_Ton {
            get {
                return ResourceManager.GetString("kWh_Ton", resourceCulture);
            }
        }

        internal static string samplesCount {
            get {
                return ResourceManager.GetString("samplesCount", resourceCulture);
            }
        }

        internal static string samplesfound {
            get {
                return ResourceManager.GetString("samplesfound", resourceCulture);
            }
        }

        internal static string Line {
            get {
                return ResourceManager.GetString("Line", resourceCulture);
            }
        }

        internal static string Symbol {
            get {
                return ResourceManager.GetString("Symbol", resourceCulture);
            }
        }

        internal static string LineAndSymbol {
            get {
                return ResourceManager.GetString("LineAndSymbol", resourceCulture);
            }
        }

        internal static string PctScrapMelted {
            get {
                return ResourceManager.GetString("PctScrapMelted", resourceCulture);
            }
        }

        internal static string SlagB3RatioAndMgOSaturation {
            get {
                return ResourceManager.GetString("SlagB3RatioAndMgOSaturation", resourceCulture);
            }
        }

        internal static string O2AndCarbonInjTotalFlow {
            get {
                return ResourceManager.GetString("O2AndCarbonInjTotalFlow", resourceCulture);
            }
        }

        internal static string PPMEstimation {
            get {
                return ResourceManager.GetString("PPMEstimation", resourceCulture);
            }
        }

        internal static string PctFeOPlusPctMnOInSlag {
            get {
                return ResourceManager.GetString("PctFeOPlusPctMnOInSlag", resourceCulture);
            }
        }

        internal static string DRIFlow {
            get {
                return ResourceManager.GetString("DRIFlow", resourceCulture);
            }
        }

        internal static string PctCinBath {
            get {
                return ResourceManager.GetString("PctCinBath", resourceCulture);
            }
        }

        internal static string ArcStability {
            get {
                return ResourceManager.GetString("ArcStability", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap lock_24x24 {
            get {
                object obj = ResourceManager.GetObject("lock_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap unlock_24x24 {
            get {
                object obj = ResourceManager.GetObject("unlock_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap unlock_admin_24x24 {
            get {
                object obj = ResourceManager.GetObject("unlock_admin_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Circle_Add_24x24 {
            get {
                object obj = ResourceManager.GetObject("Circle_Add_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Circle_Info_24x24 {
            get {
                object obj = ResourceManager.GetObject("Circle_Info_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Clean_24x24 {
            get {
                object obj = ResourceManager.GetObject("Clean_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Data_Add_24x24 {
            get {
                object obj = ResourceManager.GetObject("Data_Add_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Edit_24x24 {
            get {
                object obj = ResourceManager.GetObject("Edit_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Item_New_24x24 {
            get {
                object obj = ResourceManager.GetObject("Item_New_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Measurements_24x24 {
            get {
                object obj = ResourceManager.GetObject("Measurements_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Open_24x24 {
            get {
                object obj = ResourceManager.GetObject("Open_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Save_24x24 {
            get {
                object obj = ResourceManager.GetObject("Save_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Save_As_24x24 {
            get {
                object obj = ResourceManager.GetObject("Save_As_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Shape_Square_24x24 {
            get {
                object obj = ResourceManager.GetObject("Shape_Square_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Trash_24x24 {
            get {
                object obj = ResourceManager.GetObject("Trash_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap View_SpanButtom_24x24 {
            get {
                object obj = ResourceManager.GetObject("View_SpanButtom_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap View_SpanLeft_24x24 {
            get {
                object obj = ResourceManager.GetObject("View_SpanLeft_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap View_SpanRight_24x24 {
            get {
                object obj = ResourceManager.GetObject("View_SpanRight_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap View_SpanTop_24x24 {
            get {
                object obj = ResourceManager.GetObject("View_SpanTop_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap View_Split_Hor_24x24 {
            get {
                object obj = ResourceManager.GetObject("View_Split_Hor_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap View_Split_Vert_24x24 {
            get {
                object obj = ResourceManager.GetObject("View_Split_Vert_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Window_16x16 {
            get {
                object obj = ResourceManager.GetObject("Window_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Window_24x24 {
            get {
                object obj = ResourceManager.GetObject("Window_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Reload_16x16 {
            get {
                object obj = ResourceManager.GetObject("Reload_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap settings_16x16 {
            get {
                object obj = ResourceManager.GetObject("settings_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.IO.UnmanagedMemoryStream loudAlarmSound1 {
            get {
                return ResourceManager.GetStream("loudAlarmSound1", resourceCulture);
            }
        }
    }
}
