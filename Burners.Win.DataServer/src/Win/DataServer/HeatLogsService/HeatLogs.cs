/*
 * Sends heat-log data to the server in several shapes: a new log keyed by its start time, a raw
 * buffer, and a fully described log. It also sends later updates that pass a start time with a
 * heat number, a resume buffer or a request to process external logs. Every call blocks until the
 * server replies, except ProcessHeatExternalLogsAsync, which starts the processing and returns at
 * once. That async call uses a completion callback that is created once and kept in a field.
 */
namespace Burners.Win.DataServer.HeatLogsService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    /// <summary>
    /// SOAP client of the server's HeatLogs.asmx (web-reference proxy): heat-log packages (serialized
    /// Composites) and heat tables (serialized Tables) kept by 001's heat-logs repository.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="HeatLogsSoap", Namespace="http://www.synolio.com/Burners")]
    public class HeatLogs : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Created on the first async call and reused afterwards, so repeated calls do not allocate
        /// a new delegate each time.
        /// </summary>
        private System.Threading.SendOrPostCallback ProcessHeatExternalLogsOperationCompleted;
        
        /// <summary>
        /// As in the other clients, the endpoint address is taken from the application settings at
        /// construction.
        /// </summary>
        public HeatLogs() {
            this.Url = global::Burners.Win.DataServer.Properties.Settings.Default.Burners_Win_DataServer_HeatLogsService_HeatLogs;
        }
        
        /// <summary>
        /// The DateTime is written as an xsd:dateTime, and its Kind decides the zone part: a Utc
        /// value gets a trailing Z and an Unspecified one gets none, so only a value of Kind Utc
        /// carries its zone to the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/AddNewHeatLog", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddNewHeatLog(System.DateTime utcStartTime) {
            object[] results = this.Invoke("AddNewHeatLog", new object[] {
                        utcStartTime});
        }
        
        /// <summary>
        /// The buffer is sent unchanged. zipped is only a separate flag, so it has to state whether
        /// the caller compressed the bytes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/AddHeatLogBuffer", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddHeatLogBuffer(bool zipped, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer) {
            object[] results = this.Invoke("AddHeatLogBuffer", new object[] {
                        zipped,
                        buffer});
        }
        
        /// <summary>
        /// Six values go in one request. Invoke serializes them by position, so the object array
        /// must keep the parameter order below. The units differ: durationSecs is in seconds, while
        /// incrementMillisecs is in milliseconds.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/AddHeatLog", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddHeatLog(System.DateTime utcStartTime, double durationSecs, double incrementMillisecs, string xmlDefinition, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] rawData, bool zipped) {
            object[] results = this.Invoke("AddHeatLog", new object[] {
                        utcStartTime,
                        durationSecs,
                        incrementMillisecs,
                        xmlDefinition,
                        rawData,
                        zipped});
        }
        
        /// <summary>
        /// Sends the start time beside the heat number, which is written as an xsd:long.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/SetHeatNumber", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetHeatNumber(System.DateTime utcStartTime, long heatNumber) {
            object[] results = this.Invoke("SetHeatNumber", new object[] {
                        utcStartTime,
                        heatNumber});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/SetHeatResume", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetHeatResume(System.DateTime utcStartTime, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer) {
            object[] results = this.Invoke("SetHeatResume", new object[] {
                        utcStartTime,
                        buffer});
        }
        
        /// <summary>
        /// This is the synchronous form, which waits for the server's response before returning.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/ProcessHeatExternalLogs", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ProcessHeatExternalLogs(System.DateTime utcStartTime) {
            object[] results = this.Invoke("ProcessHeatExternalLogs", new object[] {
                        utcStartTime});
        }
        
        /// <summary>
        /// Returns as soon as the request is started. Completion runs through the callback above,
        /// on the context captured for the call, and no result or error is passed back to this
        /// caller.
        /// </summary>
        public void ProcessHeatExternalLogsAsync(System.DateTime utcStartTime) {
            if ((this.ProcessHeatExternalLogsOperationCompleted == null)) {
                this.ProcessHeatExternalLogsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessHeatExternalLogsOperationCompleted);
            }
            this.InvokeAsync("ProcessHeatExternalLogs", new object[] {
                        utcStartTime}, this.ProcessHeatExternalLogsOperationCompleted, null);
        }
        
        private void OnProcessHeatExternalLogsOperationCompleted(object arg) {
            // Nothing waits for this result: the call is only started.
        }
    }
}
