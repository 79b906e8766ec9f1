/*
 * Bundles a work item's argument with its success and error callbacks. It captures the
 * constructing thread's SynchronizationContext so each callback is posted back to that thread
 * rather than run on the worker.
 */
using System.Threading;

namespace Burners.UI.Model
{
    /// <summary>
    /// Read-only work item request argument. This class can be embedded in a worker composite argument.
    /// </summary>
    public class WorkItemArg
    {
        public object Argument { get; private set; }
        public CallbackEventHandler SucceedCallback { get; private set; }
        public CallbackEventHandler ErrorCallback { get; private set; }
        public SynchronizationContext Context { get; private set; }

        public WorkItemArg(object arg, CallbackEventHandler succeed, CallbackEventHandler error)
        {
            Argument = arg;
            SucceedCallback = succeed;
            ErrorCallback = error;
            // Construct this on a thread that has a context, such as a WinForms UI thread;
            // otherwise Context is null and the Post calls below have nothing to post to.
            Context = SynchronizationContext.Current;
        }

        public void CallSucceedCallback(object sender, CallbackEventArgs e)
        {
            if (SucceedCallback != null)
            {
                // Post queues the handler and returns at once, so the caller continues before the
                // handler runs.
                Context.Post( (state) => SucceedCallback(sender, e), this);
            }
        }

        public void CallErrorCallback(object sender, CallbackEventArgs e)
        {
            if (ErrorCallback != null)
            {
                Context.Post( (state) => ErrorCallback(sender, e), this);
            }
        }
    }
}
