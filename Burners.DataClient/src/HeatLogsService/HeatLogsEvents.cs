/*
 * Event argument classes and handler delegates carry the results of asynchronous web service calls
 * to the code that handles their completion. Each class keeps the raw result array it is built
 * with and passes the error, cancelled flag and user state to AsyncCompletedEventArgs. Its Result
 * property first calls RaiseExceptionIfNecessary, which throws if the call ended with an error or
 * was cancelled. Only then does it cast element 0 to the return type of its call. The constructors
 * are internal, so only code in this assembly creates these objects.
 */
namespace Burners.DataClient.HeatLogsService {
    using System.ComponentModel;
    
    
    public delegate void GetHeatLogPackagesCompletedEventHandler(object sender, GetHeatLogPackagesCompletedEventArgs e);
    
    public partial class GetHeatLogPackagesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the call's results as they came back; only element 0 is ever read.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The array is stored as given, without a length check, so a null or empty array only
        /// fails later, when Result is read.
        /// </summary>
        internal GetHeatLogPackagesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[][] Result {
            get {
                // Reading Result after a failed or cancelled call throws here instead of returning
                // a value, so handlers should check Error or Cancelled first if they must not
                // throw.
                this.RaiseExceptionIfNecessary();
                // The cast throws InvalidCastException if element 0 is not a byte[][]; a null
                // element gives a null Result.
                return ((byte[][])(this.results[0]));
            }
        }
    }
    
    public delegate void RecalculateOperationCostsCompletedEventHandler(object sender, RecalculateOperationCostsCompletedEventArgs e);
    
    public partial class RecalculateOperationCostsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RecalculateOperationCostsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public delegate void ProcessExternalLogsCompletedEventHandler(object sender, ProcessExternalLogsCompletedEventArgs e);
    
    public partial class ProcessExternalLogsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ProcessExternalLogsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public delegate void ProcessExternalLogsFromCompletedEventHandler(object sender, ProcessExternalLogsFromCompletedEventArgs e);
    
    public partial class ProcessExternalLogsFromCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ProcessExternalLogsFromCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public delegate void GetAllAsyncProcStatusCompletedEventHandler(object sender, GetAllAsyncProcStatusCompletedEventArgs e);
    
    public partial class GetAllAsyncProcStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAllAsyncProcStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The result is a single byte array, unlike GetHeatLogPackages, which gives an array of
        /// byte arrays.
        /// </summary>
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
}
