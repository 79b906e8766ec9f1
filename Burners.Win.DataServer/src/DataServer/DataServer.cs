using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Security.Principal;
using System.ServiceProcess;
using System.Threading;
using log4net;
using System.Reflection;
using System.Runtime.Remoting;

namespace Burners.DataServer
{
    public class DataServer : ServiceBase
    {
        private readonly ILog _log = LogManager.GetLogger(Assembly.GetCallingAssembly(), "DataServer");

		private System.Runtime.Remoting.Channels.Ipc.IpcServerChannel _serverCh = null;
		// Named, because under Mono both IPC channels would otherwise be named "unix" and the second registration fails.
		private System.Runtime.Remoting.Channels.Ipc.IpcClientChannel _clientCh = new System.Runtime.Remoting.Channels.Ipc.IpcClientChannel(new Hashtable { { "name", "DataServerClient" } }, null); 
        private System.ComponentModel.IContainer components = null;
        public DataServer()
        {
            InitializeComponent();
            IDictionary channelProperties = new Hashtable();

            SecurityIdentifier id = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            NTAccount account = (NTAccount)id.Translate(typeof(NTAccount));
            
            channelProperties.Add("authorizedGroup", account.ToString());
            channelProperties.Add("portName", "DataServerChannel");
            channelProperties.Add("exclusiveAddressUse", "false");
            _serverCh = new IpcServerChannel(channelProperties, null);
			

        }

        protected override void OnStart(string[] args)
        {
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        	
            Thread.Sleep(5000);// Не обрабатываем события приходящие от клиентских приложений до того как запустился вспомогательный серверный поток.
            //(поток в котором создан singleton ModbusServer)
            ModbusServer.Instance.Start();

            Thread.Sleep(5000);// Не обрабатываем события приходящие от клиентских приложений до того как запустился вспомогательный серверный поток.
            //(поток в котором создан singleton DataLogger)
            DataLogger.Instance.Start(); // sync funcs must all happen in sequence within seperate threads with sleep delay between each


            //First: DataServer part
            ChannelServices.RegisterChannel(_serverCh, false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(DataServerRemote), "RemoteObject", WellKnownObjectMode.Singleton);
            
			//Second: DataClient part
			ChannelServices.RegisterChannel(_clientCh, false);
			_log.Debug("Service Started");
        }

        protected override void OnStop()
        {
			ModbusServer.Instance.Stop();// остановка сервера modbus
            DataLogger.Instance.Stop();
			ChannelServices.UnregisterChannel(_clientCh); 
			ChannelServices.UnregisterChannel(_serverCh); 
        }
		
		private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			Stop();
		}
        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // DataServerService
            // 
            ServiceName = "BurnersDataServerService";

        }

        #endregion
    }
}
