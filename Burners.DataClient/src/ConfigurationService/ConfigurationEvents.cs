/*
 * Carries the outcome of an asynchronous GetModel call to event handlers and keeps the raw reply
 * until Result is read.
 */
namespace Burners.DataClient.ConfigurationService {
    using System.ComponentModel;
    
    
    public delegate void GetModelCompletedEventHandler(object sender, GetModelCompletedEventArgs e);
    
    public partial class GetModelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetModelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                // If the call failed, this throws the stored error wrapped in
                // TargetInvocationException; if it was cancelled, it throws
                // InvalidOperationException. Either happens before the bytes are read.
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
}
