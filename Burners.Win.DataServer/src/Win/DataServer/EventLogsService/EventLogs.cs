/*
 * Holds three save calls that each send one byte buffer and return nothing. Every call is
 * synchronous: the calling thread waits for the full HTTP round trip, and a server fault still
 * surfaces as an exception even though no value comes back.
 */
namespace Burners.Win.DataServer.EventLogsService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    /// <summary>
    /// SOAP client of the server's EventLogs.asmx (web-reference proxy): carbon estimation, slag sample and
    /// water-leak events as serialized Tables, kept by 001's event-logs and heat-logs repositories.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EventLogsSoap", Namespace="http://www.synolio.com/Burners")]
    public class EventLogs : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The endpoint address is read from the application settings when the client is
        /// constructed.
        /// </summary>
        public EventLogs() {
            this.Url = global::Burners.Win.DataServer.Properties.Settings.Default.Burners_Win_DataServer_EventLogsService_EventLogs;
        }
        
        /// <summary>
        /// The buffer travels as base64 text inside the XML body, which makes the request about a
        /// third larger than the raw bytes: a 3,000-byte buffer is sent as 4,000 characters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/SaveCarbEstim", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveCarbEstim([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer) {
            object[] results = this.Invoke("SaveCarbEstim", new object[] {
                        buffer});
        }
        
        /// <summary>
        /// This call has the same shape as SaveCarbEstim. The bytes pass through without
        /// inspection, so their format is set only by what the caller serialized.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/SaveSlagSample", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveSlagSample([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer) {
            object[] results = this.Invoke("SaveSlagSample", new object[] {
                        buffer});
        }
        
        /// <summary>
        /// As with the other two saves, the bytes pass through unchanged; only the operation name
        /// distinguishes this request from them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/SaveWaterLeakDetection", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveWaterLeakDetection([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer) {
            object[] results = this.Invoke("SaveWaterLeakDetection", new object[] {
                        buffer});
        }
    }
}
