using System.ServiceProcess;

namespace Burners.Server
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        private static void Main()
        {
            // Only this one service is hosted by the process.
            ServiceBase.Run(new ServiceBase[] 
			{ 
				new DataServer()
			});
        }
    }
}
