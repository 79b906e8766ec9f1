namespace Burners.Diagnostics.DiagnosticsService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DiagnosticsSoap", Namespace="http://www.synolio.com/Burners")]
    public class Diagnostics : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback AddLogsOperationCompleted;
        
        private System.Threading.SendOrPostCallback PingOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public Diagnostics() {
            this.Url = global::Burners.Diagnostics.Properties.Settings.Default.Burners_Diagnostics_DiagnosticsService_Diagnostics;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event AddLogsCompletedEventHandler AddLogsCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/AddLogs", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddLogs([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer) {
            object[] results = this.Invoke("AddLogs", new object[] {
                        buffer});
        }
        
        public void AddLogsAsync(byte[] buffer) {
            this.AddLogsAsync(buffer, null);
        }
        
        public void AddLogsAsync(byte[] buffer, object userState) {
            if ((this.AddLogsOperationCompleted == null)) {
                this.AddLogsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddLogsOperationCompleted);
            }
            this.InvokeAsync("AddLogs", new object[] {
                        buffer}, this.AddLogsOperationCompleted, userState);
        }
        
        private void OnAddLogsOperationCompleted(object arg) {
            if ((this.AddLogsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddLogsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetLogBefore", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetLogBefore(System.DateTime timestamp, short count) {
            object[] results = this.Invoke("GetLogBefore", new object[] {
                        timestamp,
                        count});
            return ((string[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/Ping", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Ping([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] echoData) {
            object[] results = this.Invoke("Ping", new object[] {
                        echoData});
            return ((byte[])(results[0]));
        }
        
        public void PingAsync(byte[] echoData) {
            this.PingAsync(echoData, null);
        }
        
        public void PingAsync(byte[] echoData, object userState) {
            if ((this.PingOperationCompleted == null)) {
                this.PingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPingOperationCompleted);
            }
            this.InvokeAsync("Ping", new object[] {
                        echoData}, this.PingOperationCompleted, userState);
        }
        
        private void OnPingOperationCompleted(object arg) {
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
