using System;
using System.Windows.Forms;
using Burners.DataClient;
using Burners.Diagnostics;

namespace Burners.UI
{
    static class Program
    {
        /// <summary>
        /// Connects the data clients to the server (web services and the saved general settings, IO
        /// maps, ConnMgr and the running heat's trends, Modbus), then shows the main window on the Overview screen. Without a
        /// server the window still starts: the header shows the web server as off and the
        /// displays stay empty.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                WebClient.Instance.Connect();
                UIClient.Instance.LoadIOMaps();
                if (UIClient.Instance.ServerConnect())
                    UIClient.Instance.RequestTrends();
                ModbusClient.Instance.Connect();
                ModbusClient.Instance.Start();
                // The saved general settings are read before the first screen is built, which picks
                // Overview or OverviewAdvanced by the SlagAnalysis module (ScreenManager's own request
                // answers only after the window runs).
                ModelManager.Instance.SetValue("GeneralSettings", WebClient.Instance.GetModel("GeneralSettings"));
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.Program", "Could not connect to the server", ex);
            }

            ScreenManager screenManager = ScreenManager.Instance;
            screenManager.ShowScreen("Overview");
            Application.Run(screenManager.MainScreen);
            screenManager.Dispose();
        }
    }
}
