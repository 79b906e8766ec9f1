using System.Configuration.Install;
using System.ServiceProcess;

namespace Burners.Win.ConnMgr
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] { new ConnectionManagerService() };
            // Blocks until the service stops, and works only when the service control manager
            // launches the process.
            ServiceBase.Run(ServicesToRun);
        }
    }
}
