/*
 * Makes blocking SOAP requests to an event-log service. Each method puts its arguments in declared
 * order into an object array for the inherited Invoke and casts the first element of the reply.
 * Queries are keyed by time ranges, heat numbers or single timestamps. Every method except
 * DeleteWaterLeakEvent returns a byte array that the caller must deserialize. The class declares
 * no fields, so calls need no set order, and each call blocks until the reply comes back or an
 * exception is thrown.
 */
namespace Burners.DataClient.EventLogsService {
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
        
        public EventLogs() {
            // The endpoint comes from its own application setting, separate from those of the
            // other clients, so each service can point at a different address; assigning Url later
            // redirects only this instance.
            this.Url = global::Burners.DataClient.Properties.Settings.Default.Burners_DataClient_EventLogsService_EventLogs;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetCarbEstimExtendedFilteredTable", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetCarbEstimExtendedFilteredTable(string fieldNames, System.DateTime utcFrom, System.DateTime utcTo, int limit, int filter) {
            // Five values are sent in declared order. limit and filter go as plain integers,
            // unchecked here, and the server decides what they select. XmlSerializer writes each
            // DateTime according to its Kind: a Utc value carries a Z suffix, while an Unspecified
            // value carries no zone at all.
            object[] results = this.Invoke("GetCarbEstimExtendedFilteredTable", new object[] {
                        fieldNames,
                        utcFrom,
                        utcTo,
                        limit,
                        filter});
            // The table arrives already decoded from base64 into raw bytes; a null reply passes
            // through the cast.
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetSlagSampleTable", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetSlagSampleTable(string fieldNames, System.DateTime utcFrom, System.DateTime utcTo) {
            // Has the same range shape as GetCarbEstimExtendedFilteredTable but no limit or
            // filter, so nothing in this request caps how many rows come back.
            object[] results = this.Invoke("GetSlagSampleTable", new object[] {
                        fieldNames,
                        utcFrom,
                        utcTo});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetSlagAndHeatSampleTable", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetSlagAndHeatSampleTable(string columns, System.DateTime utcFrom, System.DateTime utcTo) {
            // The column list is sent under an element named after the columns parameter. Because
            // wrapped literal style names each element after its parameter, this request is not
            // interchangeable with the fieldNames queries.
            object[] results = this.Invoke("GetSlagAndHeatSampleTable", new object[] {
                        columns,
                        utcFrom,
                        utcTo});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetSlagSampleTableByHeatNumber", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetSlagSampleTableByHeatNumber(long heatNumber) {
            // The heat number is a long and is sent as xsd:long. No time bound is given, so the
            // server alone decides which samples match.
            object[] results = this.Invoke("GetSlagSampleTableByHeatNumber", new object[] {
                        heatNumber});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetSlagSampleTableByHeatNumberAndTime", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetSlagSampleTableByHeatNumberAndTime(long heatNumber, System.DateTime utcStartTime) {
            // Heat number first, then the start time; each array entry is matched to its parameter
            // by position, so the order must stay as declared.
            object[] results = this.Invoke("GetSlagSampleTableByHeatNumberAndTime", new object[] {
                        heatNumber,
                        utcStartTime});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/SaveWaterLeakEvent", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] SaveWaterLeakEvent([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer) {
            // Sends one serialized event as base64 and gets bytes back, so saving is also a round
            // trip that returns data; the call blocks until the server answers.
            object[] results = this.Invoke("SaveWaterLeakEvent", new object[] {
                        buffer});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/DeleteWaterLeakEvent", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteWaterLeakEvent(System.DateTime utcTimestamp) {
            // The event to delete is identified only by its timestamp, so the DateTime must match
            // the stored value as the server compares it. The value's Kind decides whether a zone
            // is written.
            object[] results = this.Invoke("DeleteWaterLeakEvent", new object[] {
                        utcTimestamp});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetWaterLeakEventsTableByHeatNumberAndTime", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetWaterLeakEventsTableByHeatNumberAndTime(long heatNumber, System.DateTime utcStartTime) {
            // The heat number and start time are sent in declared order, and the matching events
            // come back as one serialized table.
            object[] results = this.Invoke("GetWaterLeakEventsTableByHeatNumberAndTime", new object[] {
                        heatNumber,
                        utcStartTime});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GettWaterLeakEventsTableByHeatNumber", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GettWaterLeakEventsTableByHeatNumber(long heatNumber) {
            // The string passed to Invoke must equal this method's name exactly, doubled t
            // included, because Invoke finds the method's SOAP attributes by that name.
            object[] results = this.Invoke("GettWaterLeakEventsTableByHeatNumber", new object[] {
                        heatNumber});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetNextWLEvent", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetNextWLEvent(System.DateTime utcTimestamp) {
            // Takes only a timestamp and returns one serialized result; what comes back when no
            // later event exists is decided by the server.
            object[] results = this.Invoke("GetNextWLEvent", new object[] {
                        utcTimestamp});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetPreviousWLEvent", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetPreviousWLEvent(System.DateTime utcTimestamp) {
            // Mirrors GetNextWLEvent in the other direction, taking the same single timestamp.
            object[] results = this.Invoke("GetPreviousWLEvent", new object[] {
                        utcTimestamp});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GettWaterLeakEventsStatistics", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GettWaterLeakEventsStatistics(System.DateTime utcFrom) {
            // Sends only a start time with no end bound, so the server sets the end of the span.
            object[] results = this.Invoke("GettWaterLeakEventsStatistics", new object[] {
                        utcFrom});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GettWaterLeakFullStatistics", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GettWaterLeakFullStatistics(System.DateTime utcFrom) {
            // Takes the same lone start time as GettWaterLeakEventsStatistics. Only the operation
            // name differs, and like that one its Invoke string keeps the doubled t to match the
            // method name.
            object[] results = this.Invoke("GettWaterLeakFullStatistics", new object[] {
                        utcFrom});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetWaterLeakData", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetWaterLeakData(System.DateTime utcFrom, System.DateTime utcTo) {
            // GetWaterLeakData and GetWaterLeakEvents below take the same two range values. The
            // operation name alone decides which data comes back.
            object[] results = this.Invoke("GetWaterLeakData", new object[] {
                        utcFrom,
                        utcTo});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetWaterLeakEvents", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetWaterLeakEvents(System.DateTime utcFrom, System.DateTime utcTo) {
            // The range goes in as from then to; reversing the array entries would swap the bounds
            // the server receives.
            object[] results = this.Invoke("GetWaterLeakEvents", new object[] {
                        utcFrom,
                        utcTo});
            return ((byte[])(results[0]));
        }
    }
}
