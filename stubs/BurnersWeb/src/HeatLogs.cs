// Stand-in for the product's web-services server (not in the repository): HeatLogs.asmx, called by
// 002 WebClient, 010 DataLogger and 015 (CleanUp), working through 001's heat-logs repository.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web.Services;
using Burners.Data.DataAccess;
using Burners.Model;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using Kernel.Message;
using LogProcessor.Burners;
using LogProcessor.Core;
using LogProcessor.Core.Configuration;
using LogProcessor.Core.Db.SQLite;

namespace Burners.Web
{
    /// <summary>
    /// Heats (rows of HeatLogs/yyyy/HeatLogs{yyyy}.sqlite) and heat-log packages
    /// (HeatLogs/yyyy/MMdd/*.bin); tables and packages travel as serialized Tables and Composites.
    /// </summary>
    [WebService(Namespace = "http://www.synolio.com/Burners")]
    [WebServiceBinding(Name = "HeatLogsSoap", Namespace = "http://www.synolio.com/Burners")]
    public class HeatLogs : WebService
    {
        public const string OperationCostsProcess = "Operation Costs";
        public const string ExternalLogsProcess = "External Logs";

        #region 010 DataLogger

        [WebMethod]
        public void AddNewHeatLog(DateTime utcStartTime)
        {
            using (var repository = WebRoot.HeatLogs())
                repository.NewHeatLog(WebRoot.Utc(utcStartTime));
        }

        /// <summary>
        /// A "HeatLog" package Composite; when zipped, its RawData was deflated by 010 HeatLogState and
        /// is stored inflated. The heat's Duration is set to the package's, the one in the file name,
        /// so that GetPackages finds the file from the heat row.
        /// </summary>
        [WebMethod]
        public void AddHeatLogBuffer(bool zipped, byte[] buffer)
        {
            Composite heatLog = MessageHandler.Unserialize(buffer);
            if (zipped)
            {
                Binary rawData = (Binary)heatLog["RawData"];
                MemoryStream inflated = new MemoryStream();
                using (InflaterInputStream input = new InflaterInputStream(new MemoryStream(rawData.Memory)))
                    input.CopyTo(inflated);
                rawData.Memory = inflated.ToArray();
            }
            heatLog.Properties["StartTime"] = WebRoot.Utc((DateTime)heatLog.Properties["StartTime"]);
            using (var repository = WebRoot.HeatLogs())
            {
                repository.SaveHeatLogFile(heatLog);
                repository.UpdateHeatResume((DateTime)heatLog.Properties["StartTime"],
                    new Dictionary<string, object>() { { "Duration", heatLog.Properties["Duration"] } });
            }
        }

        [WebMethod]
        public void SetHeatNumber(DateTime utcStartTime, long heatNumber)
        {
            using (var repository = WebRoot.HeatLogs())
                repository.SaveHeatNumber(WebRoot.Utc(utcStartTime), heatNumber);
        }

        [WebMethod]
        public void SetHeatResume(DateTime utcStartTime, byte[] buffer)
        {
            using (var repository = WebRoot.HeatLogs())
                repository.SaveHeatResume(WebRoot.Utc(utcStartTime), WebRoot.ToTable(buffer));
        }

        /// <summary>
        /// After a heat ends: the external logs the LogProcessor has written since are taken in.
        /// </summary>
        [WebMethod]
        public void ProcessHeatExternalLogs(DateTime utcStartTime)
        {
            StartExternalLogs(WebRoot.Utc(utcStartTime));
        }

        #endregion

        #region Packages

        [WebMethod]
        public byte[] GetHeatLogPackage(DateTime utcTimestamp)
        {
            using (var repository = WebRoot.HeatLogs())
                return repository.GetPackage(WebRoot.Utc(utcTimestamp));
        }

        [WebMethod]
        public byte[][] GetHeatLogPackages(DateTime utcFrom, DateTime utcTo)
        {
            using (var repository = WebRoot.HeatLogs())
            {
                ArrayList packages = repository.GetPackages(WebRoot.Utc(utcFrom), WebRoot.Utc(utcTo));
                return (byte[][])packages.ToArray(typeof(byte[]));
            }
        }

