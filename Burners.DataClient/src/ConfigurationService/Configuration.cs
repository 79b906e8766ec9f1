/*
 * Makes blocking SOAP calls to a remote service that reads and stores configuration items. Each
 * public method puts its arguments in declared order into an object array, passes them to the
 * inherited Invoke with the operation's name, and casts the first element of the reply to its
 * return type. The SOAP attributes fix the action URI, the wrapper element and literal encoding,
 * so the method name, the string passed to Invoke and the parameter order must all agree. Byte
 * arrays travel as base64 text. Only GetModel also has an event-based asynchronous form, which
 * keeps one completion callback per instance and raises GetModelCompleted when the reply arrives.
 */
namespace Burners.DataClient.ConfigurationService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    /// <summary>
    /// SOAP client of the server's Configuration.asmx (web-reference proxy): register maps, models, mementos,
    /// vars configs, analysis profiles and the LogProcessor configuration, mostly as serialized Composites.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ConfigurationSoap", Namespace="http://www.synolio.com/Burners")]
    public class Configuration : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion callback shared by every GetModelAsync call on this instance; it stays null
        /// until the first such call creates it.
        /// </summary>
        private System.Threading.SendOrPostCallback GetModelOperationCompleted;
        
        public Configuration() {
            // The endpoint is read from application settings when the client is constructed.
            // Assigning Url afterwards redirects only this instance, and each call goes to
            // whatever Url holds at the moment it is made.
            this.Url = global::Burners.DataClient.Properties.Settings.Default.Burners_DataClient_localhost_Configuration;
        }
        
        /// <summary>
        /// Raised once for each finished GetModelAsync call, including calls that failed or were
        /// cancelled; if no handler is attached when the reply arrives, the result is dropped.
        /// </summary>
        public event GetModelCompletedEventHandler GetModelCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/Ping", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Ping([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] echoData) {
            // The buffer is sent as base64 text, which grows by a third: every 3 bytes become 4
            // characters, so 30,000 bytes take 40,000 characters. A SOAP fault from the server
            // surfaces here as an exception, not as a return value.
            object[] results = this.Invoke("Ping", new object[] {
                        echoData});
            // The cast lets a null reply through, so callers must handle null.
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetSpecificXMLMap", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSpecificXMLMap(string postfix) {
            // The map comes back as a string, not as bytes, so any markup in it is escaped inside
            // the envelope rather than base64 encoded.
            object[] results = this.Invoke("GetSpecificXMLMap", new object[] {
                        postfix});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetDefaultVarsConfig", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDefaultVarsConfig(string postfix) {
            object[] results = this.Invoke("GetDefaultVarsConfig", new object[] {
                        postfix});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetMomentoNames", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetMomentoNames(string source) {
            // Returns the names as a string array; because the cast passes null through, callers
            // should allow for both a null array and an empty one.
            object[] results = this.Invoke("GetMomentoNames", new object[] {
                        source});
            return ((string[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetMomento", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetMomento(string source, string name) {
            // Source and name are sent in this order as child elements of the wrapper. Swapping
            // the two array entries would send each value under the other parameter's element.
            object[] results = this.Invoke("GetMomento", new object[] {
                        source,
                        name});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/SaveMomento", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveMomento(string source, string name, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer) {
            // The operation returns no value, so the results array is never read. The call still
            // blocks until the server answers, and a fault thrown as an exception is the only sign
            // that the save failed.
            object[] results = this.Invoke("SaveMomento", new object[] {
                        source,
                        name,
                        buffer});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/DeleteMemento", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMemento(string source, string name) {
            // The reply is unboxed from results[0], which must hold a bool; what false means is
            // decided by the server.
            object[] results = this.Invoke("DeleteMemento", new object[] {
                        source,
                        name});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetModel", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetModel(string name) {
            // The blocking form holds the calling thread for the whole round trip, while
            // GetModelAsync below returns at once.
            object[] results = this.Invoke("GetModel", new object[] {
                        name});
            return ((byte[])(results[0]));
        }
        
        public void GetModelAsync(string name, object userState) {
            // The callback is created on first use and kept in the field, so repeated asynchronous
            // calls share one delegate.
            if ((this.GetModelOperationCompleted == null)) {
                this.GetModelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetModelOperationCompleted);
            }
            // InvokeAsync starts the request and returns immediately. When the reply arrives the
            // stored callback runs, and userState is handed back unchanged in the event arguments
            // so a caller can tell several outstanding requests apart.
            this.InvokeAsync("GetModel", new object[] {
                        name}, this.GetModelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the completion record into GetModelCompletedEventArgs by copying the raw results,
        /// any error, the cancelled flag and the caller's state. The byte array is not extracted
        /// until a handler reads Result.
        /// </summary>
        private void OnGetModelOperationCompleted(object arg) {
            // Checks for subscribers first, so a completion with no handler attached is discarded
            // instead of being invoked on a null delegate.
            if ((this.GetModelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetModelCompleted(this, new GetModelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/SaveModel", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveModel(string name, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer) {
            // Unlike SaveMomento, this save returns a bool, so the server can report an outcome as
            // false without raising a fault.
            object[] results = this.Invoke("SaveModel", new object[] {
                        name,
                        buffer});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/ResetModel", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ResetModel(string name) {
            // Only the name is sent; the server does all of the reset, and its bool reply is
            // unboxed the same way as in SaveModel.
            object[] results = this.Invoke("ResetModel", new object[] {
                        name});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetVarsConfigModel", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetVarsConfigModel(string name) {
            // Returns the item as decoded bytes, whereas GetDefaultVarsConfig above returns a
            // string.
            object[] results = this.Invoke("GetVarsConfigModel", new object[] {
                        name});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/SaveVarsConfigModel", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveVarsConfigModel(string name, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer) {
            object[] results = this.Invoke("SaveVarsConfigModel", new object[] {
                        name,
                        buffer});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/ListAnalysisProfiles", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ListAnalysisProfiles() {
            // The operation takes no parameters, so an empty array is passed; Invoke still needs
            // an array, and its length must match the zero parameters.
            object[] results = this.Invoke("ListAnalysisProfiles", new object[0]);
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetAnalysisProfile", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetAnalysisProfile(string name) {
            object[] results = this.Invoke("GetAnalysisProfile", new object[] {
                        name});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/SaveAnalysisProfile", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveAnalysisProfile(string name, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer) {
            // No value comes back, so success is known only because no exception was thrown.
            object[] results = this.Invoke("SaveAnalysisProfile", new object[] {
                        name,
                        buffer});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/DeleteAnalysisProfile", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteAnalysisProfile(string name) {
            // Unlike DeleteMemento, this delete returns nothing, so a failure shows up only as an
            // exception.
            object[] results = this.Invoke("DeleteAnalysisProfile", new object[] {
                        name});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetLogProcessorConfiguration", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLogProcessorConfiguration(string name) {
            object[] results = this.Invoke("GetLogProcessorConfiguration", new object[] {
                        name});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/SaveLogProcessorConfiguration", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveLogProcessorConfiguration(string xml, string name) {
            // The XML text comes first and the name second, the reverse of the name-first order
            // used by the other save calls, and the array must keep this order.
            object[] results = this.Invoke("SaveLogProcessorConfiguration", new object[] {
                        xml,
                        name});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetSystemStateValue", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object GetSystemStateValue(string key) {
            // The reply element is typed only as object, so its runtime type depends on the type
            // information the server writes into the response; callers must check the type before
            // they cast.
            object[] results = this.Invoke("GetSystemStateValue", new object[] {
                        key});
            return ((object)(results[0]));
        }
    }
}
