using System;
using System.ComponentModel;
using System.Reflection;
using System.ServiceProcess;

using System.Threading;
using Burners.DataServer;
using log4net;

namespace Burners.Server
{
    /// <summary>
    /// 数据管理服务器
    /// </summary>
    public class DataServer : ServiceBase
    {
        /// <summary>
        /// Logger is resolved by the calling assembly's repository with the fixed name
        /// "DataServer".
        /// </summary>
        private readonly ILog _log = LogManager.GetLogger(Assembly.GetCallingAssembly(), "DataServer");

        /// <summary>
        /// IContainer
        /// </summary>
        private IContainer components;

        public DataServer()
        {
            InitializeComponent();
        }

        // Specify what you want to happen when your service starts.
        protected override void OnStart(string[] args)
        {
            // Any unhandled exception in the process stops the service instead of leaving it half
            // running.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            //start modbus with delay
            Thread.Sleep(5000);

            ModbusServer.Instance.Start();

            Thread.Sleep(5000);

            // Recording starts only after the Modbus server has been running for five seconds, so
            // the logger can rely on it being up.
            DataLogger.Instance.Start();

            _log.Debug("Service Started");
        }

        // Specify what you want to happen when your service stops.
        protected override void OnStop()
        {
            // Stop order is the reverse of the start order for the Modbus server only; the logger
            // is stopped after the server it depends on.
            ModbusServer.Instance.Stop();
            DataLogger.Instance.Stop();
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Stop();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Components are only released on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ServiceName = "BurnersDataServerService";
        }

        #endregion
    }
}