        /// <summary>
        /// The package of the latest heat that has one (the running heat has none yet).
        /// </summary>
        [WebMethod]
        public byte[] GetLastHeatLogPackage()
        {
            using (var repository = WebRoot.HeatLogs())
            {
                Table heat = repository.GetPreviousHeat(DateTime.UtcNow.AddDays(1));
                while (heat != null && heat.Count > 0)
                {
                    DateTime startTime = (DateTime)heat[0]["StartTime"];
                    byte[] package = repository.GetPackage(startTime);
                    if (package != null)
                        return package;
                    heat = repository.GetPreviousHeat(startTime);
                }
            }
            return null;
        }

        #endregion

        #region Heat tables

        [WebMethod]
        public byte[] GetHeatLogTableByTimestamp(DateTime utcTimestamp)
        {
            using (var repository = WebRoot.HeatLogs())
                return WebRoot.ToBytes(repository.GetLogsTable(WebRoot.Utc(utcTimestamp)));
        }

        [WebMethod]
        public byte[] GetHeatLogTableByHeatNumber(long heatNumber)
        {
            using (var repository = WebRoot.HeatLogs())
                return WebRoot.ToBytes(repository.GetLogsTable(heatNumber));
        }

        [WebMethod]
        public byte[] GetHeatLogTableByTimeSpanPartialInclusive(string fieldNames, DateTime utcFrom, DateTime utcTo, bool partialInclusive)
        {
            using (var repository = WebRoot.HeatLogs())
                return WebRoot.ToBytes(repository.GetLogsTable(fieldNames, WebRoot.Utc(utcFrom), WebRoot.Utc(utcTo), partialInclusive));
        }

        [WebMethod]
        public byte[] GetHeatLogTableByTimeSpanExtended(string heatColumns, string externalColumns, DateTime utcFrom, DateTime utcTo, bool partialInclusive)
        {
            using (var repository = WebRoot.HeatLogs())
                return WebRoot.ToBytes(repository.GetHeatLogsTableExtended(heatColumns, externalColumns, WebRoot.Utc(utcFrom), WebRoot.Utc(utcTo), partialInclusive));
        }

        [WebMethod]
        public byte[] GetHeatLogTableByTimeStampVer2(string columns, DateTime utcFrom, DateTime utcTo, bool partialInclusive)
        {
            using (var repository = WebRoot.HeatLogs())
                return WebRoot.ToBytes(repository.GetLogsTableVer2(columns, WebRoot.Utc(utcFrom), WebRoot.Utc(utcTo), partialInclusive));
        }

        [WebMethod]
        public byte[] GetNextHeat(DateTime utcTimestamp)
        {
            using (var repository = WebRoot.HeatLogs())
                return WebRoot.ToBytes(repository.GetNextHeat(WebRoot.Utc(utcTimestamp)));
        }

        [WebMethod]
        public byte[] GetPreviousHeat(DateTime utcTimestamp)
        {
            using (var repository = WebRoot.HeatLogs())
                return WebRoot.ToBytes(repository.GetPreviousHeat(WebRoot.Utc(utcTimestamp)));
        }

        #endregion

        #region Water leak

        /// <summary>
        /// Heats with a leak detection or a reported event; Detected is the first detection.
        /// </summary>
        [WebMethod]
        public byte[] GetWaterLeakHeats(DateTime utcFrom, DateTime utcTo)
        {
            using (var repository = WebRoot.HeatLogs())
                return WebRoot.ToBytes(repository.GetHeatsWLDetectionAndEvents(WebRoot.Utc(utcFrom), WebRoot.Utc(utcTo)));
        }

        [WebMethod]
        public bool IsWaterLeakActive(DateTime utcTimestamp)
        {
            using (var repository = WebRoot.HeatLogs())
                return repository.IsWaterLeakActive(WebRoot.Utc(utcTimestamp));
        }

        /// <summary>
        /// Composite with Tables "Data" and "Stats"; columns is a comma list of heat-sheet paths.
        /// </summary>
        [WebMethod]
        public byte[] GetHeatWLEventsTable(string columns, DateTime utcFrom, DateTime utcTo)
        {
            using (var repository = WebRoot.HeatLogs())
                return MessageHandler.Serialize(repository.GetHeatsWLEvents(columns.Split(','), WebRoot.Utc(utcFrom), WebRoot.Utc(utcTo)));
        }

        #endregion

        #region External logs and background processes

        [WebMethod]
        public string[] GetExternalLogsVariables()
        {
            using (var repository = WebRoot.HeatLogs())
                return repository.GetExternalVariables(DateTime.UtcNow.Year);
        }

