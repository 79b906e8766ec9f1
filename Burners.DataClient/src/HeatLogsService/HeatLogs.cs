/*
 * Calls a remote heat-log service over SOAP. Every method puts its arguments into an object array
 * for the inherited Invoke and casts the first element of the reply. Five operations also have an
 * event-based asynchronous form. Each of these keeps its own lazily created SendOrPostCallback
 * field, starts the request with InvokeAsync, and on completion wraps the raw results, error,
 * cancelled flag and user state in an operation-specific event-args object raised through the
 * matching public event. Synchronous calls never raise those events; they return directly or
 * throw. Replies are mostly byte arrays to deserialize, with strings and bools for status queries.
 */
namespace Burners.DataClient.HeatLogsService {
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
        /// One completion callback per asynchronous operation. Each stays null until its
        /// operation's first Async call and is then reused by later calls on this instance.
        /// </summary>
        private System.Threading.SendOrPostCallback GetHeatLogPackagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecalculateOperationCostsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessExternalLogsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessExternalLogsFromOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllAsyncProcStatusOperationCompleted;
        
        public HeatLogs() {
            // The endpoint is read from application settings at construction; assigning Url later
            // redirects only this instance.
            this.Url = global::Burners.DataClient.Properties.Settings.Default.Burners_DataClient_HeatLogsService_HeatLogs;
        }
        
        /// <summary>
        /// Each of these events fires once per finished call of the matching Async method,
        /// including failed and cancelled calls; if no handler is attached, the result is dropped.
        /// </summary>
        public event GetHeatLogPackagesCompletedEventHandler GetHeatLogPackagesCompleted;
        
        public event RecalculateOperationCostsCompletedEventHandler RecalculateOperationCostsCompleted;
        
        public event ProcessExternalLogsCompletedEventHandler ProcessExternalLogsCompleted;
        
        public event ProcessExternalLogsFromCompletedEventHandler ProcessExternalLogsFromCompleted;
        
        public event GetAllAsyncProcStatusCompletedEventHandler GetAllAsyncProcStatusCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetLastHeatLogPackage", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetLastHeatLogPackage() {
            // No arguments are sent, so an empty array is passed. The server chooses which package
            // is last, and a null reply passes through the cast.
            object[] results = this.Invoke("GetLastHeatLogPackage", new object[0]);
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetHeatLogPackage", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetHeatLogPackage(System.DateTime utcTimestamp) {
            // Selects one package by timestamp. XmlSerializer writes the DateTime according to its
            // Kind, so a Utc value carries a Z suffix and an Unspecified value carries no zone.
            object[] results = this.Invoke("GetHeatLogPackage", new object[] {
                        utcTimestamp});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetHeatLogPackages", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(DataType="base64Binary")]
        public byte[][] GetHeatLogPackages(System.DateTime utcFrom, System.DateTime utcTo) {
            // The reply is an array element whose items are each base64 text, giving one byte
            // array per package; the cast keeps that shape and passes a null array through. A wide
            // range can return many packages in one blocking call, which GetHeatLogPackagesAsync
            // avoids.
            object[] results = this.Invoke("GetHeatLogPackages", new object[] {
                        utcFrom,
                        utcTo});
            return ((byte[][])(results[0]));
        }
        
