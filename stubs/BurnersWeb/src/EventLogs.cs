// Stand-in for the product's web-services server (not in the repository): EventLogs.asmx, called by
// 002 WebClient, 010 DataLogger and 015 (CleanUp), working through 001's event-logs repository (carbon
// estimation, slag samples) and heat-logs repository (water-leak events and detections).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web.Services;
using Burners.Data.DataAccess;
using Burners.Model;
using Kernel.Message;

namespace Burners.Web
{
    /// <summary>
    /// Events arrive and leave as serialized Tables (SaveWaterLeakEvent: a Composite of Tables).
    /// </summary>
    [WebService(Namespace = "http://www.synolio.com/Burners")]
    [WebServiceBinding(Name = "EventLogsSoap", Namespace = "http://www.synolio.com/Burners")]
    public class EventLogs : WebService
    {
        #region 010 DataLogger

        [WebMethod]
        public void SaveCarbEstim(byte[] buffer)
        {
            using (var repository = WebRoot.EventLogs())
                repository.SaveCarbEstimEvent(WebRoot.ToTable(buffer));
        }

        [WebMethod]
        public void SaveSlagSample(byte[] buffer)
        {
            using (var repository = WebRoot.EventLogs())
                repository.SaveSlagSampleEvent(WebRoot.ToTable(buffer));
        }

        [WebMethod]
        public void SaveWaterLeakDetection(byte[] buffer)
        {
            using (var repository = WebRoot.HeatLogs())
                repository.SaveWaterLeakDetection(WebRoot.ToTable(buffer));
        }

        #endregion

        #region Carbon estimation and slag samples

        [WebMethod]
        public byte[] GetCarbEstimExtendedFilteredTable(string fieldNames, DateTime utcFrom, DateTime utcTo, int limit, int filter)
        {
            using (var repository = WebRoot.EventLogs())
                return WebRoot.ToBytes(repository.GetCarbEstimTable(fieldNames, WebRoot.Utc(utcFrom), WebRoot.Utc(utcTo), limit, (CarbEstimSampleFilter)filter));
        }

        [WebMethod]
        public byte[] GetSlagSampleTable(string fieldNames, DateTime utcFrom, DateTime utcTo)
        {
            using (var repository = WebRoot.EventLogs())
                return WebRoot.ToBytes(repository.GetSlagSampleTable(fieldNames, WebRoot.Utc(utcFrom), WebRoot.Utc(utcTo)));
        }

        /// <summary>
        /// columns: a comma list of paths.
        /// </summary>
        [WebMethod]
        public byte[] GetSlagAndHeatSampleTable(string columns, DateTime utcFrom, DateTime utcTo)
        {
            using (var repository = WebRoot.EventLogs())
                return WebRoot.ToBytes(repository.GetSlagAndHeatSampleTable(columns.Split(','), WebRoot.Utc(utcFrom), WebRoot.Utc(utcTo)));
        }

        [WebMethod]
        public byte[] GetSlagSampleTableByHeatNumber(long heatNumber)
        {
            using (var repository = WebRoot.EventLogs())
                return WebRoot.ToBytes(repository.GetSlagSampleEvent(heatNumber));
        }

        [WebMethod]
        public byte[] GetSlagSampleTableByHeatNumberAndTime(long heatNumber, DateTime utcStartTime)
        {
            using (var repository = WebRoot.EventLogs())
                return WebRoot.ToBytes(repository.GetSlagSampleEvent(heatNumber, WebRoot.Utc(utcStartTime)));
        }

        #endregion

        #region Water-leak events

        /// <summary>
        /// A "WaterLeakEvents" Composite of event Tables; the answer holds the saved rows as Table
        /// "WaterLeakEvent".
        /// </summary>
        [WebMethod]
        public byte[] SaveWaterLeakEvent(byte[] buffer)
        {
            Composite events = MessageHandler.Unserialize(buffer);
            Table saved = WaterLeakEventUtils.New;
            using (var repository = WebRoot.HeatLogs())
            {
                foreach (FrameBase frame in events)
                {
                    Table table = frame as Table;
                    if (table == null)
                        continue;
                    foreach (DataLine line in table)
                        line["Timestamp"] = WebRoot.Utc((DateTime)line["Timestamp"]);
                    repository.SaveWaterLeakEvent(table);
                    foreach (DataLine line in table)
                        saved.Add(line);
                }
            }
            Composite result = new Composite("WaterLeakEvents");
            result.Add("WaterLeakEvent", saved);
            return MessageHandler.Serialize(result);
        }

        [WebMethod]
        public bool DeleteWaterLeakEvent(DateTime utcTimestamp)
        {
            using (var repository = WebRoot.HeatLogs())
                return repository.DeleteWaterLeakEvent(WebRoot.Utc(utcTimestamp)) > 0;
        }

        [WebMethod]
        public byte[] GetWaterLeakEventsTableByHeatNumberAndTime(long heatNumber, DateTime utcStartTime)
        {
            using (var repository = WebRoot.HeatLogs())
                return WebRoot.ToBytes(repository.GetWaterLeakEvents(heatNumber, WebRoot.Utc(utcStartTime)));
        }