        /// <summary>
        /// The time up to which the external logs were taken in, null before the first time.
        /// </summary>
        [WebMethod]
        public string GetExternalLogsLastTime()
        {
            using (var repository = WebRoot.ExternalLogs())
            {
                DateTime last = repository.GetTrackingTime();
                return last == DateTime.MinValue ? null : last.ToString("yyyy-MM-dd HH:mm:ss 'UTC'", CultureInfo.InvariantCulture);
            }
        }

        [WebMethod]
        public string GetExternalLogsProcLog()
        {
            string path = Path.Combine(WebRoot.Folder("ExternalLogs"), "ProcLog.txt");
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        [WebMethod]
        public bool IsExternalLogsProcessing()
        {
            return AsyncProcesses.IsRunning(ExternalLogsProcess);
        }

        [WebMethod]
        public string ProcessExternalLogs()
        {
            return StartExternalLogs(DateTime.MinValue);
        }

        [WebMethod]
        public string ProcessExternalLogsFrom(DateTime utcFrom)
        {
            return StartExternalLogs(WebRoot.Utc(utcFrom));
        }

        /// <summary>
        /// Runs the LogProcessor (016 burners reader, as 012 does) with the saved configuration
        /// (LogProcessor/LogProcessorConfiguration.xml) over the heat-log packages stored from utcFrom
        /// on into ExternalLogs/output.sqlite; then takes its results (view FinalView) into the yearly
        /// ExternalLogs files, the rows from utcFrom on; then clears its working Logs table and moves the
        /// tracking time on. Each run appends to ExternalLogs/ProcLog.txt.
        /// </summary>
        private static string StartExternalLogs(DateTime utcFrom)
        {
            return AsyncProcesses.Start(ExternalLogsProcess, process =>
            {
                string log = Path.Combine(WebRoot.Folder("ExternalLogs"), "ProcLog.txt");
                string config = WebRoot.File("LogProcessor", "LogProcessorConfiguration", ".xml");
                if (File.Exists(config))
                    using (ILogProcessor logProcessor = new SQLiteLogProcessor(BurnersInputReader.NewDefault, null, true))
                        logProcessor.ProcessFromConfiguration(LogProcessorConfiguration.LoadXML(File.ReadAllText(config)), null,
                            Path.Combine(WebRoot.Folder("ExternalLogs"), "output.sqlite"), false, PackageFiles(utcFrom).ToArray());
                if (!File.Exists(Path.Combine(WebRoot.Folder("ExternalLogs"), "output.sqlite")))
                {
                    File.AppendAllText(log, string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss} UTC: no LogProcessor output (ExternalLogs/output.sqlite).{1}", DateTime.UtcNow, Environment.NewLine));
                    return;
                }
                using (var repository = WebRoot.ExternalLogs())
                {
                    Table resume = repository.GetResumeTable();
                    Table rows = new Table("FinalView") { Columns = resume == null ? new ColumnSet() : resume.Columns };
                    if (resume != null)
                        foreach (DataLine line in resume)
                            if (DateTime.SpecifyKind(DateTime.Parse(line["Timestamp"].ToString(), CultureInfo.InvariantCulture), DateTimeKind.Utc) >= utcFrom)
                                rows.Add(line);
                    if (process.CancelRequested)
                        return;
                    repository.InsertResumeTable(rows);
                    repository.CleanUpLogs();
                    repository.UpdateTrackingTime(DateTime.UtcNow);
                    File.AppendAllText(log, string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss} UTC: {1} rows taken in.{2}", DateTime.UtcNow, rows.Count, Environment.NewLine));
                }
            });
        }

        /// <summary>
        /// The stored heat-log package files of the heats started from utcFrom on, oldest first
        /// (their names start with the heat's start time).
        /// </summary>
        public static List<string> PackageFiles(DateTime utcFrom)
        {
            string from = utcFrom.ToString("yyyyMMddTHHmmssZ", CultureInfo.InvariantCulture);
            List<string> files = new List<string>(Directory.GetFiles(WebRoot.Folder("HeatLogs"), "*.bin", SearchOption.AllDirectories));
            files.RemoveAll(f => string.CompareOrdinal(Path.GetFileName(f), from) < 0);
            files.Sort(StringComparer.Ordinal);
            return files;
        }

        /// <summary>
        /// Rewrites the cost columns of the heats of the span with the current cost factors
        /// (Models/OperationCostsModel.bin, else the default model), as 010 DataLogger computes them
        /// when a heat ends.
        /// </summary>
        [WebMethod]
        public string RecalculateOperationCosts(DateTime utcFrom, DateTime utcTo)
        {
            DateTime from = WebRoot.Utc(utcFrom), to = WebRoot.Utc(utcTo);
            Collection factors = (Collection)MessageHandler.Unserialize(new Configuration().GetModel(OperationCostsModel.ModelName))["CostFactors"];
            return AsyncProcesses.Start(OperationCostsProcess, process =>
            {
                using (var repository = WebRoot.HeatLogs())
                {
                    Table heats = repository.GetLogsTable("*", from, to, true);
                    int count = heats == null ? 0 : heats.Count;
                    for (int i = 0; i < count && !process.CancelRequested; i++)
                    {
                        repository.UpdateHeatResume((DateTime)heats[i]["StartTime"], Costs(heats[i], factors));
                        AsyncProcesses.Update(process, (short)((i + 1) * 100 / count), string.Format(CultureInfo.InvariantCulture, "{0} of {1} heats.", i + 1, count), AsyncProcessStatus.RUNNING);
                    }
                }
            });
        }

        private static Dictionary<string, object> Costs(DataLine heat, Collection factors)
        {
            Func<string, double> q = column => heat[column] == null ? 0D : Convert.ToDouble(heat[column], CultureInfo.InvariantCulture);
            Func<string, double> f = name => factors.ContainsKey(name) ? Convert.ToDouble(factors[name], CultureInfo.InvariantCulture) : 0D;
            var c = new Dictionary<string, object>();
            c["MWhCost"] = q("MWh") * f("MWh");
            c["O2Cost"] = q("ConsTotO2") * f("O2");
            c["GasCost"] = q("ConsTotGas") * f("Gas");
            c["ChargeCarbCost"] = q("ChargeCarb") * f("ChargeCarb");
            c["TopFeedCarbCost"] = q("TopFeedCarb") * f("TopFeedCarb");
            c["CarbInjCost"] = q("ConsTotCarbInj") * f("CarbInj");
            c["LimeChargeCost"] = q("LimeCharge") * f("LimeCharge");
            c["TopFeedLimeCost"] = q("TopFeedLime") * f("TopFeedLime");
            c["LimeInjCost"] = q("LimeInj") * f("LimeInj");
            c["DoloChargeCost"] = q("DoloCharge") * f("DoloCharge");
            c["TopFeedDoloCost"] = q("TopFeedDolo") * f("TopFeedDolo");
            c["DoloInjCost"] = q("DoloInj") * f("DoloInj");
            c["CarbCost"] = (double)c["ChargeCarbCost"] + (double)c["TopFeedCarbCost"] + (double)c["CarbInjCost"];
            c["LimeCost"] = (double)c["LimeChargeCost"] + (double)c["TopFeedLimeCost"] + (double)c["LimeInjCost"];
            c["DoloCost"] = (double)c["DoloChargeCost"] + (double)c["TopFeedDoloCost"] + (double)c["DoloInjCost"];
            double total = (double)c["MWhCost"] + (double)c["O2Cost"] + (double)c["GasCost"] + (double)c["CarbCost"] + (double)c["LimeCost"] + (double)c["DoloCost"];
            c["TotalCost"] = total;
            c["TotalCostPerTon"] = total / q("HeatWt");
            return c;
        }

        /// <summary>
        /// The 004 ProcessManager model with one Status row per background process.
        /// </summary>
        [WebMethod]
        public byte[] GetAllAsyncProcStatus(DateTime utcTimestamp)
        {
            return MessageHandler.Serialize(AsyncProcesses.GetStatus());
        }

        [WebMethod]
        public void CancelAsyncProcessByName(string name)
        {
            AsyncProcesses.Cancel(name);
        }

        #endregion

        /// <summary>
        /// 015 -HistoryCleanup: deletes the oldest heat-log packages while the packages hold more than
        /// HeatLogsQuotaMB (Web.config); the heats' rows stay.
        /// </summary>
        [WebMethod]
        public void CleanUp()
        {
            WebRoot.DeleteOverQuota(WebRoot.Folder("HeatLogs"), "*.bin", WebRoot.Setting("HeatLogsQuotaMB", 20480) * 1024 * 1024, f => false);
        }
    }
}
