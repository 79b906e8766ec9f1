/*
 * Windows service host. OnStart starts the connection manager's listener thread, then registers an
 * IPC server channel and publishes ConnMgrRemote so other local processes can push messages. It
 * also registers an IPC client channel for outgoing remoting calls. OnStop stops the listener and
 * the client servers before unregistering both channels. A startup failure is logged as critical
 * and rethrown, so the service fails to start.
 */
using System;
using System.ComponentModel;
using System.ServiceProcess;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels;

using Burners.Diagnostics;

namespace Burners.Win.ConnMgr
{
    class ConnectionManagerService : ServiceBase
    {
        private IContainer components;

        /// <summary>
        /// Both the channel name and port name are ConnMgrChannel; the published object is reached
        /// under this port with the RemoteObject URI.
        /// </summary>
        private IpcServerChannel _servercCh = new IpcServerChannel("ConnMgrChannel", "ConnMgrChannel");
        private IpcClientChannel _clientCh = new IpcClientChannel();

        public ConnectionManagerService()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                ConnectionManager.Instance.Start();

                #region Remoting Setup

                ChannelServices.RegisterChannel(_servercCh, false);

                // Singleton mode means calls from every process reach one shared ConnMgrRemote
                // instance.
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(ConnMgrRemote), "RemoteObject", WellKnownObjectMode.Singleton);

                ChannelServices.RegisterChannel(_clientCh, false);

                #endregion
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Critical, DateTime.UtcNow, "Win.ConnMgr", ex, false, true);

                throw ex;
            }
        }

        protected override void OnStop()
        {
            ConnectionManager.Instance.Stop();

            ChannelServices.UnregisterChannel(_clientCh);
            ChannelServices.UnregisterChannel(_servercCh);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.ServiceName = "BurnersConnectionManagerService";
        }
    }
}
