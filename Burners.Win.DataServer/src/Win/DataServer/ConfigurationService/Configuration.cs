/*
 * Wraps one synchronous SOAP operation: GetSpecificXMLMap sends a postfix string and blocks until
 * the server answers with the map as a string.
 */
namespace Burners.Win.DataServer.ConfigurationService {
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
        /// The endpoint is read from the application settings each time a client is built;
        /// assigning Url afterwards points this one instance elsewhere.
        /// </summary>
        public Configuration() {
            this.Url = global::Burners.Win.DataServer.Properties.Settings.Default.Burners_Win_DataServer_ConfigurationService_Configuration;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/GetSpecificXMLMap", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSpecificXMLMap(string postfix) {
            // Invoke looks up the operation by name and serializes the array in the method's
            // parameter order. A SOAP fault comes back as a SoapException rather than as a result.
            object[] results = this.Invoke("GetSpecificXMLMap", new object[] {
                        postfix});
            // The first element of the response array holds the operation's return value.
            return ((string)(results[0]));
        }
    }
}