        [WebMethod]
        public byte[] GettWaterLeakEventsTableByHeatNumber(long heatNumber)
        {
            using (var repository = WebRoot.HeatLogs())
                return WebRoot.ToBytes(repository.GetWaterLeakEvents(heatNumber));
        }

        [WebMethod]
        public byte[] GetNextWLEvent(DateTime utcTimestamp)
        {
            using (var repository = WebRoot.HeatLogs())
                return WebRoot.ToBytes(repository.GetNextWaterLeakEvent(WebRoot.Utc(utcTimestamp)));
        }

        [WebMethod]
        public byte[] GetPreviousWLEvent(DateTime utcTimestamp)
        {
            using (var repository = WebRoot.HeatLogs())
                return WebRoot.ToBytes(repository.GetPreviousWaterLeakEvent(WebRoot.Utc(utcTimestamp)));
        }

        [WebMethod]
        public byte[] GettWaterLeakEventsStatistics(DateTime utcFrom)
        {
            using (var repository = WebRoot.HeatLogs())
                return WebRoot.ToBytes(repository.GetStatistics(WebRoot.Utc(utcFrom)));
        }

        [WebMethod]
        public byte[] GettWaterLeakFullStatistics(DateTime utcFrom)
        {
            using (var repository = WebRoot.HeatLogs())
                return WebRoot.ToBytes(repository.GetFullStatistics(WebRoot.Utc(utcFrom)));
        }

        [WebMethod]
        public byte[] GetWaterLeakEvents(DateTime utcFrom, DateTime utcTo)
        {
            using (var repository = WebRoot.HeatLogs())
                return WebRoot.ToBytes(repository.GetWaterLeakEvents(WebRoot.Utc(utcFrom), WebRoot.Utc(utcTo)));
        }

        /// <summary>
        /// One row per water-leak event of the heats of the span that had a detection or an event: the
        /// heat (HeatNumber, StartTime, EndTime, Duration, Detected) and the event columns. A heat with
        /// a detection and no reported event gets one row of type Unknown (0) at its detection time.
        /// </summary>
        [WebMethod]
        public byte[] GetWaterLeakData(DateTime utcFrom, DateTime utcTo)
        {
            Table data = new Table("WaterLeakData") { Columns = new ColumnSet() };
            data.Columns.Add("HeatNumber", typeof(long));
            data.Columns.Add("StartTime", typeof(DateTime));
            data.Columns.Add("EndTime", typeof(DateTime));
            data.Columns.Add("Duration", typeof(double));
            data.Columns.Add("Detected", typeof(DateTime));
            foreach (Column column in WaterLeakEventUtils.Columns)
                if (column.Name != "HeatNumber")
                    data.Columns.Add(column.Name, column.Type);

            using (var repository = WebRoot.HeatLogs())
            {
                Table heats = repository.GetHeatsWLDetectionAndEvents(WebRoot.Utc(utcFrom), WebRoot.Utc(utcTo));
                if (heats == null)
                    return WebRoot.ToBytes(data);
                foreach (DataLine heat in heats)
                {
                    long heatNumber = Convert.ToInt64(heat["HeatNumber"], CultureInfo.InvariantCulture);
                    Table events = repository.GetWaterLeakEvents(heatNumber);
                    List<DataLine> rows = new List<DataLine>();
                    if (events != null)
                        rows.AddRange(events);
                    if (rows.Count == 0)
                    {
                        DataLine detection = WaterLeakEventUtils.New.NewDataLine();
                        detection["Timestamp"] = heat["Detected"] ?? heat["StartTime"];
                        detection["HeatNumber"] = heatNumber;
                        detection["EventType"] = (int)WL_EventType.Unknown;
                        rows.Add(detection);
                    }
                    foreach (DataLine row in rows)
                    {
                        DataLine line = data.NewDataLine();
                        line["HeatNumber"] = heatNumber;
                        line["StartTime"] = heat["StartTime"];
                        line["EndTime"] = heat["EndTime"];
                        line["Duration"] = heat["Duration"];
                        line["Detected"] = heat["Detected"];
                        foreach (Column column in WaterLeakEventUtils.Columns)
                            if (column.Name != "HeatNumber" && row.Columns.Contains(column.Name))
                                line[column.Name] = row[column.Name];
                        data.Add(line);
                    }
                }
            }
            return WebRoot.ToBytes(data);
        }

        #endregion

        /// <summary>
        /// 015 -HistoryCleanup: deletes the oldest years' event files, never this year's, while the
        /// event logs hold more than EventLogsQuotaMB (Web.config).
        /// </summary>
        [WebMethod]
        public void CleanUp()
        {
            string thisYear = DateTime.UtcNow.Year.ToString("0000", CultureInfo.InvariantCulture);
            WebRoot.DeleteOverQuota(WebRoot.Folder("EventLogs"), "*.sqlite", WebRoot.Setting("EventLogsQuotaMB", 2048) * 1024 * 1024,
                f => f.Directory.Name == thisYear);
        }
    }
}
