/*
 * Single client-side hub joining the UI to the server over a Modbus client, a web client and a TCP
 * socket read by a ClientListener. The constructor subscribes to events of all three, and the
 * connection settings exposed here are read from and saved straight to user settings. LoadIOMaps
 * must run before PackageDefinition is read, since it fills the two map slots PackageDefinitionIdx
 * picks between. Each TCP message is handed to ProcessMessage asynchronously, which routes it by
 * name to the ServerNotified event, the trend series, the diagnostics log or the alarm log, then
 * acknowledges it if it carries a sequence number.
 */
using System;
using System.Linq;
using System.Xml.XPath;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;
using System.Diagnostics;
using System.Globalization;
using Burners.LogPackage;
using Burners.Diagnostics;
using Burners.DataClient.Properties;
using CommonUtilities.UOM;
using Kernel.Message;
using Burners.Data.Entities;
using Burners.Data.Messaging;
using CommonUtilities;

namespace Burners.DataClient
{
    /// <summary>
    /// Singleton that connects the UI to the server
    /// </summary>
    public sealed class UIClient
    {
        #region Members

        //Constants:

        internal const int WinServerPort = 10102;
                
        //Static:

        private static UIClient _instance;
    
        //Public:

        public delegate void MessageProcessor(MessageReceivedEventArgs e);
        /// <summary>
        /// Signature of UOMChanged; the handler receives the package definition of the newly
        /// selected unit system.
        /// </summary>
        public delegate void UOMEventHandler(object sender, PackageDefinition packDefinition);

        /// <summary>
        /// Index 1 holds the same name that LoadIOMaps passes to GetXMLMap for the second map slot.
        /// </summary>
        public static string[] UOMNames = new string[] {"",
                                                        "International"
                                                        };
        //Private:

        private ModbusClient _modbus;
        private WebClient _web;
        private TcpClient _serverSocket;//For upgrade messages
        /// <summary>
        /// Reads and writes the server socket; ServerConnect hands it the socket, and its
        /// MessageReceived, TcpListeningStopped and PingElapsed events are wired in the
        /// constructor.
        /// </summary>
        private ClientListener _serverListener;
        /// <summary>
        /// Reset to false at the start of each ServerConnect and set to true at its end.
        /// </summary>
        private bool _winStatusSent;

        /// <summary>
        /// Two slots filled by LoadIOMaps; until then PackageDefinition returns null.
        /// </summary>
        private PackageDefinition[] _packDefinitions;
        private int _packDefinitionIdx; //0 Customary 1 International
                
        #endregion

        #region Constructor

