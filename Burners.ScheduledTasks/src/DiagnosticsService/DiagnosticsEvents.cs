/*
 * Handler types and event arguments for completed asynchronous calls to the diagnostics web
 * service. AddLogs, AddLog and CleanUp completions carry only the error, cancellation flag and
 * user state. GetLogBefore and Ping completions also keep the service's raw result array and
 * expose its first element as a typed Result.
 */
namespace Burners.ScheduledTasks.DiagnosticsService {
    using System.ComponentModel;
    
    
    public delegate void AddLogsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void AddLogCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetLogBeforeCompletedEventHandler(object sender, GetLogBeforeCompletedEventArgs e);
    
    public delegate void PingCompletedEventHandler(object sender, PingCompletedEventArgs e);
    
    public delegate void CleanUpCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public partial class GetLogBeforeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Internal, so only code in this assembly can build these arguments from an invocation's
        /// results.
        /// </summary>
        internal GetLogBeforeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string[] Result {
            get {
                // Throws if the call failed or was cancelled, so reading Result after a failure
                // raises an exception instead of returning a value.
                this.RaiseExceptionIfNecessary();
                // The first result slot holds the returned array of log strings.
                return ((string[])(this.results[0]));
            }
        }
    }
    
    public partial class PingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The first result slot holds the echoed bytes.
                return ((byte[])(this.results[0]));
            }
        }
    }
}
