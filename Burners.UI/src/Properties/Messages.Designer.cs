namespace Burners.UI.Properties {
    using System;

    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Messages {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Messages() {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Burners.UI.Properties.Messages", typeof(Messages).Assembly);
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

        internal static string AbnormalVapor_CompleteFixedIn {
            get {
                return ResourceManager.GetString("AbnormalVapor_CompleteFixedIn", resourceCulture);
            }
        }

        internal static string AbnormalVapor_NotValidEventType {
            get {
                return ResourceManager.GetString("AbnormalVapor_NotValidEventType", resourceCulture);
            }
        }

        internal static string AbnormalVaporsExport {
            get {
                return ResourceManager.GetString("AbnormalVaporsExport", resourceCulture);
            }
        }

        internal static string AnalysisProfileNotLoaded {
            get {
                return ResourceManager.GetString("AnalysisProfileNotLoaded", resourceCulture);
            }
        }

        internal static string AnalysisProfileNotSaved {
            get {
                return ResourceManager.GetString("AnalysisProfileNotSaved", resourceCulture);
            }
        }

        internal static string AnalysisProfileNotSavedInFilesystem {
            get {
                return ResourceManager.GetString("AnalysisProfileNotSavedInFilesystem", resourceCulture);
            }
        }

        internal static string AnalysisProfileSaved {
            get {
                return ResourceManager.GetString("AnalysisProfileSaved", resourceCulture);
            }
        }

        internal static string ApplicationNeedRestartAsk {
            get {
                return ResourceManager.GetString("ApplicationNeedRestartAsk", resourceCulture);
            }
        }

        internal static string CannotCreateFile {
            get {
                return ResourceManager.GetString("CannotCreateFile", resourceCulture);
            }
        }

        internal static string CannotSaveModel {
            get {
                return ResourceManager.GetString("CannotSaveModel", resourceCulture);
            }
        }

        internal static string CarbEstim {
            get {
                return ResourceManager.GetString("CarbEstim", resourceCulture);
            }
        }

        internal static string CarbReal {
            get {
                return ResourceManager.GetString("CarbReal", resourceCulture);
            }
        }

        internal static string CompleteAllFields {
            get {
                return ResourceManager.GetString("CompleteAllFields", resourceCulture);
            }
        }

        internal static string DeletePencilSetDisclaimer {
            get {
                return ResourceManager.GetString("DeletePencilSetDisclaimer", resourceCulture);
            }
        }

        internal static string EnterMasterPassword {
            get {
                return ResourceManager.GetString("EnterMasterPassword", resourceCulture);
            }
        }

        internal static string EnterProfileName {
            get {
                return ResourceManager.GetString("EnterProfileName", resourceCulture);
            }
        }

        internal static string ErrorAlarmListUpdate {
            get {
                return ResourceManager.GetString("ErrorAlarmListUpdate", resourceCulture);
            }
        }

        internal static string ErrorGetHeatAbnormalVaporEvents {
            get {
                return ResourceManager.GetString("ErrorGetHeatAbnormalVaporEvents", resourceCulture);
            }
        }

        internal static string ErrorGetHeatHeaders {
            get {
                return ResourceManager.GetString("ErrorGetHeatHeaders", resourceCulture);
            }
        }

        internal static string ErrorGetHeatSlagSamples {
            get {
                return ResourceManager.GetString("ErrorGetHeatSlagSamples", resourceCulture);
            }
        }

        internal static string ErrorGetHeatWLEventsTable {
            get {
                return ResourceManager.GetString("ErrorGetHeatWLEventsTable", resourceCulture);
            }
        }

        internal static string ErrorOpeningFile {
            get {
                return ResourceManager.GetString("ErrorOpeningFile", resourceCulture);
            }
        }

        internal static string ErrorTryingCreateFile {
            get {
                return ResourceManager.GetString("ErrorTryingCreateFile", resourceCulture);
            }
        }

        internal static string ExportDone {
            get {
                return ResourceManager.GetString("ExportDone", resourceCulture);
            }
        }

        internal static string ExportTrends {
            get {
                return ResourceManager.GetString("ExportTrends", resourceCulture);
            }
        }

        internal static string FailGetCarbonEstimSamples {
            get {
                return ResourceManager.GetString("FailGetCarbonEstimSamples", resourceCulture);
            }
        }

        internal static string FailGetHeatHeaders {
            get {
                return ResourceManager.GetString("FailGetHeatHeaders", resourceCulture);
            }
        }

        internal static string FailGetHeatLogPackage {
            get {
                return ResourceManager.GetString("FailGetHeatLogPackage", resourceCulture);
            }
        }

        internal static string FailGetHeatLogResume {
            get {
                return ResourceManager.GetString("FailGetHeatLogResume", resourceCulture);
            }
        }

        internal static string FailGetHeatSheet {
            get {
                return ResourceManager.GetString("FailGetHeatSheet", resourceCulture);
            }
        }

        internal static string FailGetHeatTrends {
            get {
                return ResourceManager.GetString("FailGetHeatTrends", resourceCulture);
            }
        }

        internal static string FailGetSeriesFromLogPackage {
            get {
                return ResourceManager.GetString("FailGetSeriesFromLogPackage", resourceCulture);
            }
        }

        internal static string FuelO2DemandTitle {
            get {
                return ResourceManager.GetString("FuelO2DemandTitle", resourceCulture);
            }
        }

        internal static string HeatNotFound {
            get {
                return ResourceManager.GetString("HeatNotFound", resourceCulture);
            }
        }

        internal static string HeatSheetPrintFooter {
            get {
                return ResourceManager.GetString("HeatSheetPrintFooter", resourceCulture);
            }
        }

        internal static string HeatSheetPrintHeader {
            get {
                return ResourceManager.GetString("HeatSheetPrintHeader", resourceCulture);
            }
        }

        internal static string HeatsTrendsVariableConfiguration {
            get {
                return ResourceManager.GetString("HeatsTrendsVariableConfiguration", resourceCulture);
            }
        }

        internal static string ItemNotCopied {
            get {
                return ResourceManager.GetString("ItemNotCopied", resourceCulture);
            }
        }

        internal static string LoadingSeries {
            get {
                return ResourceManager.GetString("LoadingSeries", resourceCulture);
            }
        }

        internal static string LogPackageReceived {
            get {
                return ResourceManager.GetString("LogPackageReceived", resourceCulture);
            }
        }

        internal static string ModbusStatus {
            get {
                return ResourceManager.GetString("ModbusStatus", resourceCulture);
            }
        }

        internal static string NTimes {
            get {
                return ResourceManager.GetString("NTimes", resourceCulture);
            }
        }

        internal static string NameRequired {
            get {
                return ResourceManager.GetString("NameRequired", resourceCulture);
            }
        }

        internal static string NewPencilSetName {
            get {
                return ResourceManager.GetString("NewPencilSetName", resourceCulture);
            }
        }

        internal static string NoAvailableData {
            get {
                return ResourceManager.GetString("NoAvailableData", resourceCulture);
            }
        }

        internal static string NoDataToExport {
            get {
                return ResourceManager.GetString("NoDataToExport", resourceCulture);
            }
        }

        internal static string NoSamplesFound {
            get {
                return ResourceManager.GetString("NoSamplesFound", resourceCulture);
            }
        }

        internal static string NoSeriesLoaded {
            get {
                return ResourceManager.GetString("NoSeriesLoaded", resourceCulture);
            }
        }

        internal static string NoSystemConfiguration_SaveInitial {
            get {
                return ResourceManager.GetString("NoSystemConfiguration_SaveInitial", resourceCulture);
            }
        }

        internal static string NotAvailableData {
            get {
                return ResourceManager.GetString("NotAvailableData", resourceCulture);
            }
        }

        internal static string NotAvailableOperation {
            get {
                return ResourceManager.GetString("NotAvailableOperation", resourceCulture);
            }
        }

        internal static string NotValidUpgradeFile {
            get {
                return ResourceManager.GetString("NotValidUpgradeFile", resourceCulture);
            }
        }

        internal static string PPMEstim {
            get {
                return ResourceManager.GetString("PPMEstim", resourceCulture);
            }
        }

        internal static string PPMReal {
            get {
                return ResourceManager.GetString("PPMReal", resourceCulture);
            }
        }

        internal static string PackageCouldNotBeLoaded {
            get {
                return ResourceManager.GetString("PackageCouldNotBeLoaded", resourceCulture);
            }
        }

        internal static string PackageEmpty {
            get {
                return ResourceManager.GetString("PackageEmpty", resourceCulture);
            }
        }

        internal static string RemoveAnalysisProfileConfirmation {
            get {
                return ResourceManager.GetString("RemoveAnalysisProfileConfirmation", resourceCulture);
            }
        }

        internal static string RemoveChartDataSourceDisclaimer {
            get {
                return ResourceManager.GetString("RemoveChartDataSourceDisclaimer", resourceCulture);
            }
        }

        internal static string RequestingLiveTrends {
            get {
                return ResourceManager.GetString("RequestingLiveTrends", resourceCulture);
            }
        }

        internal static string RequestingLogTrendsFromHeat {
            get {
                return ResourceManager.GetString("RequestingLogTrendsFromHeat", resourceCulture);
            }
        }

        internal static string SaveAsUserConfigurationAsk {
            get {
                return ResourceManager.GetString("SaveAsUserConfigurationAsk", resourceCulture);
            }
        }

        internal static string SeeDiagnostics {
            get {
                return ResourceManager.GetString("SeeDiagnostics", resourceCulture);
            }
        }

        internal static string SelectOnePanel {
            get {
                return ResourceManager.GetString("SelectOnePanel", resourceCulture);
            }
        }

        internal static string SendingWinUpgradeFile {
            get {
                return ResourceManager.GetString("SendingWinUpgradeFile", resourceCulture);
            }
        }

        internal static string TempEstim {
            get {
                return ResourceManager.GetString("TempEstim", resourceCulture);
            }
        }

        internal static string TempReal {
            get {
                return ResourceManager.GetString("TempReal", resourceCulture);
            }
        }

        internal static string TurnOffMultiChart {
            get {
                return ResourceManager.GetString("TurnOffMultiChart", resourceCulture);
            }
        }

        internal static string TypeFilterText {
            get {
                return ResourceManager.GetString("TypeFilterText", resourceCulture);
            }
        }

        internal static string UOMChangeDisclaimer {
            get {
                return ResourceManager.GetString("UOMChangeDisclaimer", resourceCulture);
            }
        }

        internal static string UpgradeDisclaimer {
            get {
                return ResourceManager.GetString("UpgradeDisclaimer", resourceCulture);
            }
        }

        internal static string UpgradeSystem {
            get {
                return ResourceManager.GetString("UpgradeSystem", resourceCulture);
            }
        }

        internal static string VariableAlreadyAdded {
            get {
                return ResourceManager.GetString("VariableAlreadyAdded", resourceCulture);
            }
        }

        internal static string WebServerNotAvailable {
            get {
                return ResourceManager.GetString("WebServerNotAvailable", resourceCulture);
            }
        }

        internal static string Custom {
            get {
                return ResourceManager.GetString("Custom", resourceCulture);
            }
        }

        internal static string OneWeek {
            get {
                return ResourceManager.GetString("OneWeek", resourceCulture);
            }
        }

        internal static string TwoWeeks {
            get {
                return ResourceManager.GetString("TwoWeeks", resourceCulture);
            }
        }

        internal static string OneMonth {
            get {
                return ResourceManager.GetString("OneMonth", resourceCulture);
            }
        }

        internal static string TwoMonths {
            get {
                return ResourceManager.GetString("TwoMonths", resourceCulture);
            }
        }

        internal static string SixMonths {
            get {
                return ResourceManager.GetString("SixMonths", resourceCulture);
            }
        }

        internal static string OneYear {
            get {
                return ResourceManager.GetString("OneYear", resourceCulture);
            }
        }

        internal static string YTD {
            get {
                return ResourceManager.GetString("YTD", resourceCulture);
            }
        }

        internal static string MTD {
            get {
                return ResourceManager.GetString("MTD", resourceCulture);
            }
        }

        internal static string WTD {
            get {
                return ResourceManager.GetString("WTD", resourceCulture);
            }
        }

        internal static string Today {
            get {
                return ResourceManager.GetString("Today", resourceCulture);
            }
        }
    }
}