        /// <summary>
        /// Creates the only instance of this modulu
        /// </summary>
        private UIClient()
        {
            _serverListener = new ClientListener();
            // ModbusClient and WebClient are shared singletons, so the managers assigned through
            // this class are the ones every user of those instances sees.
            _modbus = ModbusClient.Instance;
            _web = WebClient.Instance;
            _packDefinitions = new PackageDefinition[2];

            // Modbus is reconnected whenever its listening stops, and the web client is
            // reconnected on a server notification if it reports not connected.
            _modbus.ModbusListeningStopped += new EventHandler(Modbus_ModbusListeningStopped);
            _web.WebServerNotified += new ServerNotifiedEventHandler(Web_WebServerNotified);            
            _serverListener.MessageReceived += new MessageReceivedEventHandler(Server_MessageReceived);
            _serverListener.TcpListeningStopped += new EventHandler(Server_TcpListeningStopped);
            _serverListener.PingElapsed += new EventHandler(Server_PingElapsed);            
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the only instance
        /// </summary>
        public static UIClient Instance
        {
            get
            {
                // Created on first access; the event wiring in the constructor exists only once
                // something has read Instance.
                if (_instance == null)
                {
                    _instance = new UIClient();
                }
                return _instance;
            }
        }

        public string ConnectionName
        {
            get { return Settings.Default.ConnectionName; }
            set
            {
                // Each setter in this region saves immediately, so the new value persists to the
                // user settings at once, and each getter reads the current Settings value.
                Settings.Default.ConnectionName = value;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Gets or sets the server IP (from config file)
        /// </summary>
        public string ServerIP
        {
            get { return Settings.Default.ServerIP; }
            set
            {
                Settings.Default.ServerIP = value;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Gets or sets the modbus port
        /// </summary>
        public int ModbusPort
        {
            get { return Settings.Default.ModbusPort; }
            set
            {
                Settings.Default.ModbusPort = value;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Mustra los parametros de configuracion de conexion
        /// </summary>
        public bool ShowConnSettings
        {
            get { return Settings.Default.ShowConnSettings; }
            set
            {
                Settings.Default.ShowConnSettings = value;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Fecha-hora de la ultima vez que el usuario confirmo 
        /// </summary>
        public DateTime LastAknowledgeTime
        {
            get { return Settings.Default.LastAknowledgeTime; }
            set
            {
                Settings.Default.LastAknowledgeTime = value;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Just set 
        /// </summary>
        public UOMManager UOMManager
        {
            set
            {
                // The same manager goes to both clients; with no getter here, ProcessMessage later
                // reads it back from the web client.
                _modbus.UOMManager = value;
                _web.UOMManager = value;
            }
        }

        public IVarsManager VarsManager
        {
            set
            {
                _modbus.VarsManager = value;
                _web.VarsManager = value;
            }
        }

        public int PackageDefinitionIdx
        {
            get
            {
                return _packDefinitionIdx;
            }
            set
            {
                // Valid values are only 0 and 1: PackageDefinition indexes a two-slot array, so
                // any other value makes its getter throw IndexOutOfRangeException, including when
                // it is passed to UOMChanged below.
                if (_packDefinitionIdx != value)
                {
                    //Trends are indexed by timestamp, then reseted when going International/Customary
                    _packDefinitionIdx = value;
                    // Modbus is stopped before the series reload and restarted after it, so the
                    // reload and the UOMChanged handlers run while Modbus is stopped.
                    _modbus.Stop();
                    ModelManager.ReloadSeries();
                    ModelManager.Instance.ReloadBuiltInExpressionSeries();
                    if (UOMChanged != null)
                    {
                        UOMChanged(this, PackageDefinition);
                    }
                    // Blocks the calling thread for one second before Modbus restarts, so the
                    // setter takes at least that long whenever the index changes.
                    Thread.Sleep(1000);
                    _modbus.Start();
                }
            }
        }

        public PackageDefinition PackageDefinition
        {
            get
            {
                // Returns null until LoadIOMaps has filled the slot for the current index.
                return _packDefinitions[_packDefinitionIdx];
            }
        }

        /// <summary>
        /// COnsultas processed? si no es asi, es necesario ir por ellas
        /// </summary>
        public bool TrendsProcessed { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Loads the IO maps for both unit systems
        /// </summary>
        public void LoadIOMaps()
        {
            // Slot 0 is the map fetched without a name and slot 1 the International one, matching
            // the two values PackageDefinitionIdx accepts; an exception from either fetch
            // propagates and leaves the later steps undone.
            _packDefinitions[0] = new PackageDefinition(WebClient.Instance.GetXMLMap());
            _packDefinitions[1] = new PackageDefinition(WebClient.Instance.GetXMLMap("International"));
            // The model paths, series and expressions of the map in use; otherwise only a change
            // of unit system would load the series and expressions, and nothing the map paths.
            ModelManager.Instance.LoadModbusMap(PackageDefinition.XmlDefinition);
            ModelManager.ReloadSeries();
            ModelManager.Instance.ReloadBuiltInExpressionSeries();
        }

        /// <summary>
        /// "Secondary" connect (can be a reconnect)
        /// </summary>
        public bool ServerConnect()
        {
            // Any connected socket is closed first, so calling this again reconnects instead of
            // keeping two sockets open.
            _winStatusSent = false;
            if (_serverSocket != null && _serverSocket.Connected)
            {
                ServerDisconnect();
            }
            bool result = false;
            try
            {
                // Connects synchronously to ServerIP on the fixed WinServerPort; a SocketException
                // is logged only when ArchiveDebug is on, other exceptions are logged as errors,
                // and both make the method return false.
                _serverSocket = new TcpClient(ServerIP, WinServerPort);
                // The listener gets the socket before Start, and CanSend is enabled only after
                // Start returns; result becomes true only if every step completes without
                // throwing.
                _serverListener.Client = _serverSocket.Client;
                _serverListener.Start();
                _serverListener.CanSend = true;
                result = true;
            }
            catch (SocketException se)
            {
                if (DiagnosticsConfiguration.ArchiveDebug)
                {
                    Logger.Instance.Publish(Priority.Debug,
                        DateTime.UtcNow,
                        "UI.Client",
                        se.Message,
                        "ServerConnect",
                        false,
                        true);
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Publish(Priority.Error,
                        DateTime.UtcNow,
                        "UI.Client",
                        e,
                        false,
                        true);
            }
            if (!_winStatusSent)
            {
                _winStatusSent = true;
            }
            return result;
        }

        /// <summary>
        /// Disconnect from server
        /// </summary>
        public void ServerDisconnect()
        {
            // Does nothing when there is no socket or it no longer reports connected; in that case
            // the field and the listener's Client are left unchanged.
            if (_serverSocket != null && _serverSocket.Connected)
            {
                try
                {
                    // Both directions are shut down before the socket and its wrapper are closed;
                    // if any call throws, the field and the listener's Client are not cleared.
                    _serverSocket.Client.Shutdown(SocketShutdown.Both);
                    _serverSocket.Client.Close();
                    _serverSocket.Close();
                    _serverSocket = null;
                    _serverListener.Client = null;
                }
                catch (SocketException se)
                {
                    Logger.Instance.Publish(Priority.Warning,
                        DateTime.UtcNow,
                        "UI.Client",
                        se.Message,
                        "ServerDisconnect",
                        false,
                        true);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Send upgrade package to server
        /// </summary>
        /// <param name="buffer">buffer con archivo</param>
        public void UpgradeSystem(byte[] buffer)
        {
            // The whole file goes as one binary field of a Composite, and sending is left to the
            // listener's PostMessage.
            Composite comp = new Composite("UpgradeServices");
            Binary fil = new Binary();
            fil.Memory = buffer;
            comp.Add("UpgradeFile", fil);
            _serverListener.PostMessage(comp);
        }

        public void UpgradeLanguages(byte[] buffer)
        {
            // Same message shape as UpgradeSystem, with different message and field names.
            Composite comp = new Composite("UpgradeLanguages");
            Binary fil = new Binary();
            fil.Memory = buffer;
            comp.Add("UpgradeFileLanguages", fil);
            _serverListener.PostMessage(comp);
        }

        /// <summary>
        /// Manda la solicitud de las tendencias
        /// </summary>
        public void RequestTrends()
        {
            // Sends nothing once TrendsProcessed is true; calls made before the trends callback
            // has run each post another request, stamped with the current UTC time under
            // HmiTimeNow.
            if (!TrendsProcessed)
            {
                Composite comp = new Composite("TrendsRequest");
                comp.Properties.Add("HmiTimeNow", DateTime.UtcNow);
                _serverListener.PostMessage(comp);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Processes incoming messages
        /// </summary>
        /// <param name="e">Message Packet</param>
        private void ProcessMessage(MessageReceivedEventArgs e)
        {
            // Runs on a thread-pool thread started by Server_MessageReceived, so several messages
            // may be handled at the same time and finish out of order.
            try
            {
                switch (e.Message.Name)
                {
                    case "UpgradeMessage":
                        Instance_ServerMsg(this, e.Message);
                        break;
                    case "TrendsPackage":
                        // Both series are cleared before the new data is computed, so they stay
                        // empty until the processor's callback sets them.
                        ITimePackage tp = new TimePackage(e.Message);
                        ModelManager.Series.ResetSeries();
                        ModelManager.CurrentHeatSeries.ResetSeries();

                        // Expression processing is queued on the thread pool with the
                        // SeriesProcessor as its state object, and the lambda casts it back; the
                        // callback given to the constructor either logs proc.Error or hands
                        // proc.Series to both series holders.
                        ThreadPool.QueueUserWorkItem(new WaitCallback((stateInfo) =>
                        {
                            SeriesProcessor proc = stateInfo as SeriesProcessor;
                            proc.ProcessExpressions(ModelManager.Instance.Expressions,
                                                    ModelManager.Instance.HmiModel);
                        }), new SeriesProcessor(tp,
                            _web.UOMManager,
                            _web.VarsManager,
                            "Timestamp",
                            "LocalTimestamp",
                            new SeriesProcessor.SeriesProcessorCallback((proc) =>
                            {
                                if (proc.Error != null)
                                {
                                    Logger.Instance.Publish(Priority.Error,
                                        DateTime.UtcNow,
                                        "UI.Client",
                                        "Processing calculated tend variables",
                                        proc.Error.Message,
                                        false,
                                        true);
                                }
                                else
                                {
                                    ModelManager.Series.SetSeries(proc.Series);
                                    ModelManager.CurrentHeatSeries.SetSeries(proc.Series);
                                }
                                // Set even after an error, so RequestTrends sends nothing more
                                // until something sets the flag back to false.
                                TrendsProcessed = true;
                            })));
                        break;

                    case "DiagnosticsMessage":
                        // A Batch table holds many log rows, each republished with its own
                        // priority, time, module, text and repeat count.
                        if (e.Message.ContainsKey("Batch"))
                        {
                            //Most probably its a stored diagnostics message
                            Table tbl = e.Message["Batch"] as Table;
                            foreach (DataLine dl in tbl)
                            {
                                // Priority arrives as a number and is cast to the enum after
                                // invariant-culture conversion; a missing column or wrong type
                                // throws to the catch below, skipping the remaining rows and the
                                // acknowledgment.
                                Priority priority = (Priority)Convert.ToInt32(dl["Priority"], CultureInfo.InvariantCulture);
                                DateTime time = (DateTime)dl["TimeStamp"];
                                string module = dl["Module"].ToString();
                                int count = Convert.ToInt32(dl["Count"], CultureInfo.InvariantCulture);
                                string message = dl["Message"].ToString();
                                string internalData = dl["InternalData"].ToString();
                                Logger.Instance.Publish(priority,
                                    time,
                                    module,
                                    message,
                                    internalData,
                                    true,
                                    false,
                                    count,
                                    e.Message.Name == "StoredDiagnostics");
                            }
                        }
                        else
                        {
                            //Just one log message
                            Priority priority = (Priority)Convert.ToInt32(e.Message.Properties["Priority"], CultureInfo.InvariantCulture);
                            DateTime time = (DateTime)e.Message.Properties["TimeStamp"];
                            string module = e.Message.Properties["Module"].ToString();
                            int count = Convert.ToInt32(e.Message.Properties["Count"], CultureInfo.InvariantCulture);
                            string message = e.Message.Properties["Message"].ToString();
                            string internalData = e.Message.Properties["InternalData"].ToString();
                            Logger.Instance.Publish(priority,
                                time,
                                module,
                                message,
                                internalData,
                                true,
                                false,
                                count);
                        }
                        break;

                    case "AlarmMessage":
                        // Alarms use their own Priority enum and logger; only InternalData may be
                        // null, and a missing or null value in any other property throws to the
                        // catch below.
                        Burners.Alarms.Priority alarmPriority = (Burners.Alarms.Priority)Convert.ToInt32(e.Message.Properties["Priority"], CultureInfo.InvariantCulture);
                        DateTime alarmTime = (DateTime)e.Message.Properties["TimeStamp"];
                        string alarmModule = e.Message.Properties["Module"].ToString();
                        string alarmMessage = e.Message.Properties["Message"].ToString();
                        string alarmInternalData = e.Message.Properties["InternalData"] == null ? string.Empty
                                                                                                : e.Message.Properties["InternalData"].ToString();
                        Burners.Alarms.AlarmsLogger.Instance.Publish(alarmPriority,
                                                                    alarmTime,
                                                                    alarmModule,
                                                                    alarmMessage,
                                                                    alarmInternalData,
                                                                    false);
                        break;

                    default:
                        // Unknown names are logged as warnings but are still acknowledged below if
                        // they carry Seq.
                        Logger.Instance.Publish(Priority.Warning,
                            DateTime.UtcNow,
                            "UI.Client",
                            "Unknown message received",
                            e.Message.Name,
                             true,
                            true);
                        break;
                }

                //Send an acknowledgment if the message needs one
                if (e.Message.Properties.ContainsKey("Seq"))
                {
                    // The reply echoes the same Seq value and is sent only when the case above
                    // finished without throwing.
                    Composite ackMsg = new Composite("MessageReceived");
                    ackMsg.Properties["Seq"] = e.Message.Properties["Seq"];
                    _serverListener.PostMessage(ackMsg);
                }
            }
            catch (NullReferenceException ex)
            {
                // Failures are logged as Critical with the message name and not rethrown, so the
                // asynchronous call ends normally.
                Logger.Instance.Publish(Priority.Critical,
                    DateTime.UtcNow,
                    "UI.Client",
                    ex.Message,
                    "ProcessMessage(" + e.Message.Name + ")",
                    true,
                    true);
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Critical,
                    DateTime.UtcNow,
                    "UI.Client",
                    ex.Message,
                    "ProcessMessage(" + e.Message.Name + ")",
                    true,
                    true);
            }
        }

        private void ProcessorCallback(IAsyncResult result)
        {
            // Completes the BeginInvoke started in Server_MessageReceived; EndInvoke would rethrow
            // any exception ProcessMessage let escape.
            MessageProcessor processor = result.AsyncState as MessageProcessor;
            processor.EndInvoke(result);
        }

        #endregion

        #region Events

        private void Modbus_ModbusListeningStopped(object sender, EventArgs e)
        {
            // Reconnects as soon as Modbus listening stops, with no delay or retry limit in this
            // handler.
            _modbus.Connect();
        }

        private void Web_WebServerNotified(object sender, ServerNotifiedEventArgs e)
        {
            if (!_web.Connected)
            {
                _web.Connect();
            }
        }

        private void Server_MessageReceived(object sender, MessageReceivedEventArgs e)
        {
            // BeginInvoke runs ProcessMessage on a thread-pool thread so the listener's event
            // returns at once; the delegate is passed as state so ProcessorCallback can call
            // EndInvoke on it.
            MessageProcessor mp = new MessageProcessor(ProcessMessage);
            mp.BeginInvoke(e, new AsyncCallback(ProcessorCallback), mp);
        }

        private void Server_PingElapsed(object sender, EventArgs e)
        {
        }

        private void Server_TcpListeningStopped(object sender, EventArgs e)
        {

        }

        private void Instance_ServerMsg(object sender, Composite message)
        {
            // The direct cast requires the Message property to be a string or null, otherwise it
            // throws InvalidCastException; the event carries the message name and that text.
            string strMsg = (string)message.Properties["Message"];
            if (ServerNotified != null)
            {
                ServerNotified(this, new ServerNotifiedEventArgs(message.Name, strMsg));
            }
        }

        #endregion

        /// <summary>
        /// Raised on the thread-pool thread that processes an UpgradeMessage, so handlers do not
        /// run on the UI thread.
        /// </summary>
        public event ServerNotifiedEventHandler ServerNotified;

        /// <summary>
        /// Raised synchronously inside the PackageDefinitionIdx setter, while Modbus is stopped and
        /// before the one-second pause.
        /// </summary>
        public event UOMEventHandler UOMChanged;
    }
}
