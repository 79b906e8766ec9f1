using System;
using System.Collections.Generic;
using Kernel.Message;
using Burners.Data;
using Burners.Model;
using Burners.LogPackage;

namespace Burners.UI.Model
{
    /// <summary>
    /// Base for requests run on a BackgroundWorker. The request passes itself as the worker
    /// argument, so the worker and its completion handler can recover it.
    /// </summary>
    public abstract class BaseRequest : IRequest
    {
        protected System.Collections.Generic.Dictionary<string, object> _parameters = new Dictionary<string, object>();

        public BaseRequest()
        {
            // Each instance gets a fresh GUID string, so two requests with equal parameters still
            // have distinct ids.
            Id = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Gets or sets the background worker attached to the request.
        /// </summary>
        public System.ComponentModel.BackgroundWorker Worker { get; set; }

        /// <summary>
        /// Gets the request identifier.
        /// </summary>
        public String Id { get; private set; }

        /// <summary>
        /// Gets whether the background worker is busy.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                // Worker must be assigned before this is read, or it throws
                // NullReferenceException.
                return Worker.IsBusy;
            }
        }

        /// <summary>
        /// The moment at which the request was made.
        /// </summary>
        public DateTime Timestamp { get; private set; }

        /// <summary>
        /// Gets the parameters dictionary where custom parameters can be passed
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> Parameters { get { return this._parameters; } }

        /// <summary>
        /// Cancels the asynchronous operation.
        /// </summary>
        public void Cancel()
        {
            Worker.CancelAsync();
        }

        /// <summary>
        /// Ask the background worker to handle the request.
        /// </summary>
        public bool DoRequest()
        {
            // The stopwatch limits how long we wait for a previous run to stop.
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

            // Send signal to bw if it is busy
            while (Worker.IsBusy)
            { // The Worker is busy.
                // CancelAsync only sets a flag, and the running work must notice it. Calling it on
                // every pass is harmless and keeps asking until the worker is idle.
                Worker.CancelAsync();
                System.Threading.Thread.Sleep(100);
                // The worker clears IsBusy in its completion, which is posted to the calling
                // thread's message loop; on the UI thread that loop must run for it to arrive.
                System.Windows.Forms.Application.DoEvents();

                // If the worker is still busy after about 5 seconds (50 polls of 100 ms), it gives
                // up without starting, so the caller sees false.
                if (sw.ElapsedMilliseconds > 5000)
                {
                    return false;
                }
            }

            // Timestamp is set only when the run actually starts, in local time, so a refused
            // request keeps its previous value.
            Timestamp = DateTime.Now;
            Worker.RunWorkerAsync(this);
            return true;
        }

        /// <summary>
        /// Gets the request generated a response.
        /// </summary>
        public static IRequest GetRequest(System.ComponentModel.RunWorkerCompletedEventArgs arg)
        {
            IRequest req = null;

            // Returns null when the work produced no result or a result that is not an IResponse,
            // for example after a cancel or an error.
            if (arg.Error == null && !arg.Cancelled && arg.Result != null)
            {
                var response = arg.Result as IResponse;

                if (response != null)
                {
                    req = response.Request;
                }
            }

            return req;
        }
    }
}
