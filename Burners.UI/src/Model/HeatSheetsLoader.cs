/*
 * Fetches heat sheet data from the web data client on background workers and hands the results to
 * the UI through events. Each public Request method builds a fresh BackgroundWorker wired to one
 * DoWork/Completed pair, wraps it in a request object, and returns that request only when
 * DoRequest reports success. The DoWork handlers run on the worker thread. They check the web
 * client connection, fetch and shape the data, and put a response in e.Result, or throw a
 * DataClientException. The matching Completed handler then raises the typed loaded event, or
 * raises MessageEvent through RiseEvent on error, cancellation or a missing result. The three
 * water leak workers also refresh the two shared timestamps from system state before they query.
 * The nested request and response classes carry each call's parameters and results between these
 * stages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using Burners.DataClient;
using Burners.Diagnostics;
using Burners.LogPackage;
using Kernel.Message;
using Burners.UI.Properties;
using ZedGraph;
using Burners.Data.Entities;

namespace Burners.UI.Model
{
	/// <summary>
	/// Apart from the two water leak timestamps, the loader keeps no per-request state: every
	/// request owns its own worker, and each handler gets everything it needs from e.Argument or
	/// e.Result.
	/// </summary>
	public class HeatSheetsLoader : ILoader
	{
		#region Fields and properties

		/// <summary>
		/// These start as sentinels, MaxValue for first sight and MinValue for fix. They change
		/// only when a water leak worker reads the matching system state value, and each of the
		/// three water leak workers can overwrite them.
		/// </summary>
		DateTime _lastFirstSightEventTime = DateTime.MaxValue;
		DateTime _lastFixEventTime = DateTime.MinValue;

		/// <summary>
		/// Holds whatever the most recent water leak worker read, or DateTime.MaxValue if none has
		/// succeeded yet.
		/// </summary>
		public DateTime LastFirstSightEventTime
		{
			get { return _lastFirstSightEventTime; }
		}

		/// <summary>
		/// Holds whatever the most recent water leak worker read, or DateTime.MinValue if none has
		/// succeeded yet.
		/// </summary>
		public DateTime LastFixEventTime
		{
			get { return _lastFixEventTime; }
		}

		#endregion Fields and properties

		#region Events

		/// <summary>
		/// Each of these events is raised from a worker's Completed handler, and RequestProgress
		/// from the headers progress handler. Every raise checks for subscribers first, so having
		/// no handler is not an error.
		/// </summary>
		public event HeatSheetProgressHandler RequestProgress;
		public event ResponseLoadedHandler HeatSheetsLoaded;
		public event ResponseLoadedHandler HeatSheetModelLoaded;
		public event ResponseLoadedHandler HeatSheetLogPackageLoaded;
		public event ResponseLoadedHandler PackageToSeriesCompleted;
		public event ResponseLoadedHandler HeatSheetsTableLoaded;
		public event ResponseLoadedHandler WaterLeakHeatsLoaded;
		public event ResponseLoadedHandler HeatWaterLeakEventsLoaded;
		public event ResponseLoadedHandler HeatWaterLeakDataLoaded;
		public event MessageEventHandler MessageEvent;

		#endregion Events

	    #region Methods

		#region Interface methods

		/// <summary>
		/// The headers worker is the only one that subscribes to ProgressChanged, so it is the only
		/// worker whose progress reports reach RequestProgress.
		/// </summary>
		BackgroundWorker CreateHeatsheetHeadersWorker()
		{
			BackgroundWorker worker = new BackgroundWorker();
			worker.WorkerSupportsCancellation = true;
			worker.WorkerReportsProgress = true;
			worker.DoWork += WorkerHeatSheetHeaders_DoWork;
			worker.ProgressChanged += WorkerHeatSheetHeaders_ProgressChanged;
			worker.RunWorkerCompleted += WorkerHeatSheetHeaders_Completed;

			return worker;
		}

		/// <summary>
		/// The same worker type serves three request kinds (by heat number, by timestamp, and by
		/// heat number and time); the DoWork handler switches on request.Type.
		/// </summary>
		BackgroundWorker CreateHeatSheetModelWorker()
		{
			BackgroundWorker worker = new BackgroundWorker();
			worker.WorkerSupportsCancellation = true;
			worker.WorkerReportsProgress = true;
			worker.DoWork += WorkerHeatSheetModel_DoWork;
			worker.RunWorkerCompleted += WorkerHeatSheetModel_RunWorkerCompleted;

			return worker;
		}

		/// <summary>
		/// Serves both log package request kinds; the DoWork handler switches on request.Type.
		/// </summary>
		BackgroundWorker CreateHeatSheetPackageWorker()
		{
			BackgroundWorker worker = new BackgroundWorker();
			worker.WorkerSupportsCancellation = true;
			worker.WorkerReportsProgress = true;
			worker.DoWork += WorkerHeatSheetPackage_DoWork;
			worker.RunWorkerCompleted += WorkerHeatSheetPackage_RunWorkerCompleted;

			return worker;
		}

		/// <summary>
		/// This worker only converts an in-memory package into series, so it needs no progress
		/// reporting.
		/// </summary>
		BackgroundWorker CreateHeatSheetPackageToSeriesWorker()
		{
			BackgroundWorker worker = new BackgroundWorker();
			worker.WorkerSupportsCancellation = true;
			worker.WorkerReportsProgress = false;
			worker.DoWork += WorkerHeatSheetPackageToSeries_DoWork;
			worker.RunWorkerCompleted += WorkerHeatSheetPackageToSeries_Completed;

			return worker;
		}

		/// <summary>
		/// Produces a BaseResponse&lt;Table, HeatSheetsTableRequest&gt; that is delivered through
		/// HeatSheetsTableLoaded.
		/// </summary>
		BackgroundWorker CreateHeatSheetsTableWorker()
		{
			BackgroundWorker worker = new BackgroundWorker();
			worker.WorkerSupportsCancellation = true;
			worker.WorkerReportsProgress = false;
			worker.DoWork += WorkerHeatSheetsTable_DoWork;
			worker.RunWorkerCompleted += WorkerHeatSheetsTable_Completed;

			return worker;
		}

		/// <summary>
		/// Produces a dictionary of water leak heats keyed by heat number.
		/// </summary>
		BackgroundWorker CreateWaterLeakDataWorker()
		{
			BackgroundWorker worker = new BackgroundWorker();
			worker.WorkerSupportsCancellation = true;
			worker.WorkerReportsProgress = false;
			worker.DoWork += WorkerWaterLeakData_DoWork;
			worker.RunWorkerCompleted += WorkerWaterLeakData_RunWorkerCompleted;

			return worker;
		}

		/// <summary>
		/// Produces a flat list of HeatSheetWaterLeak items, one per returned row.
		/// </summary>
		BackgroundWorker CreateWaterLeakHeatsWorker()
		{
			BackgroundWorker worker = new BackgroundWorker();
			worker.WorkerSupportsCancellation = true;
			worker.WorkerReportsProgress = false;
			worker.DoWork += WorkerWaterLeakHeats_DoWork;
			worker.RunWorkerCompleted += WorkerWaterLeakHeats_RunWorkerCompleted;

			return worker;
		}

		/// <summary>
		/// Shared by RequestHeatSheetWaterLeakEvents and RequestWaterLeakEvents, so both deliver
		/// through HeatWaterLeakEventsLoaded.
		/// </summary>
		BackgroundWorker CreateWaterLeakEventsWorker()
		{
			BackgroundWorker worker = new BackgroundWorker();
			worker.WorkerSupportsCancellation = true;
			worker.WorkerReportsProgress = false;
			worker.DoWork += WorkerWaterLeakEvents_DoWork;
			worker.RunWorkerCompleted += WorkerWaterLeakEvents_RunWorkerCompleted;

			return worker;
		}

        /// <summary>
        /// Every Request method follows this pattern. A new worker per call keeps concurrent runs
        /// from sharing handlers or state, and a null return means DoRequest refused the request,
        /// so callers must check for it.
        /// </summary>
        public IRequest RequestHeatSheets(DateTime from, DateTime to)
		{
			var request = new HeatSheetRequest(CreateHeatsheetHeadersWorker(), from, to);
			if (request.DoRequest())
			{
				return request;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// Builds a ByHeatNumber request. The worker fetches the heat sheet, its slag samples and
        /// its water leak events by that number.
        /// </summary>
        public IRequest RequestHeatSheetEventsAndSamples(long heatNumber)
		{
			var request = new HeatSheetRequest(CreateHeatSheetModelWorker(), heatNumber);
			if (request.DoRequest())
			{
				return request;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// Builds a ByHeatNumberAndTime request. The worker looks the sheet up by the timestamp and
        /// takes the heat number from the returned sheet, not from this argument.
        /// </summary>
        public IRequest RequestHeatSheetEventsAndSamples(long heatNumber, DateTime timestamp)
		{
			var request = new HeatSheetRequest(CreateHeatSheetModelWorker(), heatNumber, timestamp);
			if (request.DoRequest())
			{
				return request;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// Uses the full model worker with a ByTimestamp request, so the response carries the heat
        /// sheet together with its slag samples and water leak events.
        /// </summary>
        public IRequest RequestHeatSheetSlagSamples(DateTime timestamp)
		{
			var request = new HeatSheetRequest(CreateHeatSheetModelWorker(), timestamp);
			if (request.DoRequest())
			{
				return request;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// Results arrive through HeatWaterLeakDataLoaded as a dictionary from heat number to
        /// HeatSheetWaterLeak.
        /// </summary>
        public IRequest RequestWaterLeakData(DateTime from, DateTime to)
		{
			GenericRequest request = new GenericRequest(CreateWaterLeakDataWorker(), from, to);
			if (request.DoRequest())
			{
				return request;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// This passes a GenericRequest bounded on both sides by the timestamp, as the events worker
        /// only accepts a GenericRequest.
        /// </summary>
        public IRequest RequestHeatSheetWaterLeakEvents(DateTime timestamp)
		{
			// Results arrive through HeatWaterLeakEventsLoaded, the same event that
			// RequestWaterLeakEvents uses.
			var request = new GenericRequest(CreateWaterLeakEventsWorker(), timestamp, timestamp);
			if (request.DoRequest())
			{
				return request;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// Builds a ByHeatNumber request. The response holds at most one heat, which carries its
        /// log package.
        /// </summary>
        public IRequest RequestHeatSheetLogPackage(long heatNumber)
		{
			var request = new HeatSheetRequest(CreateHeatSheetPackageWorker(), heatNumber);
			if (request.DoRequest())
			{
				return request;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// Builds a ByTimestamp request. The timestamp is passed to the data client as given,
        /// without a UTC conversion.
        /// </summary>
        public IRequest RequestHeatSheetLogPackage(DateTime timestamp)
		{
			var request = new HeatSheetRequest(CreateHeatSheetPackageWorker(), timestamp);
			if (request.DoRequest())
			{
				return request;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// A null package is allowed here: the worker then completes with a response whose series
        /// collection is null.
        /// </summary>
        public IRequest RequestSeriesFromPackage(ITimePackage package)
		{
			var request = new PackageToSeriesRequest(CreateHeatSheetPackageToSeriesWorker(), package);
			if (request.DoRequest())
			{
				return request;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// Externals and slag variables stay null. The table worker only sends Variables to the
        /// server in any case.
        /// </summary>
        public IRequest RequestHeatSheetsTable(ICollection<string> variables, DateTime utcFrom, DateTime utcTo)
		{
			var request = new HeatSheetsTableRequest(CreateHeatSheetsTableWorker(), variables, utcFrom, utcTo);
			if (request.DoRequest())
			{
				return request;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// All three collections are stored on the request, but only Variables reaches the server
        /// query in WorkerHeatSheetsTable_DoWork.
        /// </summary>
        public IRequest RequestHeatSheetsTable(ICollection<string> variables, ICollection<string> externals, ICollection<string> slagVariables, DateTime utcFrom, DateTime utcTo)
		{
			var request = new HeatSheetsTableRequest(CreateHeatSheetsTableWorker(), variables, externals, slagVariables, utcFrom, utcTo);
			if (request.DoRequest())
			{
				return request;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// Results arrive through WaterLeakHeatsLoaded as a List&lt;HeatSheetWaterLeak&gt;.
        /// </summary>
        public IRequest RequestWaterLeakHeats(DateTime utcFrom, DateTime utcTo)
		{
			var request = new GenericRequest(CreateWaterLeakHeatsWorker(), utcFrom, utcTo);
			if (request.DoRequest())
			{
				return request;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// Uses the same worker as RequestHeatSheetWaterLeakEvents, with a real date range.
        /// </summary>
        public IRequest RequestWaterLeakEvents(DateTime utcFrom, DateTime utcTo)
		{
			var request = new GenericRequest(CreateWaterLeakEventsWorker(), utcFrom, utcTo);
			if (request.DoRequest())
			{
				return request;
			}
			else
			{
				return null;
			}
		}
		#endregion Interface methods

		#region Support methods

        #region Heats

		/// <summary>
		/// Reads one header row per heat in the range and converts both bounds to UTC first. A row
		/// that lacks a heat number, end time or duration is skipped after logging, so the response
		/// can hold fewer heats than the table has rows.
		/// </summary>
		void WorkerHeatSheetHeaders_DoWork(object sender, DoWorkEventArgs e)
		{
			var request = e.Argument as HeatSheetRequest;
			// A wrong argument type ends the run with no e.Result, and the Completed handler then
			// reports Fail.
			if (request == null) return;

            HeatSheetResponse response = new HeatSheetResponse(request);
			if (WebClient.Instance.Connected)
			{
                try
                {
                    var columns = new StringBuilder();
                    columns.Append("StartTime, EndTime, Duration, HeatNumber");

                    var table = WebClient.Instance.GetHeatSheetTable(columns.ToString(), Util.ToUniversalTime(request.FromDate), Util.ToUniversalTime(request.ToDate), 
                                                                       true);
                    if (table != null && table.Count > 0)
                    {
                        for (int i = 0; i < table.Count; i++)
                        {
                            if (!request.Worker.CancellationPending)
                            {
                                DataLine dr = table[i];
						
                                #region Get Heat Start and End time.
                                var header = new HeatSheetHeader();
                                // SpecifyKind labels the parsed value as UTC without shifting its
                                // clock time.
                                header.UtcStartTime = DateTime.SpecifyKind(Convert.ToDateTime(dr["StartTime"], CultureInfo.InvariantCulture), DateTimeKind.Utc);

                                object temp = dr["HeatNumber"];
                                // A null here skips the row entirely; no header or progress report
                                // is produced for it.
                                if (temp == null)
                                {
                                    Logger.Instance.Publish(Priority.Information, DateTime.UtcNow, "UI.HeatSheetLoader", "Heat has no heat number.", false, true);
                                    continue;
                                }
                                else
                                {
                                    header.HeatNumber = Convert.ToInt64(dr["HeatNumber"], CultureInfo.InvariantCulture);
                                }

                                temp = dr["EndTime"];
                                // A missing end time is logged only when the heat is not
                                // ModelManager's current heat. The row is skipped in both cases,
                                // so an unfinished heat never appears in the list.
                                if (temp == null)
                                {
                                    // No end time means that this is the last heat
                                    // and is currently been charged into the furnace.
                                    if (ModelManager.Instance.CurrentHeatNumber != header.HeatNumber)
                                        Logger.Instance.Publish(Priority.Information, DateTime.UtcNow, "UI.HeatSheetLoader", "Heat has no end time.", false, true);
                                    continue;
                                }
                                else
                                {
                                    header.UtcEndTime = DateTime.SpecifyKind(Convert.ToDateTime(temp, CultureInfo.InvariantCulture), DateTimeKind.Utc);
                                }
                                #endregion Get start and end time.

                                #region Get heat duration.

                                temp = dr["Duration"];
                                // Duration becomes TapToTap. A row without it is dropped even
                                // though its start and end times were already read.
                                if (temp == null)
                                {
                                    Logger.Instance.Publish(Priority.Information, DateTime.UtcNow, "UI.HeatSheetLoader", "Heat has no duration.", false, true);
                                    continue;
                                }
                                else
                                {
                                    header.TapToTap = Convert.ToDouble(dr["Duration"], CultureInfo.InvariantCulture);
                                }
                                #endregion Get heat duration.

                                var heat = new HeatSheet(header);
                                response.Add(heat);
                                // The progress value uses integer division, table.Count / (i + 1),
                                // so it falls as the loop advances. With 10 rows, row 0 gives 10,
                                // row 1 gives 5, row 4 gives 2 and row 9 gives 1. The progress
                                // handler ignores the value and uses only the heat passed as
                                // UserState.
                                request.Worker.ReportProgress((table.Count / (i + 1)), heat);
                            }
                            else
                            {
                                // Setting e.Cancel makes the Completed handler take its Cancelled
                                // branch. The partial response assigned below is then never read,
                                // because BackgroundWorker throws on reading Result after a
                                // cancellation.
                                e.Cancel = true;
                                break;
                            }
                        }
                    }

                    // An empty or null table still yields an empty response here, which the
                    // Completed handler delivers as a normal load.
                    e.Result = response;
                }
                catch (Exception ex)
                {
                    // BackgroundWorker catches this exception on the worker thread and hands it to
                    // the Completed handler as e.Error.
                    throw new DataClientException(Messages.ErrorGetHeatHeaders, ex);
                }
            }
			else 
				throw new DataClientException(Messages.WebServerNotAvailable);
		}

		/// <summary>
		/// Exceptions thrown by RequestProgress subscribers are logged as warnings, so they do not
		/// stop the loading.
		/// </summary>
		void WorkerHeatSheetHeaders_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			try
			{
				if (RequestProgress != null && e.UserState != null)
				{
					// UserState is always the HeatSheet passed from DoWork, so this cast only
					// yields null if another caller reports progress on this worker.
					var heat = e.UserState as HeatSheet;
					RequestProgress(this, new HeatSheetProgressEventArg(heat));
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Publish(Priority.Warning, DateTime.UtcNow, "UI.HeatSheetLoader", ex, false, true);
			}
		}

		void WorkerHeatSheetHeaders_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The branches are checked in the order error, cancelled, result. The error branch
                // passes a null request because only the exception is available there.
                if (e.Error != null)
                {
                    RiseEvent(null, MessageType.Error, e.Error.Message, e.Error);
                }
                else if (e.Cancelled)
                {
                    // Like the other workers, this cancelled branch passes null as the tag, since
                    // BackgroundWorker makes reading e.Result throw when the run was cancelled.
                    RiseEvent(BaseRequest.GetRequest(e), MessageType.Cancelled, null, null);
                }
                else
                {
                    // Check and see if we've a valid result
                    if (e.Result != null)
                    {
                        // Only this handler checks the result type. The others cast with 'as' and
                        // pass whatever comes out to their event.
                        var response = e.Result as HeatSheetResponse;
                        if (response == null)
                        {
                            // Sends the unexpected result object as the message tag so a listener
                            // can inspect it.
                            RiseEvent(BaseRequest.GetRequest(e), MessageType.Fail, Messages.FailGetHeatHeaders, e.Result);
                            return;
                        }

                        // A response with zero heats still raises HeatSheetsLoaded rather than
                        // Fail.
                        if (HeatSheetsLoaded != null)
                            HeatSheetsLoaded(this, new LoaderResponseEvenArg(response));
                    }
                    else
                    {
                        RiseEvent(BaseRequest.GetRequest(e), MessageType.Fail, Messages.FailGetHeatHeaders, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Warning, DateTime.UtcNow, "UI.HeatSheetLoader", ex, false, true);
            }
		}

        /// <summary>
        /// A ByDateRange request matches no case in the switch, so heatSheet stays null and the
        /// response comes back empty.
        /// </summary>
        void WorkerHeatSheetModel_DoWork(object sender, DoWorkEventArgs e)
        {
            var request = e.Argument as HeatSheetRequest;
            if (request == null) return;

            HeatSheetResponse response = new HeatSheetResponse(request);
            if (WebClient.Instance.Connected)
            {
                try
                {
                    Composite heatSheet = null;
                    Composite[] slags = null;
                    Composite[] events = null;

                    switch (request.Type)
                    {
                        case RequestType.ByHeatNumber:
                            // These three calls are independent. A null sheet still leaves the
                            // slags and events fetched, but they are dropped below.
                            heatSheet = WebClient.Instance.GetHeatSheet(request.HeatNumber);
                            slags = WebClient.Instance.GetSlagSamples(request.HeatNumber);
                            events = WebClient.Instance.GetWaterLeakEvents(request.HeatNumber);
                            break;
                        case RequestType.ByTimestamp:
                            heatSheet = WebClient.Instance.GetHeatSheet(Util.ToUniversalTime(request.ToDate));
                            // Slag samples and events are fetched only when the returned sheet has
                            // a HeatNumber property. Otherwise they stay null on the heat.
                            if (heatSheet != null && heatSheet.Properties.ContainsKey("HeatNumber"))
                            {
                                slags = WebClient.Instance.GetSlagSamples(Convert.ToInt64(heatSheet.Properties["HeatNumber"], CultureInfo.InvariantCulture));
                                events = WebClient.Instance.GetWaterLeakEvents(Convert.ToInt64(heatSheet.Properties["HeatNumber"], CultureInfo.InvariantCulture));
                            }
                            break;
                        case RequestType.ByHeatNumberAndTime:
                            // request.HeatNumber is not used in this case. The heat number comes
                            // from the sheet found at ToDate, and that timestamp also narrows the
                            // slag and event queries.
                            heatSheet = WebClient.Instance.GetHeatSheet(Util.ToUniversalTime(request.ToDate));
                            if (heatSheet != null && heatSheet.Properties.ContainsKey("HeatNumber"))
                            {
                                slags = WebClient.Instance.GetSlagSamples(Convert.ToInt64(heatSheet.Properties["HeatNumber"], CultureInfo.InvariantCulture), Util.ToUniversalTime(request.ToDate));
                                events = WebClient.Instance.GetWaterLeakEvents(Convert.ToInt64(heatSheet.Properties["HeatNumber"], CultureInfo.InvariantCulture), Util.ToUniversalTime(request.ToDate));
                            }
                            break;
                    }

                    // A missing sheet gives an empty response, not a null one, so listeners get
                    // HeatSheetModelLoaded with no heats instead of a Fail message.
                    if (heatSheet != null)
                    {
                        var heat = new HeatSheet(heatSheet);
                        heat.SlagSamples = slags;
                        heat.WaterLeakEvents = events;
                        response.Add(heat);
                    }

                    e.Result = response;
                }
                catch (Exception ex)
                {
                    // Every failure here, including one in the sheet lookup itself, is reported
                    // with the slag samples error message.
                    throw new DataClientException(Messages.ErrorGetHeatSlagSamples, ex);
                }
            }
            else throw new DataClientException(Messages.WebServerNotAvailable);
        }

        /// <summary>
        /// The Fail branch is reached only when DoWork returned early on a wrong argument type,
        /// because every other path sets e.Result.
        /// </summary>
        void WorkerHeatSheetModel_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    RiseEvent(null, MessageType.Error, e.Error.Message, e.Error);
                }
                else if (e.Cancelled)
                {
                    RiseEvent(BaseRequest.GetRequest(e), MessageType.Cancelled, null, null);
                }
                else
                {
                    // Check and see if we've a valid result
                    if (e.Result != null)
                    {
                        var response = e.Result as HeatSheetResponse;
                        if (HeatSheetModelLoaded != null) HeatSheetModelLoaded(this, new LoaderResponseEvenArg(response));
                    }
                    else
                    {
                        RiseEvent(BaseRequest.GetRequest(e), MessageType.Fail, Messages.FailGetHeatSheet, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Warning, DateTime.UtcNow, "UI.HeatSheetLoader", ex, false, true);
            }
        }
        #endregion Heats

        #region Water Level Leak

        /// <summary>
        /// Unlike the other workers, this one sets e.Result before the connection check. If a later
        /// step throws, the Completed handler sees e.Error and never reads that result.
        /// </summary>
        void WorkerWaterLeakHeats_DoWork(object sender, DoWorkEventArgs e)
        {
            var request = e.Argument as GenericRequest;
            if (request == null)
                return;

            var response = new GenericResponse(request);
            e.Result = response;

            if (!WebClient.Instance.Connected)
                throw new DataClientException(Messages.WebServerNotAvailable);

            try
            {
                DateTime last;
                // Each timestamp is replaced only when its read succeeds. A failed read keeps the
                // previous value, or the initial sentinel.
                if (WebClient.Instance.TryGetDateTimeSystemStateValue("WaterLeak.LastFirstSightEventTime", out last))
                {
                    _lastFirstSightEventTime = last;
                }

                if (WebClient.Instance.TryGetDateTimeSystemStateValue("WaterLeak.LastFixEventTime", out last))
                {
                    _lastFixEventTime = last;
                }

                var events = new List<HeatSheetWaterLeak>();

                // The request dates are passed as given, without the UTC conversion that the
                // headers worker applies.
                var tables = WebClient.Instance.GetWaterLeakHeats(request.FromDate, request.ToDate);
                if (tables != null)
                {
                    foreach (DataLine table in tables)
                    {
                        events.Add(new HeatSheetWaterLeak(table));
                    }
                }

                // Assigns through GenericResponse's setter-only Result. When the server returns no
                // tables, the result is an empty list, not null.
                response.Result = events;
            }
            catch (Exception ex)
            {
                throw new DataClientException(Messages.ErrorGetHeatHeaders, ex);
            }
        }

        void WorkerWaterLeakHeats_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    RiseEvent(null, MessageType.Error, e.Error.Message, e.Error);
                }
                else if (e.Cancelled)
                {
                    RiseEvent(BaseRequest.GetRequest(e), MessageType.Cancelled, null, null);
                }
                else
                {
                    // Check and see if we've a valid result
                    if (e.Result != null)
                    {
                        var response = e.Result as GenericResponse;

                        if (WaterLeakHeatsLoaded != null) 
                            WaterLeakHeatsLoaded(this, new LoaderResponseEvenArg(response));
                    }
                    else
                    {
                        RiseEvent(BaseRequest.GetRequest(e), MessageType.Fail, Messages.FailGetHeatSheet, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Warning, DateTime.UtcNow, "UI.HeatSheetLoader", ex, false, true);
            }
        }

        /// <summary>
        /// Refreshes the shared timestamps the same way as the other water leak workers, then turns
        /// each returned row into a WaterLeakEvent.
        /// </summary>
        void WorkerWaterLeakEvents_DoWork(object sender, DoWorkEventArgs e)
        {
            var request = e.Argument as GenericRequest;
            if (request == null)
                return;
            
            if (!WebClient.Instance.Connected)
                throw new DataClientException(Messages.WebServerNotAvailable);

            try
            {
                DateTime last;
                if (WebClient.Instance.TryGetDateTimeSystemStateValue("WaterLeak.LastFirstSightEventTime", out last))
                {
                    _lastFirstSightEventTime = last;
                }

                if (WebClient.Instance.TryGetDateTimeSystemStateValue("WaterLeak.LastFixEventTime", out last))
                {
                    _lastFixEventTime = last;
                }

                var events = new List<WaterLeakEvent>();

                var tables = WebClient.Instance.GetWaterLeakEvents(request.FromDate, request.ToDate);
                if (tables != null)
                {
                    foreach (DataLine table in tables)
                    {
                        var patternEvent = new WaterLeakEvent(table);
                        events.Add(patternEvent);
                    }
                }

                // The response is built only after all rows are read, so any failure leaves
                // e.Result unset and the exception becomes e.Error.
                e.Result = new GenericResponse(request, events);
            }
            catch (Exception ex)
            {
                throw new DataClientException(Messages.ErrorGetHeatAbnormalVaporEvents, ex);
            }
        }

        void WorkerWaterLeakEvents_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    RiseEvent(null, MessageType.Error, e.Error.Message, e.Error);
                }
                else if (e.Cancelled)
                {
                    RiseEvent(BaseRequest.GetRequest(e), MessageType.Cancelled, null, null);
                }
                else
                {
                    // Check and see if we've a valid result
                    if (e.Result != null)
                    {
                        var response = e.Result as GenericResponse;

                        if (HeatWaterLeakEventsLoaded != null)
                            HeatWaterLeakEventsLoaded(this, new LoaderResponseEvenArg(response));
                    }
                    else
                    {
                        RiseEvent(BaseRequest.GetRequest(e), MessageType.Fail, Messages.FailGetHeatSheet, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Warning, DateTime.UtcNow, "UI.HeatSheetLoader", ex, false, true);
            }
        }

        /// <summary>
        /// Groups the rows by heat number. The first row of a heat builds its HeatSheetWaterLeak,
        /// and each later row of that heat appends a WaterLeakEvent to it. For rows with heats 5, 5
        /// and 7, the result has keys 5 and 7, and heat 5 gains one appended event from its second
        /// row.
        /// </summary>
        void WorkerWaterLeakData_DoWork(object sender, DoWorkEventArgs e)
        {
            var request = e.Argument as GenericRequest;
            if (request == null)
                return;

            if (!WebClient.Instance.Connected)
                throw new DataClientException(Messages.WebServerNotAvailable);

            try
            {
                DateTime last;
                if (WebClient.Instance.TryGetDateTimeSystemStateValue("WaterLeak.LastFirstSightEventTime", out last))
                {
                    _lastFirstSightEventTime = last;
                }

                if (WebClient.Instance.TryGetDateTimeSystemStateValue("WaterLeak.LastFixEventTime", out last))
                {
                    _lastFixEventTime = last;
                }

                var result = new Dictionary<long, HeatSheetWaterLeak>();

                const string heatNumberVarName = "HeatNumber";

                var tables = WebClient.Instance.GetWaterLeakData(request.FromDate, request.ToDate);
                if (tables != null)
                {
                    foreach (DataLine table in tables)
                    {
                        // This conversion uses the current culture. A null cell converts to 0, so
                        // rows without a heat number are grouped under key 0.
                        var heatNumber = Convert.ToInt64(table[heatNumberVarName]);
                        if (!result.ContainsKey(heatNumber))
                        {
                            result.Add(heatNumber, new HeatSheetWaterLeak(table));
                        }
                        else
                        {
                            result[heatNumber].Events.Add(new WaterLeakEvent(table));
                        }
                    }
                }

                var response = new GenericResponse(request, result);
                e.Result = response;
            }
            catch (Exception ex)
            {
                throw new DataClientException(Messages.ErrorGetHeatAbnormalVaporEvents, ex);
            }
        }

        /// <summary>
        /// HeatWaterLeakDataLoaded receives the GenericResponse whose result is the
        /// Dictionary&lt;long, HeatSheetWaterLeak&gt;.
        /// </summary>
        void WorkerWaterLeakData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    RiseEvent(null, MessageType.Error, e.Error.Message, e.Error);
                }
                else if (e.Cancelled)
                {
                    RiseEvent(BaseRequest.GetRequest(e), MessageType.Cancelled, null, null);
                }
                else
                {
                    // Check and see if we've a valid result
                    if (e.Result != null)
                    {
                        var response = e.Result as GenericResponse;

                        if (HeatWaterLeakDataLoaded != null)
                            HeatWaterLeakDataLoaded(this, new LoaderResponseEvenArg(response));
                    }
                    else
                    {
                        RiseEvent(BaseRequest.GetRequest(e), MessageType.Fail, Messages.FailGetHeatSheet, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Warning, DateTime.UtcNow, "UI.HeatSheetLoader", ex, false, true);
            }
        }

        #endregion Water Level Leak

        #region Log Packages

        /// <summary>
        /// On success the response holds at most one heat, whose LogPackage is set.
        /// </summary>
        void WorkerHeatSheetPackage_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    RiseEvent(null, MessageType.Error, e.Error.Message, e.Error);
                }
                else if (e.Cancelled)
                {
                    RiseEvent(BaseRequest.GetRequest(e), MessageType.Cancelled, null, null);
                }
                else
                {
                    // Check and see if we've a valid result
                    if (e.Result != null)
                    {
                        var response = e.Result as HeatSheetResponse;
                        if (HeatSheetLogPackageLoaded != null) HeatSheetLogPackageLoaded(this, new LoaderResponseEvenArg(response));
                    }
                    else
                    {
                        RiseEvent(BaseRequest.GetRequest(e), MessageType.Fail, Messages.FailGetHeatLogPackage, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Warning, DateTime.UtcNow, "UI.HeatSheetLoader", ex, false, true);
            }
        }

        /// <summary>
        /// GetHeatLogPackage returns false when nothing is found. The heat then stays null and the
        /// response is empty rather than a failure.
        /// </summary>
        void WorkerHeatSheetPackage_DoWork(object sender, DoWorkEventArgs e)
        {
            var request = e.Argument as HeatSheetRequest;
            if (request == null) return;

            HeatSheetResponse response = new HeatSheetResponse(request);
            if (WebClient.Instance.Connected)
            {
                try
                {
                    HeatSheet heat = null;
                    Composite heatPackage;
                    ITimePackage package;

                    switch (request.Type)
                    {
                        case RequestType.ByHeatNumber:
                            if (WebClient.Instance.GetHeatLogPackage(request.HeatNumber, out heatPackage, out package))
                            {
                                heat = new HeatSheet(heatPackage);
                                heat.LogPackage = package;
                            }
                            break;
                        case RequestType.ByTimestamp:
                            // ToDate is passed as given here, while the model worker converts it
                            // with Util.ToUniversalTime first.
                            if (WebClient.Instance.GetHeatLogPackage(request.ToDate, out heatPackage, out package))
                            {
                                heat = new HeatSheet(heatPackage);
                                heat.LogPackage = package;
                            }
                            break;
                    }

                    if (heat != null) response.Add(heat);

                    e.Result = response;
                }
                catch (Exception ex)
                {
                    throw new DataClientException(Messages.FailGetHeatLogPackage, ex);
                }
            }
            else throw new DataClientException(Messages.WebServerNotAvailable);
        }
        /// <summary>
        /// A response whose Series is null, from a null package, is still delivered through
        /// PackageToSeriesCompleted.
        /// </summary>
        void WorkerHeatSheetPackageToSeries_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    RiseEvent(null, MessageType.Error, e.Error.Message, e.Error);
                }
                else if (e.Cancelled)
                {
                    RiseEvent(BaseRequest.GetRequest(e), MessageType.Cancelled, null, null);
                }
                else
                {
                    // Check and see if we've a valid result
                    if (e.Result != null)
                    {
                        var response = e.Result as PackageToSeriesResponse;
                        if (PackageToSeriesCompleted != null) PackageToSeriesCompleted(this, new LoaderResponseEvenArg(response));
                    }
                    else
                    {
                        RiseEvent(BaseRequest.GetRequest(e), MessageType.Fail, Messages.FailGetSeriesFromLogPackage, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Warning, DateTime.UtcNow, "UI.HeatSheetLoader", ex, false, true);
            }
        }


        /// <summary>
        /// This worker needs no connection check, because it only converts a package already held
        /// in memory.
        /// </summary>
        void WorkerHeatSheetPackageToSeries_DoWork(object sender, DoWorkEventArgs e)
        {
            var request = e.Argument as PackageToSeriesRequest;
            if (request == null) return;

            try
            {
                SerieCollection collection = null;

                if (request.Package != null)
                {
                    // The collection is built from the package and the model's expressions before
                    // the two time series are added.
                    collection = new SerieCollection(request.Package, ModelManager.Instance.Expressions, null);

                    var timestamp = request.Package.Timestamps;
                    // Both arrays are sized by TotalSamples, but the loop runs over
                    // Timestamps.Length. More timestamps than samples throws, and fewer leaves the
                    // trailing entries at zero.
                    var values = new double[request.Package.TotalSamples];
                    var seconds = new double[request.Package.TotalSamples];
                    for (int i = 0; i < timestamp.Length; i++)
                    {
                        // The Timestamp series holds ZedGraph XDate values of the raw timestamps.
                        // LocalTimestamp first labels each value as UTC and converts it to local
                        // time, so the two series differ by the local offset.
                        seconds[i] = XDate.DateTimeToXLDate(timestamp[i]);
                        DateTime dt = Util.ToLocalTime(DateTime.SpecifyKind(timestamp[i], DateTimeKind.Utc));
                        values[i] = XDate.DateTimeToXLDate(dt);
                    }

                    collection.Add("LocalTimestamp", values);
                    collection.Add("Timestamp", seconds);
                }

                e.Result = new PackageToSeriesResponse(request, collection);
            }
            catch (Exception ex)
            {
                throw new DataClientException(Messages.FailGetHeatLogPackage, ex);
            }
        }
        #endregion Log Packages

        #region Custom table tags

        /// <summary>
        /// The result is cast to the generic table response that WorkerHeatSheetsTable_DoWork
        /// builds.
        /// </summary>
        void WorkerHeatSheetsTable_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    RiseEvent(null, MessageType.Error, e.Error.Message, e.Error);
                }
                else if (e.Cancelled)
                {
                    RiseEvent(BaseRequest.GetRequest(e), MessageType.Cancelled, null, null);
                }
                else
                {
                    // Check and see if we've a valid result
                    if (e.Result != null)
                    {
                        var response = e.Result as BaseResponse<Table, HeatSheetsTableRequest>;
                        if (HeatSheetsTableLoaded != null) HeatSheetsTableLoaded(this, new LoaderResponseEvenArg(response));
                    }
                    else
                    {
                        RiseEvent(BaseRequest.GetRequest(e), MessageType.Fail, Messages.FailGetHeatTrends, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Warning, DateTime.UtcNow, "UI.HeatSheetLoader", ex, false, true);
            }
        }

        /// <summary>
        /// Joins the variable names with ", " and removes the trailing separator. For {"A", "B"}
        /// the string "A, B, " becomes "A, B". An empty collection makes Remove throw, and a null
        /// one throws on enumeration; both end up wrapped as DataClientException.
        /// </summary>
        void WorkerHeatSheetsTable_DoWork(object sender, DoWorkEventArgs e)
        {
            var request = e.Argument as HeatSheetsTableRequest;
            if (request == null) return;

            if (WebClient.Instance.Connected)
            {
                Table result = null;
                try
                {
                    var vars = new StringBuilder();
                    foreach (var var in request.Variables)
                        vars.Append(var + ", ");
                    vars.Remove(vars.Length - 2, 2);

                    // The From and To values are sent as given. Externals and SlagSampleVariables
                    // from the request are not part of this query.
                    result = WebClient.Instance.GetHeatSheetTableVer2(vars.ToString(), request.From, request.To, false);
                }
                catch (Exception ex)
                {
                    throw new DataClientException(Messages.ErrorGetHeatHeaders, ex);
                }
                // This line sits outside the try, so a null table from the server is still
                // delivered as a successful response whose result is null.
                e.Result = new BaseResponse<Table, HeatSheetsTableRequest>(request, result);
	        }
            else throw new DataClientException(Messages.WebServerNotAvailable);
        }
        #endregion Custom table tags

        /// <summary>
        /// The single route to MessageEvent for error, cancel and fail outcomes. The request
        /// argument is null for errors.
        /// </summary>
        void RiseEvent(IRequest request, MessageType type, string message, object tag)
		{
			if (MessageEvent != null) MessageEvent(this, new MessageEventArg(request, type, message, tag));
		}


		#endregion Support methods
		#endregion Methods

		#region Requests and responses

		/// <summary>
		/// Each constructor fills only the fields its Type uses. The rest keep their defaults,
		/// DateTime.MinValue or 0, and _parameters gets matching keys plus "Type".
		/// </summary>
		public sealed class HeatSheetRequest : BaseRequest
		{
			public DateTime FromDate { get; set; }

			public DateTime ToDate { get; set; }

			public long HeatNumber { get; set; }

			public RequestType Type { get; private set; }

			public HeatSheetRequest(BackgroundWorker worker, DateTime from, DateTime to)
			{
				FromDate = from;
				ToDate = to;
				Worker = worker;
				Type = RequestType.ByDateRange;
				_parameters.Add("FromDate", from);
				_parameters.Add("ToDate", to);
				_parameters.Add("Type", Type);
			}

			public HeatSheetRequest(BackgroundWorker worker, long heatNumber)
			{
				HeatNumber = heatNumber;
				Worker = worker;
				Type = RequestType.ByHeatNumber;
				_parameters.Add("HeatNumber", heatNumber);
				_parameters.Add("Type", Type);
			}

			/// <summary>
			/// FromDate stays DateTime.MinValue. The workers read only ToDate for ByTimestamp.
			/// </summary>
			public HeatSheetRequest(BackgroundWorker worker, DateTime timestamp)
			{
				ToDate = timestamp;
				Worker = worker;
				Type = RequestType.ByTimestamp;
				_parameters.Add("ToDate", ToDate);
				_parameters.Add("Type", Type);
			}

			/// <summary>
			/// Both values are stored, but the model worker looks the sheet up by ToDate alone.
			/// </summary>
			public HeatSheetRequest(BackgroundWorker worker, long heatNumber, DateTime timestamp)
			{
				ToDate = timestamp;
				Worker = worker;
				HeatNumber = heatNumber;
				Type = RequestType.ByHeatNumberAndTime;
				_parameters.Add("ToDate", ToDate);
				_parameters.Add("HeatNumber", heatNumber);
				_parameters.Add("Type", Type);
			}
		}

		/// <summary>
		/// Wraps a List&lt;HeatSheet&gt; and forwards every ICollection member to it, so the
		/// response can be enumerated directly as the heats it holds.
		/// </summary>
		public sealed class HeatSheetResponse : BaseResponse, ICollection<HeatSheet>
		{
			ICollection<HeatSheet> _heatSheets;

			/// <summary>
			/// Returns the live list, so changes made through Add or Remove show in Result.
			/// </summary>
			public override object Result
			{
				get { return _heatSheets; }
			}

			public HeatSheetResponse(HeatSheetRequest request)
				: base(request)
			{
				_heatSheets = new List<HeatSheet>();
			}

			public void Add(HeatSheet item)
			{
				_heatSheets.Add(item);
			}

			public void Clear()
			{
				_heatSheets.Clear();
			}

			public bool Contains(HeatSheet item)
			{
				return _heatSheets.Contains(item);
			}

			public void CopyTo(HeatSheet[] array, int arrayIndex)
			{
				_heatSheets.CopyTo(array, arrayIndex);
			}

			public int Count
			{
				get { return _heatSheets.Count; }
			}

			public bool IsReadOnly
			{
				get { return false; }
			}

			public bool Remove(HeatSheet item)
			{
				return _heatSheets.Remove(item);
			}

			public IEnumerator<HeatSheet> GetEnumerator()
			{
				return _heatSheets.GetEnumerator();
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		/// <summary>
		/// Package is a public field set once by the constructor and also stored in _parameters
		/// under "Package".
		/// </summary>
		public sealed class PackageToSeriesRequest : BaseRequest
		{
			public ITimePackage Package;

			public PackageToSeriesRequest(BackgroundWorker worker, ITimePackage package)
			{
				Package = package;
				Worker = worker;
				_parameters.Add("Package", package);
			}
		}

		public sealed class PackageToSeriesResponse : BaseResponse
		{
			/// <summary>
			/// Casts the base Result, which is null when the response was built with no collection.
			/// </summary>
			public SerieCollection Series
			{
				get { return (SerieCollection)Result; }
			}

			public PackageToSeriesResponse(IRequest request, SerieCollection series = null)
				: base(request, series)
			{
			}
		}

		/// <summary>
		/// The shorter constructors chain to the six-argument one and pass null for the collections
		/// they lack. _parameters always receives all five keys, with null values included.
		/// </summary>
		public sealed class HeatSheetsTableRequest : BaseRequest
		{
			public ICollection<string> Variables;
			public ICollection<string> Externals;
			public ICollection<string> SlagSampleVariables;
			public DateTime From;
			public DateTime To;

			public HeatSheetsTableRequest(BackgroundWorker worker, ICollection<string> variables, DateTime from, DateTime to)
				: this(worker, variables, (ICollection<string>)null, from, to)
			{
			}

			public HeatSheetsTableRequest(BackgroundWorker worker, ICollection<string> variables, ICollection<string> externals, DateTime from, DateTime to)
				: this(worker, variables, externals, null, from, to)
			{
			}

			public HeatSheetsTableRequest(BackgroundWorker worker, ICollection<string> variables, ICollection<string> externals, ICollection<string> slagVars, DateTime from, DateTime to)
			{
				Variables = variables;
				Externals = externals;
				SlagSampleVariables = slagVars;
				From = from;
				To = to;
				Worker = worker;
				_parameters.Add("FromDate", from);
				_parameters.Add("ToDate", to);
				_parameters.Add("Variables", Variables);
				_parameters.Add("Externals", Externals);
				_parameters.Add("SlagSampleVariables", SlagSampleVariables);
			}
		}

		/// <summary>
		/// Carries only a date range. The water leak workers read FromDate and ToDate from it
		/// directly.
		/// </summary>
		public sealed class GenericRequest : BaseRequest
		{
			public DateTime FromDate { get; set; }

			public DateTime ToDate { get; set; }

			public GenericRequest(BackgroundWorker worker, DateTime from, DateTime to)
			{
				FromDate = from;
				ToDate = to;
				Worker = worker;
				_parameters.Add("FromDate", from);
				_parameters.Add("ToDate", to);
			}
		}

		public sealed class GenericResponse : BaseResponse
		{
			public GenericResponse(IRequest request)
				: this(request, null)
			{
			}

			public GenericResponse(IRequest request, object result)
				: base(request, result)
			{
			}

			/// <summary>
			/// This setter-only property hides the base Result and writes the base _result field. A
			/// read through a GenericResponse reference finds this member with no getter, so reads
			/// go through the base type.
			/// </summary>
			public new object Result
			{
				set { _result = value; }
			}
		}

		/// <summary>
		/// ByDateRange is set only by the date-range HeatSheetRequest constructor. The model and
		/// log package workers have no case for it.
		/// </summary>
		public enum RequestType
		{
			ByHeatNumber,
			ByTimestamp,
			ByDateRange,
			ByHeatNumberAndTime
		}

		#endregion Requests and responses
	}
}
