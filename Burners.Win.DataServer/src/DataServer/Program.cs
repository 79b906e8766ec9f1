using System.ServiceProcess;

namespace Burners.DataServer
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        static void Main()
        {
            // Only this one service is registered with the Service Control Manager.
            var servicesToRun = new ServiceBase[]{new DataServer()};
            ServiceBase.Run(servicesToRun);
        }
    }
}
