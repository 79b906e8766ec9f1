/*
 * Polls a Modbus TCP server on one background thread, reading a contiguous range of holding
 * registers about once a second and pushing the values into ModelManager's series, heat tracking
 * and alarm values. Connect opens the link and must come before Start for reads to succeed. Run
 * loads the register range from the package definition XML, then loops on PerformRead until Stop
 * clears _running and interrupts the thread. Each read becomes a single-sample TimePackage, which
 * Run stores in _pack under _syncObj; the raw dictionary and the register array have their own
 * locks, so properties can copy them from other threads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using System.Xml.XPath;
using Burners.Data.Entities;
using Burners.Diagnostics;
using Burners.LogPackage;
using Modbus.Device;
using CommonUtilities.UOM;
using ZedGraph;
 

namespace Burners.DataClient
{
    /// <summary>
    /// Singleton
    /// </summary>
    public class ModbusClient : IDisposable
    {
        #region Private Vars
        /// <summary>
        /// Created on first access to Instance; the constructor is private, so no other instance is
        /// made here.
        /// </summary>
        private static ModbusClient _instance;
        private TcpClient _masterTcpClient;
        private ModbusIpMaster _modbusMaster;
        /// <summary>
        /// Start and end of the register range, set by LoadXMLMap; the end is exclusive.
        /// </summary>
        private UInt16 _firstAddress;
        private UInt16 _lastAddress;
        /// <summary>
        /// One word per register from _firstAddress up to _lastAddress, filled by PerformRead and
        /// copied by RawValues.
        /// </summary>
        private UInt16[] _values ;
        /// <summary>
        /// Last successful read, or null after a failed one; Run writes it and LastPackage reads it
        /// under _syncObj.
        /// </summary>
        private ITimePackage _pack;
        private Thread _thread;
        /// <summary>
        /// Set true when Run starts and false by Stop or an interrupt; the loop checks it once per
        /// iteration.
        /// </summary>
        private bool _running;
        #endregion
        #region Private Constants
        /// <summary>
        /// Registers per ReadHoldingRegisters call; longer ranges are read in blocks of this size.
        /// </summary>
        private const UInt16 NumRegistersToRead=120;
        #endregion

        #region Object
        #region Instance
        /// <summary>
        /// Singleton accessor
        /// </summary>
        public static ModbusClient Instance
        {
            get
            {
                return _instance ?? (_instance = new ModbusClient());
            }
        }
        #endregion
        #region Constructor/Destructor
        /// <summary>
        /// A normal constructor
        /// </summary>
        private ModbusClient()
        {
        }

        /// <summary>
        /// Runs when the GC collects this object
        /// </summary>
        ~ModbusClient()
        {
            Dispose(false);
        }
        #endregion
        #endregion
        #region Interface
        #region Public Methods

        #region Operations
        /// <summary>
        /// Open the communication port
        /// </summary>
        public void Connect()
        {
            // An open link is closed first; a client that is already disconnected is simply
            // replaced.
            if (_masterTcpClient != null && _masterTcpClient.Connected)
            {
                //close the port in case it is open
                Disconnect();
            }
            try
            {
                _masterTcpClient = new TcpClient();
                // Server address and port come from application settings. Failures below are
                // logged, not thrown, so callers check Connected afterwards.
                _masterTcpClient.Connect(Burners.DataClient.Properties.Settings.Default.ServerIP, Burners.DataClient.Properties.Settings.Default.ModbusPort);
                // PerformRead uses this master only while the TcpClient reports Connected.
                _modbusMaster = ModbusIpMaster.CreateTcp(_masterTcpClient);

            }
            catch (SocketException socket_excep)
            {

                if (DiagnosticsConfiguration.ArchiveDebug)
                    Logger.Instance.Publish(Priority.Highest, DateTime.UtcNow, "UI.ModbusClient",
                                            socket_excep.Message, "ModbusConnect");
             }
            catch (Exception fail)
            {
                Logger.Instance.Publish(Priority.Normal, DateTime.UtcNow, "UI.ModbusClient", fail.Message);
            }

        }

        /// <summary>
        /// Close the Tcp port
        /// </summary>
        public void Disconnect()
        {

            // Shutdown before Close ends both directions of the connection; the field is set to
            // null, so the next Connect starts from a new client.
            try
            {
                //Disconnect from the server.
                if (_masterTcpClient.Connected)
                {
                    _masterTcpClient.Client.Shutdown(SocketShutdown.Both);
                    _masterTcpClient.Client.Close();
                }

                _masterTcpClient.Close();
                _masterTcpClient = null;
                
            }
            catch (SocketException socket_exc)
            {
                // Log the failure
                Logger.Instance.Publish(Priority.Low, DateTime.UtcNow, "UI.ModbusClient",
                                        socket_exc.Message,"ModbusDisconnect");
            }
            catch (Exception ex)
            {
                // Log the failure
                Logger.Instance.Publish(Priority.Normal, DateTime.UtcNow, "UI.ModbusClient", ex);
            }
        }

       

        /// <summary>
        /// Load the Map from the given package definition
        /// </summary>
        private bool LoadXMLMap()
        {
            // Finds the direct object children of the map root with the lowest and highest
            // startAddress and sizes _values to cover them. It returns false on any failure,
            // including no match.
            try
            {
                var map = new XmlDocument();
                map.LoadXml(UIClient.Instance.PackageDefinition.XmlDefinition);
                var navigator = map.CreateNavigator();
                navigator = navigator.SelectSingleNode(MapRootNode);
                // XPath compares a value with a sibling node-set numerically and is true if any
                // sibling matches, so not(...) on both sides keeps only the object lower than
                // every sibling. A tie leaves no match, SelectSingleNode returns null, and the
                // catch returns false.
                var q = "object[string-length(@startAddress)>0][not(@startAddress >= " +
                    "preceding-sibling::object/@startAddress) and not(@startAddress >= " +
                    "following-sibling::object/@startAddress)]";
                var child = navigator.SelectSingleNode(q);
                var startAdd = child.GetAttribute("startAddress",string.Empty);
                 // TrimStart removes every leading '4': "40001" becomes "0001" and parses as 1.
                 _firstAddress = UInt16.Parse(startAdd.TrimStart(param),
                 System.Globalization.CultureInfo.InvariantCulture);
                
                 q = "object[string-length(@startAddress)>0][not(@startAddress <= " +
                    "preceding-sibling::object/@startAddress) and not(@startAddress <= " +
                    "following-sibling::object/@startAddress)]";
                var lastchild = navigator.SelectSingleNode(q);
                startAdd = lastchild.GetAttribute("startAddress", string.Empty);
                _lastAddress = UInt16.Parse(startAdd.TrimStart(param),
                    System.Globalization.CultureInfo.InvariantCulture);
                // The end is the last object's start plus its count of child nodes of every kind,
                // not only elements. Example: first "40001" gives 1, last "40101" with 20 children
                // gives 101 + 20 = 121, so _values holds 120 words.
                _lastAddress = (UInt16)(_lastAddress + lastchild.SelectChildren(XPathNodeType.All).Count);
                _values = new UInt16[_lastAddress - _firstAddress];
                return true;

            }
            catch (Exception ex)
            {
                // Log the failure
                Logger.Instance.Publish(Priority.Normal, DateTime.UtcNow, "UI.ModbusClient", "Loading XML Map", ex, true);
            }
            
            return false;
        }

        /// <summary>
        /// Starts the thread that starts performing reads through modbus
        /// </summary>
        public void Start()
        {
            // Holding _thisLock makes Start and Stop exclusive, so a second Start while a thread
            // exists does nothing.
            lock (_thisLock)
            {
                if (_thread == null)
                {
                    //create a new process thread
                    _thread = new Thread(Run);
                    _thread.Name = "ModbusClient";
                    // A background thread does not keep the process alive at exit.
                    _thread.IsBackground = true;
                    _thread.Start();
                }
            }
        }

        /// <summary>
        /// Stops the thread that processes reads through modbus
        /// </summary>
        public void Stop()
        {
            lock (_thisLock)
            {
                if (_thread != null)
                {
                    // Clearing the flag ends the loop at its next check. Interrupt wakes a Sleep
                    // or a blocked wait with ThreadInterruptedException, which Run treats as a
                    // stop.
                    _running = false;
                    _thread.Interrupt();
                    _thread.Join(5000); //give 5 seconds for the thread to finish
                    // Cleared so a later Start creates a fresh thread.
                    _thread = null;
                }
            }
        }

        #endregion

        #endregion
        #region Properties

        /// <summary>
        /// Determines whether or not the client is connected
        /// </summary>
        public bool Connected
        {
            get { return _masterTcpClient.Connected; }
        }
        /// <summary>
        /// Determines whether or not the client is running
        /// </summary>
        public bool IsRunning
        {
            get { return _running; }
        }

        /// <summary>
        /// Gets/Sets the TimePackage's UOMManager
        /// </summary>
        public UOMManager UOMManager
        {
            get { return _uomManager; }
            set { _uomManager = value; }
        }
        /// <summary>
        /// Gets/Sets the TimePackage's VarsManager
        /// </summary>
        public IVarsManager VarsManager
        {
            get { return _varsManager; }
            set { _varsManager = value; }
        }

        /// <summary>
        /// Gets a copy of the last ITimePackage
        /// </summary>
        public IPackage LastPackage
        {
            get
            {
                IPackage pack = null;
                // Copies under _syncObj, so a caller never sees _pack while Run is replacing it.
                // The result is null before the first successful read and after a failed one.
                lock (_syncObj)
                {
                    if (_pack != null)
                        pack = new Package(_pack);
                }
                return pack;
            }
        }
        /// <summary>
        /// Gets the raw values read from modbus
        /// </summary>
        public Dictionary<string, double[]> PackValues
        {
            get {
                Dictionary<string, double[]> values;
                lock (_rawSyncObj)
                {
                    // Returns a new dictionary the caller can enumerate while Run swaps in the
                    // next set; the double arrays inside are the same objects, not copies.
                    values = new Dictionary<string, double[]>(_rawPackValues);
                }
                return values; 
            }
        }

        /// <summary>
        /// Gets the raw values read from modbus
        /// </summary>
        public short[] RawValues
        {
            get
            {
                short[] array;
                lock (_valuesSyncObj)
                {
                     array=(short[])_values.Clone() ;
                }
                return array;
            }

        }
        #endregion
        #endregion

        #region Private Section
        #region Private Constants
        /// <summary>
        /// Gets the root node in the XML for the modbus map
        /// </summary>
        public const string MapRootNode = "/BurnersModbusMap";

        /// <summary>
        /// The scan rate for reading modbus registries
        /// </summary>
        public const int ScanRate = 1000;
        #endregion

        #region Private Vars
        private UOMManager _uomManager;
        private IVarsManager _varsManager;
        /// <summary>
        /// Leading characters trimmed from startAddress values before parsing.
        /// </summary>
        private char[] param = new[] {'4'};
        /// <summary>
        /// RawValues takes this lock; _syncObj guards _pack, and _rawSyncObj guards _rawPackValues.
        /// </summary>
        private object _valuesSyncObj = new object();
        private readonly object _syncObj=new object();
        private readonly object _rawSyncObj = new object();
        private Dictionary<string, double[]> _rawPackValues = new Dictionary<string, double[]>();
        #endregion
        #region Private Methods
        /// <summary>
        /// Makes Start and Stop exclusive when they read and write _thread.
        /// </summary>
        private readonly object _thisLock=new object();
        //Polling process

        private void Run()
        {
            // Body of the polling thread. The XML map is reloaded each time the thread starts, and
            // the loop runs until _running is cleared or the thread is interrupted.
            _running = true;
            var refreshWatch = Stopwatch.StartNew();
            int lastseqno = 0;
            Logger.Instance.Publish(Priority.Maintainer, DateTime.UtcNow, "UI.ModbusClient", "Starting", true);

            //Load the Map
            LoadXMLMap();
            // The definition selects the field nodes of every object that has a startAddress. It
            // is attached to each package and disposed when the loop ends.
            using (var packDef = new PackageDefinition(UIClient.Instance.PackageDefinition.XmlDefinition, "//object[string-length(@startAddress)>0]/field"))
            {
                while (_running)
                {
                    try
                    {
                        Stopwatch swatch = Stopwatch.StartNew();
                        DateTime testStart = DateTime.Now;                        

                        // The whole model update runs under _syncObj, so LastPackage callers can
                        // wait for one full update.
                        lock (_syncObj)
                        {
                            // The out argument writes straight into _pack; a failed read leaves it
                            // null.
                            if (PerformRead(out _pack))
                            {
                                if (_pack != null && _pack.TotalSamples > 0)
                                {
                                    const string heatSeqQuery = "HeatStatus.HeatSeqNo";

                                    // Heat number and sequence are captured before the new package
                                    // is loaded, so changes caused by that load can be detected
                                    // below.
                                    long oldHeat = ModelManager.Instance.CurrentHeatNumber;
                                    short oldSeq = ModelManager.Instance.GetShortValue(heatSeqQuery);

                                    _pack.SetDefinition(packDef);

                                    lock (_rawSyncObj)
                                    {
                                        // Swapping the reference under _rawSyncObj lets PackValues
                                        // always copy a complete set.
                                        _rawPackValues = ModelManager.Instance.LoadPackage(string.Empty, _pack, 0);
                                    }

                                    // Each sample adds its UTC timestamp and its local-time
                                    // equivalent, both converted with XDate.DateTimeToXLDate.
                                    ModelManager.Series["Timestamp"].Add(XDate.DateTimeToXLDate(_pack.Timestamps[0]));
                                    ModelManager.Series["LocalTimestamp"].Add(XDate.DateTimeToXLDate(_pack.Timestamps[0].ToLocalTime()));
                                    ModelManager.Series.Load(PackValues);
                                    // The expression loads below run with both managers cleared on
                                    // the package; they are set again afterwards.
                                    _pack.VarsManager = null;
                                    _pack.UOMManager = null;
                                    ModelManager.Series.LoadExpressionsFromPackage(ModelManager.Instance.Expressions, _pack, ModelManager.Instance.HmiModel);
                                    ModelManager.Instance.LoadExpressionsFromPackage(ModelManager.Instance.Expressions, _pack);
                                    _pack.UOMManager = UOMManager;
                                    _pack.VarsManager = VarsManager;


                                    // After at least 15 s, HeatStatus.SeqNo is compared with the
                                    // value from the previous check, and Alarms.ModbusAlive is
                                    // true only if it changed. Example: 41 then 41 gives false;
                                    // the first check compares with 0.
                                    if (refreshWatch.ElapsedMilliseconds > 15000)
                                    {
                                        // get sequence number from the heat segment
                                        var seqno = ModelManager.Instance.GetIntValue("HeatStatus.SeqNo");
                                        ModelManager.Instance.SetValue("Alarms.ModbusAlive",seqno != lastseqno);
                                        // save last sequence number
                                        lastseqno = seqno;
                                        //reset the watch.
                                        refreshWatch.Reset();
                                        refreshWatch.Start();
                                    }

                                    // A sequence change from a non-zero old value stamps the heat
                                    // start time and empties the current-heat series with
                                    // filtering suspended, before the new sample is added below.
                                    // An old value of 0 never triggers the reset.
                                    if (oldSeq != 0 && oldSeq != ModelManager.Instance.GetShortValue(heatSeqQuery))
                                    {
                                        ModelManager.Instance.SetValue("CurrentHeat.StartTime", DateTime.UtcNow);
                                        FilteredSerieTracker.SuspendFiltering();
                                        ModelManager.CurrentHeatSeries.ResetSeries();                                       
                                        FilteredSerieTracker.ResumeFiltering();
                                    }

                                    // Publishes the heat number only when this load changed it.
                                    if (oldHeat != ModelManager.Instance.CurrentHeatNumber)
                                    {
                                        ModelManager.Instance.SetValue("CurrentHeat.HeatNumber", ModelManager.Instance.CurrentHeatNumber);
                                    }

                                    ModelManager.CurrentHeatSeries["Timestamp"].Add(XDate.DateTimeToXLDate(_pack.Timestamps[0]));              
                                    ModelManager.CurrentHeatSeries["LocalTimestamp"].Add(XDate.DateTimeToXLDate(_pack.Timestamps[0].ToLocalTime()));                                 
                                    ModelManager.CurrentHeatSeries.Load(PackValues);
                                    ModelManager.CurrentHeatSeries.LoadExpressionsFromPackage(ModelManager.Instance.Expressions, _pack, ModelManager.Instance.HmiModel);
                                }
                                // Online means the read succeeded, even when the package held no
                                // samples.
                                ModelManager.Instance.SetValue("Alarms.ModbusOnline", true);
                            }
                            else
                            {
                                // A failed read, including a definition-index change found in
                                // PerformRead, marks Modbus offline and raises the event on each
                                // such iteration, about once a second. Handler exceptions are
                                // swallowed so polling continues.
                                ModelManager.Instance.SetValue("Alarms.ModbusOnline", false);
                                try
                                {
                                    if (ModbusListeningStopped != null)
                                        ModbusListeningStopped(this, EventArgs.Empty);
                                }
                                catch { }
                            }                           
                        }                        

                        swatch.Stop();
                        // The sleep fills the rest of the 1000 ms period. Example: 300 ms of work
                        // sleeps 1000 - 300 - 1 = 699 ms; 1200 ms of work gives -201, so it sleeps
                        // 1 ms.
                        var elapsed = (int)swatch.ElapsedMilliseconds;
                        var waittime = ScanRate - elapsed - 1;
                        Thread.Sleep(waittime < 0 ? 1 : waittime);

                        // Reports the work time only, not the sleep.
                        ModelManager.Instance.SetValue("SystemMonitor.Modbus.ScanRate", elapsed);
                    }
                    catch (ThreadInterruptedException)
                    {
                        _running = false;
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Other failures are logged and the loop continues with the next
                        // iteration.
                        Logger.Instance.Publish(Priority.Low, DateTime.UtcNow, "UI.ModbusClient", ex);
                    }
                }
            }
        }

        private bool PerformRead(out ITimePackage pack)
        {
            try
            {
                pack = null;
                
                UInt16[] response;
                var start = _firstAddress;
                var outStream = new MemoryStream();
                using (var writer = new BinaryWriter(outStream))
                {
                    // With no connected client, control falls through to the shared false return
                    // at the end.
                    if (_masterTcpClient != null && _masterTcpClient.Connected)
                    {
                        // read the address for the UOM
                        var uomResponse = _modbusMaster.ReadHoldingRegisters((ushort)(start - 1 + 17), 1);
                       
                        // Offset start - 1 + 17 reads the 17th register of the range, for example
                        // offset 16 when the range starts at 1. Its low bit, 0 or 1, is compared
                        // with the current package definition index.
                        var idx = uomResponse[0] & 1;
                        // if there is a difference
                        if (idx != UIClient.Instance.PackageDefinitionIdx)
                        {
                            // Update the package deifinition from the XML
                            UpdatePackageDefinitionDelegate upddef = (uom) =>
                                                                         {
                                                                             Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.ModbusClient", "UOM has changed to " + uom);
                                                                             UIClient.Instance.PackageDefinitionIdx = ((int)uom & 1);
                                                                         };
                            // The index update runs asynchronously through BeginInvoke. This read
                            // returns false, so Run marks Modbus offline for this cycle, and later
                            // reads compare against the new index.
                            upddef.BeginInvoke(uomResponse[0], null, null);

                            // clear pack
                            pack = null;
                            return false;
                        }



                        int _valsidx = 0;
                        // Reads full blocks while more than 120 registers remain, then one final
                        // read for the rest. Example: range 1 to 301 reads full blocks at offsets
                        // 0 and 120, leaving start 241 and a final read of 60 registers, 300 words
                        // in all.
                        while (start + NumRegistersToRead < _lastAddress)
                        {
                            // Modbus offsets are zero-based, hence start - 1. Each word also goes
                            // to the writer as two little-endian bytes, building the package
                            // payload in register order.
                            response = _modbusMaster.ReadHoldingRegisters((ushort)(start - 1), NumRegistersToRead);
                            Array.Copy(response, 0, _values, _valsidx, NumRegistersToRead);
                            foreach (UInt16 val in response)
                                writer.Write(val);
                            start += NumRegistersToRead;
                            _valsidx += NumRegistersToRead;
                        }
                        response = _modbusMaster.ReadHoldingRegisters((ushort)(start - 1), (ushort)(_lastAddress - start));
                        foreach (UInt16 val in response)
                        {
                            Array.Copy(response, 0, _values, _valsidx, (_lastAddress - start));
                            writer.Write(val);
                        }
                        // The raw bytes become one sample, stamped with the current UTC time.
                        pack = new TimePackage(2, UIClient.Instance.PackageDefinition);

                        pack.AddSamples(outStream.ToArray(), new[] { DateTime.UtcNow });
                        pack.UOMManager = UOMManager;
                        pack.VarsManager = VarsManager;

                        return true;
                    }

                 
                }
            }
            catch (IOException io_exc)
            {
                if (DiagnosticsConfiguration.ArchiveDebug)
                    Logger.Instance.Publish(Priority.Highest, DateTime.UtcNow, "UI.ModbusClient", io_exc.Message);
            }
            catch (SocketException sock_excep)
            {
                if (DiagnosticsConfiguration.ArchiveDebug)
                    Logger.Instance.Publish(Priority.Highest, DateTime.UtcNow, "UI.ModbusClient", sock_excep.Message);
            }
            catch (Exception ex)
            {
                if (DiagnosticsConfiguration.ArchiveWarning)
                    Logger.Instance.Publish(Priority.Warning, DateTime.UtcNow, "UI.ModbusClient", ex);
            }
            // The exception paths and the disconnected path all end here with no package.
            pack = null;
            return false;
        }
        #endregion
        #endregion        

        #region IDisposable

        /// <summary>
        /// Determines weather or not this object has been disposed of
        /// </summary>
        protected bool disposed = false;
        /// <summary>
        /// Raised by Run on the polling thread after each failed read.
        /// </summary>
        public event EventHandler ModbusListeningStopped;

        /// <summary>
        /// Receives the whole register word; the handler in PerformRead keeps only its low bit.
        /// </summary>
        public delegate void UpdatePackageDefinitionDelegate(UInt16 uom);

        /// <summary>
        /// This method MUST be called when the user is done with this object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// always override this method so it dispose any resources used by this class
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Dispose only stops the polling thread; the TCP link is closed by Disconnect.
            // Finalization passes false and only sets the flag.
            if (!this.disposed && disposing)
            {
                this.Stop();
            }
            disposed = true;
        }

        #endregion
    }

}