        public void GetHeatLogPackagesAsync(System.DateTime utcFrom, System.DateTime utcTo, object userState) {
            // Creates the shared callback on the first asynchronous call only; later calls reuse
            // it and are told apart by their userState.
            if ((this.GetHeatLogPackagesOperationCompleted == null)) {
                this.GetHeatLogPackagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHeatLogPackagesOperationCompleted);
            }
            // Returns at once. The range is sent in the same order as in the synchronous form, and
            // the reply is delivered later through OnGetHeatLogPackagesOperationCompleted.
            this.InvokeAsync("GetHeatLogPackages", new object[] {
                        utcFrom,
                        utcTo}, this.GetHeatLogPackagesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the completion record into GetHeatLogPackagesCompletedEventArgs. The packages stay
        /// in the raw results array until a handler reads them, and any error or cancellation
        /// travels with the args instead of being thrown here.
        /// </summary>
        private void OnGetHeatLogPackagesOperationCompleted(object arg) {
            if ((this.GetHeatLogPackagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHeatLogPackagesCompleted(this, new GetHeatLogPackagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetHeatLogTableByTimestamp", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetHeatLogTableByTimestamp(System.DateTime utcTimestamp) {
            // Looks up the heat table by a single timestamp, whose Kind decides whether a zone is
            // written to the request.
            object[] results = this.Invoke("GetHeatLogTableByTimestamp", new object[] {
                        utcTimestamp});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetHeatLogTableByHeatNumber", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetHeatLogTableByHeatNumber(long heatNumber) {
            // The heat number is sent as xsd:long; no time is given, so the server alone decides
            // which record matches.
            object[] results = this.Invoke("GetHeatLogTableByHeatNumber", new object[] {
                        heatNumber});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetHeatLogTableByTimeSpanPartialInclusive", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetHeatLogTableByTimeSpanPartialInclusive(string fieldNames, System.DateTime utcFrom, System.DateTime utcTo, bool partialInclusive) {
            // The flag is sent as an ordinary element after the range, and the server decides how
            // it affects which heats are included. The four entries must stay in declared order
            // because each is matched to its parameter by position.
            object[] results = this.Invoke("GetHeatLogTableByTimeSpanPartialInclusive", new object[] {
                        fieldNames,
                        utcFrom,
                        utcTo,
                        partialInclusive});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetHeatLogTableByTimeSpanExtended", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetHeatLogTableByTimeSpanExtended(string heatColumns, string externalColumns, System.DateTime utcFrom, System.DateTime utcTo, bool partialInclusive) {
            // Two column lists travel as separate strings ahead of the range, heat columns first;
            // swapping them would send the external columns under the heat element.
            object[] results = this.Invoke("GetHeatLogTableByTimeSpanExtended", new object[] {
                        heatColumns,
                        externalColumns,
                        utcFrom,
                        utcTo,
                        partialInclusive});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetHeatLogTableByTimeStampVer2", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetHeatLogTableByTimeStampVer2(string columns, System.DateTime utcFrom, System.DateTime utcTo, bool partialInclusive) {
            // Takes the same arguments as GetHeatLogTableByTimeSpanPartialInclusive: one column
            // string, the range and the flag. Only the operation name differs, and the string
            // passed to Invoke must match this method's name, suffix included.
            object[] results = this.Invoke("GetHeatLogTableByTimeStampVer2", new object[] {
                        columns,
                        utcFrom,
                        utcTo,
                        partialInclusive});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetNextHeat", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetNextHeat(System.DateTime utcTimestamp) {
            // Takes one timestamp and returns one serialized heat; the server decides what comes
            // back when no later heat exists.
            object[] results = this.Invoke("GetNextHeat", new object[] {
                        utcTimestamp});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetPreviousHeat", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetPreviousHeat(System.DateTime utcTimestamp) {
            // Mirrors GetNextHeat with the same single timestamp argument.
            object[] results = this.Invoke("GetPreviousHeat", new object[] {
                        utcTimestamp});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetExternalLogsVariables", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetExternalLogsVariables() {
            // The variable names come back as a string array; the cast passes null through, so
            // callers should allow for it.
            object[] results = this.Invoke("GetExternalLogsVariables", new object[0]);
            return ((string[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetExternalLogsLastTime", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetExternalLogsLastTime() {
            // The time comes back as a string, not a DateTime, so callers must parse it
            // themselves; this code fixes no format.
            object[] results = this.Invoke("GetExternalLogsLastTime", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetExternalLogsProcLog", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetExternalLogsProcLog() {
            // Returns the processing log as one string, and a null reply passes through unchanged.
            object[] results = this.Invoke("GetExternalLogsProcLog", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/IsExternalLogsProcessing", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExternalLogsProcessing() {
            // The bool reflects the server only at the moment of the call, so it may already be
            // out of date when the caller acts on it.
            object[] results = this.Invoke("IsExternalLogsProcessing", new object[0]);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetTrendingProcessorState", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetTrendingProcessorState() {
            // No arguments are sent; the state comes back as bytes for the caller to deserialize.
            object[] results = this.Invoke("GetTrendingProcessorState", new object[0]);
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/RecalculateOperationCosts", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RecalculateOperationCosts(System.DateTime utcFrom, System.DateTime utcTo) {
            // Blocks until the server replies for the whole range and then returns its string
            // reply; RecalculateOperationCostsAsync is the non-blocking form.
            object[] results = this.Invoke("RecalculateOperationCosts", new object[] {
                        utcFrom,
                        utcTo});
            return ((string)(results[0]));
        }
        
        public void RecalculateOperationCostsAsync(System.DateTime utcFrom, System.DateTime utcTo, object userState) {
            // Creates the shared callback on first use so that later calls reuse the same
            // delegate.
            if ((this.RecalculateOperationCostsOperationCompleted == null)) {
                this.RecalculateOperationCostsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecalculateOperationCostsOperationCompleted);
            }
            // The range is sent in the same from-then-to order as the synchronous form, and the
            // call returns before the server replies.
            this.InvokeAsync("RecalculateOperationCosts", new object[] {
                        utcFrom,
                        utcTo}, this.RecalculateOperationCostsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the string reply, error, cancelled flag and state in
        /// RecalculateOperationCostsCompletedEventArgs and raises the event only if a handler is
        /// attached.
        /// </summary>
        private void OnRecalculateOperationCostsOperationCompleted(object arg) {
            if ((this.RecalculateOperationCostsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecalculateOperationCostsCompleted(this, new RecalculateOperationCostsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/ProcessExternalLogs", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProcessExternalLogs() {
            // Sends no arguments and blocks until the server's string reply arrives; callers that
            // must not wait can use ProcessExternalLogsAsync.
            object[] results = this.Invoke("ProcessExternalLogs", new object[0]);
            return ((string)(results[0]));
        }
        
        public void ProcessExternalLogsAsync(object userState) {
            if ((this.ProcessExternalLogsOperationCompleted == null)) {
                this.ProcessExternalLogsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessExternalLogsOperationCompleted);
            }
            // The operation has no arguments, so an empty array is passed along with the shared
            // callback and the caller's state.
            this.InvokeAsync("ProcessExternalLogs", new object[0], this.ProcessExternalLogsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ProcessExternalLogsCompleted with the raw reply and any error or cancellation;
        /// with no subscriber, the completion is discarded.
        /// </summary>
        private void OnProcessExternalLogsOperationCompleted(object arg) {
            if ((this.ProcessExternalLogsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProcessExternalLogsCompleted(this, new ProcessExternalLogsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/ProcessExternalLogsFrom", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProcessExternalLogsFrom(System.DateTime utcFrom) {
            // Only a start time is sent, so nothing in the request bounds the end of the processed
            // span.
            object[] results = this.Invoke("ProcessExternalLogsFrom", new object[] {
                        utcFrom});
            return ((string)(results[0]));
        }
        
        public void ProcessExternalLogsFromAsync(System.DateTime utcFrom, object userState) {
            if ((this.ProcessExternalLogsFromOperationCompleted == null)) {
                this.ProcessExternalLogsFromOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessExternalLogsFromOperationCompleted);
            }
            // Sends the single start time and returns immediately; the reply comes later through
            // OnProcessExternalLogsFromOperationCompleted.
            this.InvokeAsync("ProcessExternalLogsFrom", new object[] {
                        utcFrom}, this.ProcessExternalLogsFromOperationCompleted, userState);
        }
        
        /// <summary>
        /// Copies the completion record into ProcessExternalLogsFromCompletedEventArgs for any
        /// attached handler.
        /// </summary>
        private void OnProcessExternalLogsFromOperationCompleted(object arg) {
            if ((this.ProcessExternalLogsFromCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProcessExternalLogsFromCompleted(this, new ProcessExternalLogsFromCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetAllAsyncProcStatus", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetAllAsyncProcStatus(System.DateTime utcTimestamp) {
            // Sends one timestamp and returns the status of the asynchronous processes as bytes
            // for the caller to deserialize.
            object[] results = this.Invoke("GetAllAsyncProcStatus", new object[] {
                        utcTimestamp});
            return ((byte[])(results[0]));
        }
        
        public void GetAllAsyncProcStatusAsync(System.DateTime utcTimestamp) {
            if ((this.GetAllAsyncProcStatusOperationCompleted == null)) {
                this.GetAllAsyncProcStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllAsyncProcStatusOperationCompleted);
            }
            // Unlike the other Async methods, this one takes no userState and passes null, so
            // handlers receive null in UserState and cannot tell overlapping calls apart by it.
            this.InvokeAsync("GetAllAsyncProcStatus", new object[] {
                        utcTimestamp}, this.GetAllAsyncProcStatusOperationCompleted, null);
        }
        
        /// <summary>
        /// Raises GetAllAsyncProcStatusCompleted with the raw results, error and cancelled flag if
        /// a handler is attached.
        /// </summary>
        private void OnGetAllAsyncProcStatusOperationCompleted(object arg) {
            if ((this.GetAllAsyncProcStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllAsyncProcStatusCompleted(this, new GetAllAsyncProcStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/CancelAsyncProcessByName", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CancelAsyncProcessByName(string name) {
            // Returns nothing, so success is known only because no exception was thrown; the name
            // must match whatever name the server uses for the process.
            object[] results = this.Invoke("CancelAsyncProcessByName", new object[] {
                        name});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetWaterLeakHeats", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetWaterLeakHeats(System.DateTime utcFrom, System.DateTime utcTo) {
            // The range is sent from then to, and the matching heats come back as one serialized
            // byte array.
            object[] results = this.Invoke("GetWaterLeakHeats", new object[] {
                        utcFrom,
                        utcTo});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/IsWaterLeakActive", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsWaterLeakActive(System.DateTime utcTimestamp) {
            // The bool is unboxed from the reply and, like IsExternalLogsProcessing, reflects the
            // server only at the moment of the call.
            object[] results = this.Invoke("IsWaterLeakActive", new object[] {
                        utcTimestamp});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetHeatWLEventsTable", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetHeatWLEventsTable(string columns, System.DateTime utcFrom, System.DateTime utcTo) {
            // Column list first, then the range; the three entries must stay in declared order to
            // match their parameters.
            object[] results = this.Invoke("GetHeatWLEventsTable", new object[] {
                        columns,
                        utcFrom,
                        utcTo});
            return ((byte[])(results[0]));
        }
    }
}
