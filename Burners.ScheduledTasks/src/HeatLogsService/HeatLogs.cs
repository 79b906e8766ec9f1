/*
 * SOAP client for the heat logs service with a single synchronous CleanUp call. Each instance
 * reads its endpoint from the application settings when it is constructed.
 */
namespace Burners.ScheduledTasks.HeatLogsService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="HeatLogsSoap", Namespace="http://www.synolio.com/Burners")]
    public class HeatLogs : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public HeatLogs() {
            this.Url = global::Burners.ScheduledTasks.Properties.Settings.Default.Burners_ScheduledTasks_HeatLogsService_HeatLogs;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.synolio.com/Burners/CleanUp", RequestNamespace="http://www.synolio.com/Burners", ResponseNamespace="http://www.synolio.com/Burners", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CleanUp() {
            // Nothing is returned or passed, so results is ignored; any failure on the service
            // side surfaces as an exception thrown by Invoke.
            object[] results = this.Invoke("CleanUp", new object[0]);
        }
    }
}
