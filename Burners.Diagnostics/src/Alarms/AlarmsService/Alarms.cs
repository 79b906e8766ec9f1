/*
 * Client for the alarm web service: the constructor reads the endpoint URL from the application
 * settings. Each method passes its arguments to SoapHttpClientProtocol.Invoke under the operation
 * name, which sends them as one wrapped, document-literal SOAP request. Calls block until the
 * reply arrives, and SOAP or HTTP failures reach the caller as exceptions from Invoke.
 */
namespace Burners.Alarms.AlarmsService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// SOAP client of the server's Alarms.asmx, whose store is 001's SQLiteAlarmsRepository:
    /// AddAlarm takes a serialized Composite holding Table "Alarms", GetAlarmsBefore returns
    /// "timestamp$Priority$Source$Message$InnerData" lines.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AlarmsSoap", Namespace="http://www.synolio.com/Burners")]
    public class Alarms : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Alarms() {
            this.Url = global::Burners.Diagnostics.Properties.Settings.Default.Burners_Alarms_AlarmsService_Alarms;
        }
        
        /// <summary>
        /// The byte array travels as base64 text in the XML body; the operation returns nothing, so
        /// the results array is left unread.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/AddAlarm", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddAlarm([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer) {
            object[] results = this.Invoke("AddAlarm", new object[] {
                        buffer});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetAlarmsBefore", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetAlarmsBefore(System.DateTime timestamp, short count) {
            object[] results = this.Invoke("GetAlarmsBefore", new object[] {
                        timestamp,
                        count});
            // Invoke returns the wrapped response values in order; the first one holds the string
            // array, cast here.
            return ((string[])(results[0]));
        }
    }
}
