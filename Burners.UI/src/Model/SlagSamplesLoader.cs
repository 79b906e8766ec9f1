/*
 * Reads the slag samples table of each heat on a background worker and reports the outcome through
 * two events. RequestSlagSamplesTable builds a worker wired to the work and completion handlers,
 * wraps it with a copy of the heats in a SlagSamplesRequest and hands it to DoRequest. The work
 * handler fills a dictionary heat by heat, and the completion handler turns an error, a cancel or
 * a missing result into a MessageEvent and a result into SlagSamplesLoaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Burners.DataClient;
using Burners.Diagnostics;
using Kernel.Message;
using Burners.UI.Properties;

namespace Burners.UI.Model
{
	/// <summary>
	/// Loads the slag samples table of each heat of a list, on a background worker. The result
	/// is a Dictionary&lt;HeatSheet, Table&gt; (null table for a heat whose samples could not be read).
	/// </summary>
	public class SlagSamplesLoader : ILoader
	{
		#region Events

		public event ResponseLoadedHandler SlagSamplesLoaded;
		public event MessageEventHandler MessageEvent;

		#endregion Events

		#region Methods

		/// <summary>
		/// Cancellation is enabled so that the CancellationPending check between heats can stop the
		/// work; each request gets its own worker.
		/// </summary>
		BackgroundWorker CreateSlagSamplesWorker()
		{
			BackgroundWorker worker = new BackgroundWorker();
			worker.WorkerSupportsCancellation = true;
			worker.WorkerReportsProgress = false;
			worker.DoWork += WorkerSlagSamples_DoWork;
			worker.RunWorkerCompleted += WorkerSlagSamples_Completed;

			return worker;
		}

		/// <summary>
		/// Returns null when DoRequest reports false, so callers must check before keeping or
		/// cancelling the request.
		/// </summary>
		public IRequest RequestSlagSamplesTable(ICollection<HeatSheet> heatSheets)
		{
			var request = new SlagSamplesRequest(CreateSlagSamplesWorker(), heatSheets);
			if (request.DoRequest())
			{
				return request;
			}
			else
			{
				return null;
			}
		}

		void WorkerSlagSamples_DoWork(object sender, DoWorkEventArgs e)
		{
			var request = e.Argument as SlagSamplesRequest;
			// With any other argument no result is set, and the completion handler raises a Fail
			// message.
			if (request == null) return;

			// When not connected, the exception thrown below reaches the completion handler as
			// e.Error.
			if (WebClient.Instance.Connected)
			{
				var tables = new Dictionary<HeatSheet, Table>();
				foreach (HeatSheet heat in request.HeatSheets)
				{
					// Checked before each heat, so a cancel stops at the next heat and the tables
					// already read are dropped.
					if (request.Worker.CancellationPending)
					{
						e.Cancel = true;
						return;
					}

					Table table = null;
					try
					{
						table = WebClient.Instance.GetSlagSampleTable(heat.HeatSheetHeader.HeatNumber, heat.HeatSheetHeader.UtcStartTime);
					}
					catch (Exception ex)
					{
						Logger.Instance.Publish(Priority.Warning, DateTime.UtcNow, "UI.SlagSamplesLoader", Messages.ErrorGetHeatSlagSamples, ex);
					}
					// A heat whose read failed is stored with a null table; a heat listed twice
					// keeps its last table.
					tables[heat] = table;
				}
				e.Result = new BaseResponse<Dictionary<HeatSheet, Table>, SlagSamplesRequest>(request, tables);
			}
			else throw new DataClientException(Messages.WebServerNotAvailable);
		}

		void WorkerSlagSamples_Completed(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// Error and Cancelled are tested first because reading e.Result throws when either
				// is set.
				if (e.Error != null)
				{
					RiseEvent(null, MessageType.Error, e.Error.Message, e.Error);
				}
				else if (e.Cancelled)
				{
					RiseEvent(null, MessageType.Cancelled, null, null);
				}
				else if (e.Result != null)
				{
					if (SlagSamplesLoaded != null) SlagSamplesLoaded(this, new LoaderResponseEvenArg(e.Result as IResponse));
				}
				else
				{
					RiseEvent(null, MessageType.Fail, Messages.ErrorGetHeatSlagSamples, null);
				}
			}
			catch (Exception ex)
			{
				// An exception from a subscriber is logged here and does not leave the handler.
				Logger.Instance.Publish(Priority.Warning, DateTime.UtcNow, "UI.SlagSamplesLoader", ex, false, true);
			}
		}

		void RiseEvent(IRequest request, MessageType type, string message, object tag)
		{
			if (MessageEvent != null) MessageEvent(this, new MessageEventArg(request, type, message, tag));
		}

		#endregion Methods

		#region Requests

		public sealed class SlagSamplesRequest : BaseRequest
		{
			public ICollection<HeatSheet> HeatSheets { get; private set; }

			public SlagSamplesRequest(BackgroundWorker worker, ICollection<HeatSheet> heatSheets)
			{
				// Copied, so later changes to the caller's collection do not reach the worker.
				HeatSheets = new List<HeatSheet>(heatSheets);
				Worker = worker;
				_parameters.Add("HeatSheets", HeatSheets);
			}
		}

		#endregion Requests
	}
}
