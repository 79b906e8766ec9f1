/*
 * Polls the Modbus register image about once a second on its own thread and turns it into logs. On
 * each scan while the Modbus server runs, it recomputes a Smart furnace not-active alarm bit and
 * the off-gas request and command bits. It then packs the registers into a package, pushes that
 * into an in-memory trends cache and hands it to the heat log state. Event detection compares each
 * package with the last one stored in the heat log: a heat sequence change closes the heat, and
 * counter changes save carbon estimation, slag sample or abnormal vapor events through the
 * heat-logs and event-logs service objects. The operation-costs and general-settings models are
 * loaded when the thread starts, fall back to built-in defaults, and are reloaded by file watchers
 * under their own locks. Start launches the thread; Stop interrupts it so the loop saves the open
 * heat log and exits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Burners.Data.DataAccess;
using Burners.Diagnostics;
using Burners.LogPackage;
using Burners.Model;
using Burners.Win.Ipc;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using Kernel.Message;
using Composite=Kernel.Message.Composite;

namespace Burners.DataServer
{
    /// <summary>
    /// Class responsible for logging data.
    /// </summary>
    public sealed class DataLogger : IDisposable
    {
        /// <summary>
        /// Register index whose bits drive several scan steps: bit 0 selects which of the two
        /// package definitions is used, and bits 2, 3 and 4 carry the off-gas request, command and
        /// status handled by ExecuteOffGasToggleRequest.
        /// </summary>
        public const Int32 UOM_Registry_idx = 17;
        /// <summary>
        /// Register read by isSmartFceAlive as a heartbeat; only a change in its value between
        /// scans matters, the value itself is never interpreted.
        /// </summary>
        public const Int32 SmartFceSeqNo_Registry_idx = 674;

        // alarme Smart Fornace Off Line
        public const Int32 SmartFceAlarm_Registry_idx = 667;
        /// <summary>
        /// A mask, not a bit position: 64 is bit 6 of register 667. It is set when the sequence
        /// register has not changed for at least the configured timeout, and cleared otherwise.
        /// </summary>
        public const UInt16 SmartFceAlarm_bit = 64;

        /// <summary>
        /// These three are bit positions that get shifted into masks where used; for example 1
        /// &lt;&lt; HMIOffGasRequestBit is 4 and 1 &lt;&lt; OffGasModuleStatusBit is 16.
        /// </summary>
        public const Int32 HMIOffGasRequestBit = 2;
        public const Int32 OffGasModuleCommandBit = 3;
        public const Int32 OffGasModuleStatusBit = 4;

        public static readonly string _path = AppDomain.CurrentDomain.BaseDirectory + "HeatLogState.bin";
        /// <summary>
        /// This resolves to two levels above the base directory, whether or not BaseDirectory ends
        /// with a separator (under mono-service it does not). With BaseDirectory C:\App\Bin\Server\,
        /// the models live in C:\App\Web\Models.
        /// </summary>
        public static string _modelsDir = Path.Combine(Directory.GetParent(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..")).FullName, @"Web\Models");
        public static string _costsPath = Path.Combine(_modelsDir, "OperationCostsModel.bin");
        public static string _genSettPath = Path.Combine(_modelsDir, "GeneralSettings.bin");
        /// <summary>
        /// Receives one timestamped package per scan from Run; GetTrendsPackage reads it back and
        /// DoEventLog clears it when the heat number changes, so trends never mix two heats.
        /// </summary>
        private LoggerDataCache _cache = new LoggerDataCache();
        private static DataLogger _instance;
        /// <summary>
        /// Both service objects are created with the logger and released in Dispose; every save in
        /// this class goes through one of them.
        /// </summary>
        private Burners.Win.DataServer.HeatLogsService.HeatLogs _heatLogsService = new Win.DataServer.HeatLogsService.HeatLogs();
        private Burners.Win.DataServer.EventLogsService.EventLogs _eventLogsService = new Win.DataServer.EventLogsService.EventLogs();

        /// <summary>
        /// Values of the request and status bits seen on the previous scan;
        /// ExecuteOffGasToggleRequest compares against them to detect edges and rewrites both on
        /// every call.
        /// </summary>
        private bool _prevHMIRequestBit = false;
        private bool _prevOffGasStatusBit = false;

        /// <summary>
        /// Also used as the amount of offline time added per unchanged scan in isSmartFceAlive, so
        /// that counter assumes one call per ScanRate milliseconds.
        /// </summary>
        public readonly Int32 ScanRate = 1000; // ms

        private Thread _thread;
        private bool _running;
        /// <summary>
        /// Rewritten on every scan from bit 0 of the UOM register; GetTrendsPackage and every new
        /// HeatLogState pick their package definition through this index.
        /// </summary>
        private int _packDefinitionIdx;
        /// <summary>
        /// Time of the latest scan; GetTrendsPackage uses it as the end of the trend duration.
        /// </summary>
        private DateTime _timestamp;
        /// <summary>
        /// Starts at 0, so the first scan that reads any nonzero sequence number counts as a change
        /// and resets the offline counter.
        /// </summary>
        private ushort _prevSmartFceSeqNo;
        /// <summary>
        /// Milliseconds the sequence register has stayed unchanged, reset to 0 on every change.
        /// </summary>
        private uint _smartFceTimeOffline;

        /// <summary>
        /// Null until the first scan, when DoEventLog creates it. It is replaced by a new state
        /// whenever a heat closes, and flushed by Run when the thread is interrupted.
        /// </summary>
        private HeatLogState _heatLog = null;

        /// <summary>
        /// Each model is replaced by the file watcher threads and read on the logger thread, so
        /// reads and reloads both go through its paired lock object.
        /// </summary>
        private Composite _costsModel;
        private object _costsSyncObj = new object();
        private Composite _genSettModel;
        private object _genSettSyncObj = new object();

        private System.IO.FileSystemWatcher _fsCostsWatcher;
        private System.IO.FileSystemWatcher _fsGenSettWatcher;
        private Burners.Win.Ipc.IRemoteObj _ipcRemoteObj;

        private DataLogger()
        {
        }

        /// <summary>
        /// Returns the singleton <see cref="DataLogger"/> instance.
        /// </summary>
        /// <value>The DataLogger instance.</value>
        public static DataLogger Instance
        {
            get
            {
                // Created on first access; the constructor is private, so this property is the
                // only way to obtain the logger.
                if (_instance == null)
                {
                    _instance = new DataLogger();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Builds a trends package from the cache: the start is the oldest cached date, the
        /// duration runs to the latest scan time, and Increment is the average gap per cached
        /// entry. Example: 600 entries spanning 599000 ms give about 998 ms. Duration and Increment
        /// cover the whole cache, while the binary parts below include only entries up to
        /// toTimestamp.
        /// </summary>
        public Composite GetTrendsPackage(DateTime toTimestamp)
        {
            Composite trendsPack = new Composite("TrendsPackage");
            trendsPack.Properties.Add("Version", 2);
            trendsPack.Properties.Add("Definition", ModbusServer.Instance.PackageDefinition[_packDefinitionIdx].XmlDefinition);
            var startTime = _cache.PeekDate();
            trendsPack.Properties.Add("StartTime", startTime);
            TimeSpan duration = (_timestamp - startTime);
            trendsPack.Properties.Add("Duration", duration.TotalSeconds);
            // The dividend is a double, so a zero Count yields infinity or NaN here instead of
            // throwing.
            double inc = duration.TotalMilliseconds / _cache.Count;
            trendsPack.Properties.Add("Increment", inc);
            List<int> indexes = new List<int>();
            DateTime[] timestamps;
            object[] nodes;
            // When GetAll returns false, no Timespan or RawData entries are added and the caller
            // receives only the header properties.
            if (_cache.GetAll(out timestamps, out nodes))
            {
                // Timespan
                Binary timespanBin = new Binary();
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                // Each kept entry is written as an 8-byte double giving milliseconds since
                // startTime, and its index is remembered so RawData is built from the same entries
                // in the same order. Example: start 10:00:00.000, entries at +0, +1000 and +2000
                // ms, toTimestamp at +1500 ms give 16 bytes holding 0 and 1000.
                for (int i = 0; i < timestamps.Length; i++)
                {
                    DateTime ts = timestamps[i];
                    if (ts <= toTimestamp)
                    {
                        bw.Write(ts.Subtract(startTime).TotalMilliseconds);
                        indexes.Add(i);
                    }
                }
                timespanBin.Memory = ms.ToArray();
                trendsPack.Add("Timespan", timespanBin);

                // Raw Data
                Binary rawDataBin = new Binary();
                MemoryStream ms2 = new MemoryStream();
                // The buffers are concatenated with no separators, so a reader pairs them by
                // position with the Timespan offsets, one buffer per offset.
                foreach (var i in indexes)
                {
                    byte[] buff = (byte[])nodes[i];
                    ms2.Write(buff, 0, buff.Length);
                }
                rawDataBin.Memory = ms2.ToArray();
                trendsPack.Add("RawData", rawDataBin);
            }
            return trendsPack;
        }

        private IRemoteObj IpcRemoteObj
        {
            get 
            {
                if (_ipcRemoteObj == null)
                {
                    _ipcRemoteObj = (IRemoteObj)Activator.GetObject(typeof(IRemoteObj), "ipc://ConnMgrChannel/RemoteObject");
                }
                return _ipcRemoteObj;
            }
        }

        /// <summary>
        /// Starts the logger.
        /// </summary>
        public void Start()
        {
            // A new thread is created on each call; it runs Run until Stop interrupts it.
            _thread = new Thread(new ThreadStart(Run));
            _thread.Name = "DataLogger";
            _thread.Start();
        }

        /// <summary>
        /// Stops the logger.
        /// </summary>
        public void Stop()
        {
            // The watchers are switched off first so no further model reloads are triggered during
            // shutdown.
            if (_fsCostsWatcher != null)
            {
                _fsCostsWatcher.EnableRaisingEvents = false;
                _fsCostsWatcher = null;
            }
            if (_fsGenSettWatcher != null)
            {
                _fsGenSettWatcher.EnableRaisingEvents = false;
                _fsGenSettWatcher = null;
            }
            // Interrupt raises ThreadInterruptedException in the logger thread the next time it
            // blocks, normally in the Sleep at the end of a scan, and Run's handler then saves the
            // open heat log. Join waits at most 2 s and returns even if the thread is still
            // running.
            _thread.Interrupt();
            _thread.Join(2000);
        }

        /// <summary>
        /// Treats the sequence register as a heartbeat: a changed value resets the offline counter
        /// and reports alive, and an unchanged value adds ScanRate ms and reports alive only while
        /// the total stays below SmartFnotActiveTimeout seconds. Example: with a timeout of 5,
        /// unchanged scans give 1000 to 4000 (alive), then 5000, which is not below 5000, so the
        /// fifth reports not alive.
        /// </summary>
        private bool isSmartFceAlive(ushort[] data)
        {
            ushort currSeqNo = data[SmartFceSeqNo_Registry_idx];
            if (currSeqNo != _prevSmartFceSeqNo)
            {
                _prevSmartFceSeqNo = currSeqNo;
                _smartFceTimeOffline = 0;
                return true;
            }

            // The timeout is read under the general-settings lock because a watcher thread may
            // replace _genSettModel at any time. A missing key or wrong type throws out of this
            // method into the caller's catch.
            lock (_genSettSyncObj)
            {
                _smartFceTimeOffline += (uint)ScanRate;
                int timeout = (int)_genSettModel.Properties["SmartFnotActiveTimeout"] * 1000; //ms
                if (_smartFceTimeOffline < timeout)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Recomputes the alarm bit on every scan: it is cleared first and set again only when the
        /// feature is enabled and the heartbeat has timed out. The alarm therefore drops as soon as
        /// the sequence register moves again.
        /// </summary>
        private void ExecuteSmartFceNotActiveAlarm(ushort[] data)
        {
            // Clears the bit in data itself, so the package Run builds later in the same scan
            // carries the updated bit.
            data[SmartFceAlarm_Registry_idx] &= unchecked((ushort)~SmartFceAlarm_bit);

            try
            {
                bool smartFnotActive;
                lock (_genSettSyncObj)
                {
                    smartFnotActive = (bool)_genSettModel.Properties["SmartFnotActive"];
                    // Returning here also skips the SetRegisterValue call at the end, so with the
                    // feature disabled the cleared bit exists only in data.
                    if (!smartFnotActive)
                    {
                        return;
                    }
                }
                Boolean smartFceIsAlive = isSmartFceAlive(data);
                if (!smartFceIsAlive)
                {
                    data[SmartFceAlarm_Registry_idx] |= SmartFceAlarm_bit;
                }
            }
            catch (Exception)
            {
            }
            // Reached after the check completes or after any exception, which the empty catch
            // discards. The register is then written with the bit as it stands, which stays
            // cleared if the check failed before setting it.
            ModbusServer.Instance.SetRegisterValue(data[SmartFceAlarm_Registry_idx], SmartFceAlarm_Registry_idx);
        }

        /// <summary>
        /// Keeps the request (bit 2), command (bit 3) and status (bit 4) bits of the UOM register
        /// consistent. If the module status changed by itself and now disagrees with the request,
        /// both request and command are forced to the status value. Otherwise, when the request
        /// changed or the command disagrees with it, the command is copied from the request.
        /// </summary>
        private void ExecuteOffGasToggleRequest(ushort[] data)
        {
            ushort off = data[UOM_Registry_idx];
            bool hmiReqbit = ((off & (1 << HMIOffGasRequestBit))) != 0;
            bool hmiReqChanged = (hmiReqbit != _prevHMIRequestBit);
            bool smartFCmdbit = ((off & (1 << OffGasModuleCommandBit))) != 0;
            bool smartFStatbit = ((off & (1 << OffGasModuleStatusBit))) != 0;
            bool smartFStatChanged = (smartFStatbit != _prevOffGasStatusBit);
            // Example: the register is 0x000C (request and command set, status 0) and the status
            // was 1 on the previous scan. This branch applies mask 8 + 4 = 12 and clears both
            // bits, giving 0x0000 with other bits untouched, and records the request as 0.
            if (smartFStatChanged && (smartFStatbit != hmiReqbit))
            {
                bool val = smartFStatbit;
                int mask = (1 << OffGasModuleCommandBit) + (1 << HMIOffGasRequestBit);
                // The local request value is updated too, so the previous-request field stored
                // below matches what was written and the next scan sees no false HMI edge.
                hmiReqbit = val;
                off = (ushort)((val == true) ? (off | mask) : (off & ~mask));
                // Changes go to the Modbus server through SetRegisterValue; data itself is not
                // modified in this method.
                ModbusServer.Instance.SetRegisterValue(off, UOM_Registry_idx);
            }
            else if (hmiReqChanged || (smartFCmdbit != hmiReqbit))
            {
                int mask = (1 << OffGasModuleCommandBit);
                off = (ushort)((hmiReqbit == true) ? (off | mask) : (off & ~mask));
                ModbusServer.Instance.SetRegisterValue(off, UOM_Registry_idx);
            }

            // Both previous values are stored on every call, including scans where nothing was
            // written, so edges are always measured against the immediately preceding scan.
            _prevHMIRequestBit = hmiReqbit;
            _prevOffGasStatusBit = smartFStatbit;
        }

        /// <summary>
        /// Replaces model only when the file exists and unserializes without error. Otherwise model
        /// keeps its previous value: null at startup, or the last good model during watcher
        /// reloads. Failures are logged with the path.
        /// </summary>
        private void loadConfigModel(ref Composite model, string path)
        {
            if (File.Exists(path))
            {
                try
                {
                    model = MessageHandler.Unserialize(File.ReadAllBytes(path));
                }
                catch (Exception e)
                {
                    Burners.Diagnostics.Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "Win.DataLogger", "Could not load config model. Using default.", "Path: " + path + ". " + e.Message + ". " + e.StackTrace);
                }
            }
        }

        /// <summary>
        /// Body of the logger thread. It loads both configuration models and starts watchers when
        /// the models directory exists. It then loops once per ScanRate: while the Modbus server
        /// runs, it reads the registers, updates the alarm and off-gas bits, builds a package,
        /// pushes it into the trends cache and passes it to DoEventLog. Only
        /// ThreadInterruptedException ends the loop; other exceptions are logged and scanning
        /// continues.
        /// </summary>
        private void Run()
        {
            _running = true;
            Burners.Diagnostics.Logger.Instance.Publish(Priority.Debug, DateTime.UtcNow, "Win.DataLogger", "Started.");

            loadConfigModel(ref _costsModel, _costsPath);
            // Defaults are applied here rather than inside loadConfigModel because the watchers
            // reuse that loader, and there a failed reload keeps the current model instead.
            if (_costsModel == null)
            {
                // default model
                _costsModel = OperationCostsModel.Model;
            }

            loadConfigModel(ref _genSettModel, _genSettPath);
            if (_genSettModel == null)
            {
                // default model
                _genSettModel = GeneralSettingsModel.Model;
            }

            // Without this directory no watchers are created and the models stay as first loaded;
            // Stop copes with the null watchers.
            if (Directory.Exists(_modelsDir))
            {
                // create FileSystemWatchers
                _fsCostsWatcher = new System.IO.FileSystemWatcher(_modelsDir, "OperationCostsModel.bin");
                // Created and Changed both trigger a reload, so replacing the file is picked up as
                // well as rewriting it. One save can raise several events, and each causes a
                // reload.
                _fsCostsWatcher.NotifyFilter = System.IO.NotifyFilters.FileName | System.IO.NotifyFilters.LastWrite;
                _fsCostsWatcher.Changed += new System.IO.FileSystemEventHandler(fsCostsWatcher_OnChanged);
                _fsCostsWatcher.Created += new System.IO.FileSystemEventHandler(fsCostsWatcher_OnChanged);
                _fsCostsWatcher.EnableRaisingEvents = true;

                _fsGenSettWatcher = new System.IO.FileSystemWatcher(_modelsDir, "GeneralSettings.bin");
                _fsGenSettWatcher.NotifyFilter = System.IO.NotifyFilters.FileName | System.IO.NotifyFilters.LastWrite;
                _fsGenSettWatcher.Changed += new System.IO.FileSystemEventHandler(fsGenSettWatcher_OnChanged);
                _fsGenSettWatcher.Created += new System.IO.FileSystemEventHandler(fsGenSettWatcher_OnChanged);
                _fsGenSettWatcher.EnableRaisingEvents = true;
            }

            while (_running == true)
            {
                try
                {
                    var sw = System.Diagnostics.Stopwatch.StartNew();
                    // When the Modbus server is not running the scan does nothing but still
                    // sleeps, so polling resumes once the server comes back.
                    if (ModbusServer.Instance.IsRunning == true)
                    {
                        _timestamp = DateTime.UtcNow;
                        ushort[] data = ModbusServer.Instance.Registers;
                        ushort val = data[UOM_Registry_idx];
                        // The masked value can only be 0 or 1, so an odd register value selects
                        // definition 1 and an even one selects definition 0.
                        _packDefinitionIdx = ((val & (1 << 0)) == 1) ? 1 : 0;


                        // The alarm step runs before the package is built so the recomputed alarm
                        // bit in data is part of this scan's package.
                        ExecuteSmartFceNotActiveAlarm(data);

                        ExecuteOffGasToggleRequest(data);

                        // Built from the same data array, so the trends cache and the heat log
                        // receive identical raw data for this scan.
                        var pack = new Burners.LogPackage.Package(2, ModbusServer.Instance.PackageDefinition[_packDefinitionIdx], data);
                        _cache.Push(_timestamp, pack);

                        DoEventLog(_timestamp, pack);
                    }
                    int procTimeMs = (int)sw.ElapsedMilliseconds;
                    // Sleeps for the rest of the period minus 1 ms: a scan taking 230 ms sleeps
                    // 769 ms, and an overrunning scan sleeps 1 ms instead of a negative time, so
                    // the loop always reaches a blocking call where an interrupt can arrive.
                    int sleepTime = ScanRate - procTimeMs - 1;
                    Thread.Sleep((sleepTime < 0) ? 1 : sleepTime);
                }
                catch (ThreadInterruptedException)
                {
                    // On interrupt the open heat is flushed as a zipped log only; no resume or new
                    // heat record is written here.
                    _running = false;

                    if (_heatLog != null)
                    {
                        Composite dataLog;
                        bool zipped = _heatLog.GetZippedLog(out dataLog);
                        SaveHeatLog(dataLog, zipped);
                    }

                    Burners.Diagnostics.Logger.Instance.Publish(Priority.Debug, DateTime.UtcNow, "Win.DataLogger", "Stoped.");
                    break;
                }
                catch (IOException e)
                {
                    // The exception is logged and swallowed so one failed scan does not stop
                    // logging. Because the Sleep sits inside the try, an exception thrown before
                    // it makes the next iteration start at once.
                    Burners.Diagnostics.Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "Win.DataLogger", e, true, true);
                }
                catch (Exception e)
                {
                    Burners.Diagnostics.Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "Win.DataLogger", e, false, true);
                }
            }
        }
        public delegate void PackageProcessor(DateTime utcTimestamp, Burners.LogPackage.Package pack);

        public delegate void SaveDataLogProcessor(Composite dataLog);

        private void ProcessEventLog(DateTime utcTimestamp, Burners.LogPackage.Package pack)
        {
            PackageProcessor d = DoEventLog;
            d.BeginInvoke(utcTimestamp, pack, null, null);
        }

        /// <summary>
        /// Appends scan data to the current heat log and detects events by comparing pack with the
        /// heat log's last stored package. The first call only creates the state with this pack's
        /// raw data. Later calls evaluate events, and append the pack, only when HeatStatus.SeqNo
        /// differs from the last stored package. The heat log therefore grows per sequence change,
        /// not per scan.
        /// </summary>
        private void DoEventLog(DateTime utcTimestamp, Burners.LogPackage.Package pack)
        {
            Burners.LogPackage.IPackage lastPack = null;
            try
            {
                if (_heatLog == null)
                {
                    if (_heatLog == null)
                    {
                        _heatLog = new HeatLogState(2, ModbusServer.Instance.PackageDefinition[_packDefinitionIdx], utcTimestamp);
                        _heatLog.Add(pack.RawData);
                        return;
                    }
                }
                else
                {
                    // The timestamp moves forward on every scan, whether or not the pack is
                    // appended further down.
                    _heatLog.Timestamp = utcTimestamp;
                    lastPack = _heatLog.LastPackage;
                }
            }
            catch (Exception e)
            {
                Burners.Diagnostics.Logger.Instance.Publish(Priority.Error, utcTimestamp, "Win.DataLogger", "DoEventLog error.", e.Message + ": " + e.StackTrace, true, true, 1, true);
            }

            // Reached when no last package exists yet or when the block above threw; the pack is
            // appended without event checks so a later call has something to compare with.
            if (lastPack == null)
            {
                Burners.Diagnostics.Logger.Instance.Publish(Priority.Warning, utcTimestamp, "Win.DataLogger", "last package Not found.", string.Empty, false, true, 1, true);
                if (_heatLog != null)
                {
                    _heatLog.Add(pack.RawData);
                }
                return;
            }

            if (pack == null)
            {
                Burners.Diagnostics.Logger.Instance.Publish(Priority.Critical, utcTimestamp, "Win.DataLogger", "Not valid package", string.Empty, true, true, 1, true);
                return;
            }

            if (_heatLog == null)
            {
                Burners.Diagnostics.Logger.Instance.Publish(Priority.Critical, utcTimestamp, "Win.DataLogger", "Heat log state could not be created", string.Empty, true, true, 1, true);
                return;
            }

			// filterZero is false for SeqNo, so any difference, including a drop to 0, opens the
			// event checks.
			if (Eval(pack, lastPack, "HeatStatus.SeqNo", false))
            {
                #region Saving Event Logs
				try
				{
	                // The counter checks use filterZero, so a drop to 0, or a rise from 0 to a
	                // value above 1, does not count as a new heat or a new sample.
	                bool isNewHeatNumber = Eval(pack, lastPack, "HeatStatus.HeatSeqNo", true);
	                long newHeatNumber;
	                // newHeatNumber is assigned whether or not it changed; it is passed to
	                // SaveHeatNumber and appears in the log messages of every event below.
	                bool changedHeatNumber = EvalHeatNumber(pack, lastPack, out newHeatNumber);

					bool carbonEstimUpdated = Eval(pack, lastPack, "CarbEstim.SampleCount", true);
					bool slagSampleUpdated = Eval(pack, lastPack, "SlagSample.SlagCount", true);
					bool avdInHeat = Eval(pack, lastPack, "Alarms.AbnormalVaporCounter", true);

	                // The new heat is handled before the heat number check, so when both change in
	                // one scan, SaveHeatNumber receives the start time of the freshly created
	                // state. The closing heat's resume comes from lastPack, the last stored
	                // package of that heat.
	                if (isNewHeatNumber)
	                {
	                    {
	                        Burners.Diagnostics.Logger.Instance.Publish(Priority.Info, utcTimestamp, "Win.DataLogger", "New Heat Event [NewHeatNumber=" + newHeatNumber + "]");
	                    }
	                    // _heatLog is passed by ref because SaveHeatLog disposes it and stores a
	                    // new state in its place; AVD_InHeat is then cleared so each heat can
	                    // raise its own abnormal vapor event.
	                    SaveHeatLog(ref _heatLog, lastPack, utcTimestamp);
	                    _heatLog.AVD_InHeat = false;
	                }
	                if (changedHeatNumber)
	                {
	                    {
	                        Burners.Diagnostics.Logger.Instance.Publish(Priority.Info, utcTimestamp, "Win.DataLogger", "Heat Number Changed [HeatNumber=" + newHeatNumber + "]");
	                    }
	                    // The number is recorded against the heat identified by the current heat
	                    // log's start time.
	                    SaveHeatNumber(_heatLog.StartTime, newHeatNumber);

						// Need to clear Local Cache after Heat Number has changed.
						// Otherwise Local Cache will contain Other Heat Number information.
						_cache.Clear();
	                }
					if (carbonEstimUpdated)
					{
						{
							Burners.Diagnostics.Logger.Instance.Publish(Priority.Info, utcTimestamp, "Win.DataLogger", "Carbon Estimation Event [HeatNumber=" + newHeatNumber + "]");
						}
						SaveCarbEstim(utcTimestamp, pack);
					}
					if (slagSampleUpdated)
					{
						{
							try
							{
								// The slag sample's heat number is built from the SlagSample
								// registers, separately from the HeatStatus number logged beside
								// it. A conversion failure is caught here, so the save is skipped
								// but the abnormal vapor check below still runs.
								UInt16 slagCount = Convert.ToUInt16(pack.GetValue("SlagSample.SlagCount", 0));
								Int64 slagSamplehHeatNumber = Burners.Data.Misc.GetHeatNumber(
										Convert.ToInt32(pack.GetValue("SlagSample.HeatNumber1", 0)),
										Convert.ToInt32(pack.GetValue("SlagSample.HeatNumber2", 0)),
										Convert.ToInt32(pack.GetValue("SlagSample.HeatNumber3", 0)),
										Convert.ToInt32(pack.GetValue("SlagSample.HeatNumber4", 0)));
								Burners.Diagnostics.Logger.Instance.Publish(Priority.Info, utcTimestamp, "Win.DataLogger", "Slag Sample Event [HeatNumber=" + newHeatNumber + "] [SlagCount=" + slagCount + "] [SlagHeatNumber=" + slagSamplehHeatNumber + "]");
								SaveSlagSample(utcTimestamp, pack);
							}
							catch (Exception e)
							{
								Burners.Diagnostics.Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "Win.DataLogger", "Saving Slag Sample event.", e);
							}
						}
					}
	                // The alarm and event are raised only on the first counter change within a
	                // heat; later changes are ignored until a new heat clears AVD_InHeat.
	                if (!_heatLog.AVD_InHeat)
	                {
	                    if (avdInHeat)
	                    {
	                        _heatLog.AVD_InHeat = avdInHeat;
	                        PublishAlarm(Alarms.Priority.High, utcTimestamp, "i18n:AVD", string.Empty);
	                        SaveAbnormalVaporEvent(utcTimestamp, pack);
	                    }
	                }
				}
				catch (Exception e)
				{
					Burners.Diagnostics.Logger.Instance.Publish(Priority.Error,  utcTimestamp, "Win.DataLogger", "On Alive communication", e);
				}
				finally
				{
					// The pack is appended even when an event step threw; after a new heat it goes
					// into the fresh state, so the current scan is recorded in the heat that just
					// began.
					try
					{
						if (_heatLog != null)
						{
							_heatLog.Add(pack.RawData);
						}
					}
					catch (Exception e)
					{
						Burners.Diagnostics.Logger.Instance.Publish(Priority.Error,  utcTimestamp, "Win.DataLogger", "Trying to recover...", e);
					}
				}
                #endregion
            }
        }

		/// <summary>
		/// Evaluates and Compares values from differents keys.
		/// </summary>
		/// <param name="pack">Current Package</param>
		/// <param name="lastPack">Last Package stored in memory</param>
		/// <param name="filterZero">Filter zero used when package was not loaded yet.</param>
        private bool Eval(IPackage pack, IPackage lastPack, string path, bool filterZero)
        {
            double a = pack.GetValue(path, 0);
            double b = lastPack.GetValue(path, 0);
            if (filterZero)
            {
                if ((a == 0 && b > 0)|| (a > 1 && b == 0))
                {
                    return false;
                }
            }
            return (a != b);
        }

        /// <summary>
        /// Combines the four HeatStatus heat number registers of each package with
        /// Misc.GetHeatNumber and compares the results. The current number is returned through
        /// actualHeatNumber whether or not it changed.
        /// </summary>
        private bool EvalHeatNumber(IPackage pack, IPackage lastPack, out long actualHeatNumber)
        {
            double pk2 = pack.GetValue("HeatStatus.HeatNumber1", 0);
            double pk3 = pack.GetValue("HeatStatus.HeatNumber2", 0);
            double pk4 = pack.GetValue("HeatStatus.HeatNumber3", 0);
            double pk5 = pack.GetValue("HeatStatus.HeatNumber4", 0);
            actualHeatNumber = Burners.Data.Misc.GetHeatNumber(Convert.ToInt32(pk2), Convert.ToInt32(pk3), Convert.ToInt32(pk4), Convert.ToInt32(pk5));

            double lpk2 = lastPack.GetValue("HeatStatus.HeatNumber1", 0);
            double lpk3 = lastPack.GetValue("HeatStatus.HeatNumber2", 0);
            double lpk4 = lastPack.GetValue("HeatStatus.HeatNumber3", 0);
            double lpk5 = lastPack.GetValue("HeatStatus.HeatNumber4", 0);
            long lastHeatNumber = Burners.Data.Misc.GetHeatNumber(Convert.ToInt32(lpk2), Convert.ToInt32(lpk3), Convert.ToInt32(lpk4), Convert.ToInt32(lpk5));

            return (actualHeatNumber != lastHeatNumber);
        }

        /// <summary>
        /// Saves current Heat Log Document in database. And recreate new file for next heat.
        /// </summary>
		private void SaveHeatLog(ref HeatLogState heatLog, IPackage lastPack, DateTime utcTimestamp)
        {
            try
            {
                SaveHeatResume(heatLog.StartTime, lastPack);

				Composite dataLog;
				bool zipped = heatLog.GetZippedLog(out dataLog);
				SaveHeatLog(dataLog, zipped);

                SaveNewHeatLog(utcTimestamp);
                // StartTime still refers to the finished heat here, because the replacement
                // happens only in the finally.
                _heatLogsService.ProcessHeatExternalLogsAsync(heatLog.StartTime);
            }
            catch (Exception e)
            {
                Burners.Diagnostics.Logger.Instance.Publish(Priority.Error, utcTimestamp, "Win.DataLogger", "New Heat Event error.", e);
            }
            finally
            {
				heatLog.Dispose();
				// The new state uses the package definition selected by the current scan and
				// starts at this scan's time.
				heatLog = new HeatLogState(2, ModbusServer.Instance.PackageDefinition[_packDefinitionIdx], utcTimestamp);
            }
        }

		/// <summary>
		/// Creates the OnHeat. New Heat
		/// </summary>
        private void SaveNewHeatLog(DateTime utcStartTime)
        {
            _heatLogsService.AddNewHeatLog(utcStartTime);
        }

		/// <summary>
		/// Saves current Heat Log Document in database.
		/// </summary>
		private void SaveHeatLog(Composite heatLog, bool zipped)
        {
			// Called when a heat closes and when the thread stops; zipped is the flag GetZippedLog
			// returned for this composite.
			_heatLogsService.AddHeatLogBuffer(zipped, Kernel.Message.MessageHandler.Serialize(heatLog));
        }

        private void SaveHeatLog(DateTime utcStartTime, double durationSecs, double incrementMillisecs, byte[] rawData)
        {
            MemoryStream ms = new MemoryStream();
            Deflater deflater = new Deflater(3);
            DeflaterOutputStream dos = new DeflaterOutputStream(ms, deflater);
            try
            {
                dos.Write(rawData, 0, rawData.Length);
                dos.Flush();
                dos.Finish();

                _heatLogsService.AddHeatLog(utcStartTime, durationSecs, incrementMillisecs, ModbusServer.Instance.PackageDefinition[_packDefinitionIdx].XmlDefinition, ms.ToArray(), true);
            }
            catch (Exception e)
            {
                Burners.Diagnostics.Logger.Instance.Publish(Priority.Warning, DateTime.UtcNow, "Win.DataLogger", "SaveDataLog, Could not compress data.", e);
                _heatLogsService.AddHeatLog(utcStartTime, durationSecs, incrementMillisecs, ModbusServer.Instance.PackageDefinition[_packDefinitionIdx].XmlDefinition, rawData, false);
            }
            finally
            {
                dos.Close();
            }
        }

        /// <summary>
        /// Errors are logged and swallowed, so a failed heat number update does not prevent
        /// DoEventLog from clearing the trends cache afterwards.
        /// </summary>
        private void SaveHeatNumber(DateTime utcStartTime, Int64 heatNumber)
        {
            try
            {
                _heatLogsService.SetHeatNumber(utcStartTime, heatNumber);
            }
            catch (Exception e)
            {
                Burners.Diagnostics.Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "Win.DataLogger", "Saving Heat Number " + heatNumber + " Changed error.", e);
            }
        }

		/// <summary>
		/// Builds a one-row heat summary from the given package (the closing heat's last package),
		/// adds cost and per-ton figures, serializes it and stores it against the heat's start
		/// time. Any exception, such as an unknown column or a value that is not a boxed double, is
		/// logged and no resume is stored.
		/// </summary>
		private void SaveHeatResume(DateTime utcStartTime, IPackage pack)
		{
			try
			{
				MemoryStream ms = new MemoryStream();

				Table table = HeatLogsUtils.New;
				DataLine line = table.NewDataLine();

				// HeatStatus
                TimeSpan Duration = DateTime.UtcNow - utcStartTime;

                line["EndTime"] = DateTime.UtcNow;
                line["Duration"] = Duration.TotalSeconds;
				line["POn"] = pack.GetValue("HeatStatus.POn", 0);
				line["POff"] = pack.GetValue("HeatStatus.POff", 0);
				line["MWh"] = pack.GetValue("HeatStatus.MWh", 0);
				line["kWhTon"] = pack.GetValue("HeatStatus.kWhTon", 0);
				line["AvgMW"] = pack.GetValue("HeatStatus.AvgMW", 0);
				line["OperkWhTon"] = pack.GetValue("HeatStatus.OperkWhTon", 0);
				line["AvgSF"] = pack.GetValue("HeatStatus.AvgSF", 0);
				line["ChargeNumber"] = pack.GetValue("HeatStatus.ChargeNumber", 0);
				line["HeatWt"] = pack.GetValue("HeatStatus.HeatWt", 0);
				line["I2H"] = pack.GetValue("HeatStatus.I2H", 0);
				// Optional columns are filled only when the package definition contains the value;
				// the other columns are read without such a check.
				if (pack.Contains("HeatStatus.MasterProgram"))
				{
					line["MasterProgram"] = pack.GetValue("HeatStatus.MasterProgram", 0);
				}

				// Burners
				line["ConsTotGas"] = pack.GetValue("Burners.ConsTotGas", 0);
				line["ConsTotO2"] = pack.GetValue("Burners.ConsTotO2", 0);
				line["ConsTotCarbInj"] = pack.GetValue("Burners.ConsTotCarbInj", 0);
				if (pack.Contains("Burners.BurnerProgram"))
				{
					line["BurnerProgram"] = pack.GetValue("Burners.BurnerProgram", 0);
				}

				// Additions
				line["LimeCharge"] = pack.GetValue("Additions.LimeCharge", 0);
				line["DoloCharge"] = pack.GetValue("Additions.DoloCharge", 0);
				line["TopFeedDolo"] = pack.GetValue("Additions.TopFeedDolo", 0);
				line["TopFeedLime"] = pack.GetValue("Additions.TopFeedLime", 0);
				line["LimeInj"] = pack.GetValue("Additions.LimeInj", 0);
				line["TopFeedCarb"] = pack.GetValue("Additions.TopFeedCarb", 0);
				line["ChargeCarb"] = pack.GetValue("Additions.ChargeCarb", 0);
				line["DoloInj"] = pack.GetValue("Additions.DoloInj", 0);
				line["CarbInj"] = pack.GetValue("Additions.CarbInj", 0);
				line["MagnesiteCharge"] = pack.GetValue("Additions.MagnesiteCharge", 0);
				line["MagnesiteInj"] = pack.GetValue("Additions.MagnesiteInj", 0);
				line["TopFeedMagnesite"] = pack.GetValue("Additions.TopFeedMagnesite", 0);

				// Scraps
				line["ChargeCarbWt"] = pack.GetValue("Scraps.ChargeCarbWt", 0);
				line["ChargeSiWt"] = pack.GetValue("Scraps.ChargeSiWt", 0);
				line["ChargeMnWt"] = pack.GetValue("Scraps.ChargeMnWt", 0);
				line["Si"] = pack.GetValue("Scraps.Si", 0);
				line["Mn"] = pack.GetValue("Scraps.Mn", 0);
				line["Carb"] = pack.GetValue("Scraps.Carb", 0);
				line["Density"] = pack.GetValue("Scraps.Density", 0);
				line["PercInFceHeatWt"] = pack.GetValue("Scraps.PercInFceHeatWt", 0);
				line["PercInFceDRI"] = pack.GetValue("Scraps.PercInFceDRI", 0);
				line["DRIWt"] = pack.GetValue("Scraps.DRIWt", 0);

				// CarbEstim
				line["HeatCarbonSampleCount"] = pack.GetValue("CarbEstim.HeatCarbonSampleCount", 0);
				line["ScrapCarbO2Req"] = pack.GetValue("CarbEstim.ScrapCarbO2Req", 0);
				line["ScrapSiO2Req"] = pack.GetValue("CarbEstim.ScrapSiO2Req", 0);
				line["ScrapMnO2Req"] = pack.GetValue("CarbEstim.ScrapMnO2Req", 0);
				line["ChCarbO2Req"] = pack.GetValue("CarbEstim.ChCarbO2Req", 0);
				line["TFCarbO2Req"] = pack.GetValue("CarbEstim.TFCarbO2Req", 0);
				line["CinjO2Req"] = pack.GetValue("CarbEstim.CinjO2Req", 0);
				line["CH4injO2Req"] = pack.GetValue("CarbEstim.CH4injO2Req", 0);
				line["TotalO2Req"] = pack.GetValue("CarbEstim.TotalO2Req", 0);
				line["TotalO2PerTon"] = pack.GetValue("CarbEstim.TotalO2PerTon", 0);
				line["TotalO2ReqPerTon"] = pack.GetValue("CarbEstim.TotalO2ReqPerTon", 0);
				line["FreeO2PerTon"] = pack.GetValue("CarbEstim.FreeO2PerTon", 0);
				line["TempSample"] = pack.GetValue("CarbEstim.TempSample", 0);
				line["PPMSample"] = pack.GetValue("CarbEstim.PPMSample", 0);
				line["CarbSample"] = pack.GetValue("CarbEstim.CarbSample", 0);
				line["TempEstim"] = pack.GetValue("CarbEstim.TempEstim", 0);
				line["PPMEstim"] = pack.GetValue("CarbEstim.PPMEstim", 0);
				line["CarbEstim"] = pack.GetValue("CarbEstim.CarbEstim", 0);
                line["AimPPM"] = pack.GetValue("CarbEstim.AimPPM", 0);
                line["TempEstimMedQlty"] = pack.GetValue("CarbEstim.TempEstimMedQlty", 0);
                line["TempEstimBadQlty"] = pack.GetValue("CarbEstim.TempEstimBadQlty", 0);
                line["PPMEstimMedQlty"] = pack.GetValue("CarbEstim.PPMEstimMedQlty", 0);
                line["PPMEstimBadQlty"] = pack.GetValue("CarbEstim.PPMEstimBadQlty", 0);
                line["CarbEstimMedQlty"] = pack.GetValue("CarbEstim.CarbEstimMedQlty", 0);
                line["CarbEstimBadQlty"] = pack.GetValue("CarbEstim.CarbEstimBadQlty", 0);

				// Energy
				line["ElectricalkWhPerTon"] = pack.GetValue("Energy.ElectricalkWhPerTon", 0);
				line["ChemicalkWhPerTon"] = pack.GetValue("Energy.ChemicalkWhPerTon", 0);
				line["MnkWhPerTon"] = pack.GetValue("Energy.MnkWhPerTon", 0);
				line["SikWhPerTon"] = pack.GetValue("Energy.SikWhPerTon", 0);
				line["FekWhPerTon"] = pack.GetValue("Energy.FekWhPerTon", 0);
				line["CchargekWhPerTon"] = pack.GetValue("Energy.CchargekWhPerTon", 0);
				line["TFCkWhPerTon"] = pack.GetValue("Energy.TFCkWhPerTon", 0);
				line["CinjkWhPerTon"] = pack.GetValue("Energy.CinjkWhPerTon", 0);
				line["CH4kWhPerTon"] = pack.GetValue("Energy.CH4kWhPerTon", 0);
				line["EnergyInSteelkWhPerTon"] = pack.GetValue("Energy.EnergyInSteelkWhPerTon", 0);
				line["EnergyInSlagkWhPerTon"] = pack.GetValue("Energy.EnergyInSlagkWhPerTon", 0);
				line["WaterLosseskWhPerTon"] = pack.GetValue("Energy.WaterLosseskWhPerTon", 0);
				line["SideWallskWhPerTon"] = pack.GetValue("Energy.SideWallskWhPerTon", 0);
				line["RoofkWhPerTon"] = pack.GetValue("Energy.RoofkWhPerTon", 0);
				line["DuctkWhPerTon"] = pack.GetValue("Energy.DuctkWhPerTon", 0);
				line["OffGasLosseskWhPerTon"] = pack.GetValue("Energy.OffGasLosseskWhPerTon", 0);
				line["GasPreheat"] = pack.GetValue("Energy.GasPreheat", 0);
				line["GasMelting"] = pack.GetValue("Energy.GasMelting", 0);
				line["O2RatioPreheat"] = pack.GetValue("Energy.O2RatioPreheat", 0);
				line["O2RatioMelting"] = pack.GetValue("Energy.O2RatioMelting", 0);
				line["GasEnergyPreheat"] = pack.GetValue("Energy.GasEnergyPreheat", 0);
				line["GasEnergyMelting"] = pack.GetValue("Energy.GasEnergyMelting", 0);
				line["PreheatTime"] = pack.GetValue("Energy.PreheatTime", 0);
				line["MeltingTime"] = pack.GetValue("Energy.MeltingTime", 0);
				line["EnergyEfficiency"] = pack.GetValue("Energy.EnergyEfficiency", 0);
				line["UnaccountableIn"] = pack.GetValue("Energy.UnaccountableIn", 0);
				line["UnaccountableOut"] = pack.GetValue("Energy.UnaccountableOut", 0);
				line["AlkWhPerTon"] = pack.GetValue("Energy.AlkWhPerTon", 0);
				line["CarbElectrodes"] = pack.GetValue("Energy.CarbElectrodes", 0);

				// SlagAnalysis
				line["LimeCharged"] = pack.GetValue("SlagAnalysis.LimeCharged", 0);
				line["DoloCharged"] = pack.GetValue("SlagAnalysis.DoloCharged", 0);
				line["Acids"] = pack.GetValue("SlagAnalysis.Acids", 0);
				line["B3RatioActual"] = pack.GetValue("SlagAnalysis.B3RatioActual", 0);
				line["SlagQuantity"] = pack.GetValue("SlagAnalysis.SlagQuantity", 0);
				line["SlagEnergy"] = pack.GetValue("SlagAnalysis.SlagEnergy", 0);
				line["B3Target"] = pack.GetValue("SlagAnalysis.B3Target", 0);
				line["FeOMnOTarget"] = pack.GetValue("SlagAnalysis.FeOMnOTarget", 0);
				line["MgOSupSatTarget"] = pack.GetValue("SlagAnalysis.MgOSupSatTarget", 0);
				line["LimeRecomm"] = pack.GetValue("SlagAnalysis.LimeRecomm", 0);
				line["DoloRecomm"] = pack.GetValue("SlagAnalysis.DoloRecomm", 0);
				line["SlagRecomm"] = pack.GetValue("SlagAnalysis.SlagRecomm", 0);
				line["SlagEnergyRecomm"] = pack.GetValue("SlagAnalysis.SlagEnergyRecomm", 0);
				line["Al2O3"] = pack.GetValue("SlagAnalysis.Al2O3", 0);
				line["CaO"] = pack.GetValue("SlagAnalysis.CaO", 0);
				line["Cr2O3"] = pack.GetValue("SlagAnalysis.Cr2O3", 0);
				line["MgO"] = pack.GetValue("SlagAnalysis.MgO", 0);
				line["MnO"] = pack.GetValue("SlagAnalysis.MnO", 0);
				line["P2O5"] = pack.GetValue("SlagAnalysis.P2O5", 0);
				line["S"] = pack.GetValue("SlagAnalysis.S", 0);
				line["SiO2"] = pack.GetValue("SlagAnalysis.SiO2", 0);
				line["TiO2"] = pack.GetValue("SlagAnalysis.TiO2", 0);
				line["V2O5"] = pack.GetValue("SlagAnalysis.V2O5", 0);
				line["FeO"] = pack.GetValue("SlagAnalysis.FeO", 0);
				line["Temperature"] = pack.GetValue("SlagAnalysis.Temperature", 0);
				line["FeOMnOEstim"] = pack.GetValue("SlagAnalysis.FeOMnOEstim", 0);
                line["DualX"] = pack.GetValue("SlagAnalysis.DualX", 0);
                line["DualY"] = pack.GetValue("SlagAnalysis.DualY", 0);
                line["SaturationX"] = pack.GetValue("SlagAnalysis.SaturationX", 0);
                line["SaturationY"] = pack.GetValue("SlagAnalysis.SaturationY", 0);
				line["X"] = pack.GetValue("SlagAnalysis.X", 0);
				line["Y"] = pack.GetValue("SlagAnalysis.Y", 0);
                line["MgOSat"] = pack.GetValue("SlagAnalysis.MgOSat", 0);
				line["MgOSatDiff"] = pack.GetValue("SlagAnalysis.MgOSatDiff", 0);
				line["MagnesiteRecomm"] = pack.GetValue("SlagAnalysis.MagnesiteRecomm", 0);
                line["MagnesiteCharged"] = pack.GetValue("SlagAnalysis.MagnesiteCharged", 0);
                line["DoloBucketRecomm"] = pack.GetValue("SlagAnalysis.DoloBucketRecomm", 0);
                line["LimeBucketRecomm"] = pack.GetValue("SlagAnalysis.LimeBucketRecomm", 0);
                line["MagnesiteBucketRecomm"] = pack.GetValue("SlagAnalysis.MagnesiteBucketRecomm", 0);
                line["DoloInjectedRecomm"] = pack.GetValue("SlagAnalysis.DoloInjectedRecomm", 0);
                line["LimeInjectedRecomm"] = pack.GetValue("SlagAnalysis.LimeInjectedRecomm", 0);
                line["MagnesiteInjectedRecomm"] = pack.GetValue("SlagAnalysis.MagnesiteInjectedRecomm", 0);
                line["DoloTopFeedRecomm"] = pack.GetValue("SlagAnalysis.DoloTopFeedRecomm", 0);
                line["LimeTopFeedRecomm"] = pack.GetValue("SlagAnalysis.LimeTopFeedRecomm", 0);
                line["MagnesiteTopFeedRecomm"] = pack.GetValue("SlagAnalysis.MagnesiteTopFeedRecomm", 0);
				line["ChargeNumber"] = pack.GetValue("SlagAnalysis.ChargeNumber", 0);
				line["IronLosses"] = pack.GetValue("SlagAnalysis.IronLosses", 0);

				if (pack.Contains("SystemStatus.ElectricCtrlOnHeat"))
				{
					line["ElectricCtrlOnHeat"] = pack.GetValue("SystemStatus.ElectricCtrlOnHeat", 0);
					line["OxyGasCtrlOnHeat"] = pack.GetValue("SystemStatus.OxyGasCtrlOnHeat", 0);
					line["CarbonCtrlOnHeat"] = pack.GetValue("SystemStatus.CarbonCtrlOnHeat", 0);
					line["ZoloCtrlOnHeat"] = pack.GetValue("SystemStatus.ZoloCtrlOnHeat", 0);
					line["DRICtrlOnHeat"] = pack.GetValue("SystemStatus.DRICtrlOnHeat", 0);
				}

				// Operational Costs
				line["MWhCost"] = (Double)line["MWh"] * GetCostFactor("MWh");
				line["O2Cost"] = (Double)line["ConsTotO2"] * GetCostFactor("O2");
				line["GasCost"] = (Double)line["ConsTotGas"] * GetCostFactor("Gas");
				line["ChargeCarbCost"] = (Double)line["ChargeCarb"] * GetCostFactor("ChargeCarb");
				line["TopFeedCarbCost"] = (Double)line["TopFeedCarb"] * GetCostFactor("TopFeedCarb");
				// The carbon injection cost is based on ConsTotCarbInj from Burners, not on the
				// Additions CarbInj column.
				line["CarbInjCost"] = (Double)line["ConsTotCarbInj"] * GetCostFactor("CarbInj");
				line["LimeChargeCost"] = (Double)line["LimeCharge"] * GetCostFactor("LimeCharge");
				line["TopFeedLimeCost"] = (Double)line["TopFeedLime"] * GetCostFactor("TopFeedLime");
				line["LimeInjCost"] = (Double)line["LimeInj"] * GetCostFactor("LimeInj");
				line["DoloChargeCost"] = (Double)line["DoloCharge"] * GetCostFactor("DoloCharge");
				line["TopFeedDoloCost"] = (Double)line["TopFeedDolo"] * GetCostFactor("TopFeedDolo");
				line["DoloInjCost"] = (Double)line["DoloInj"] * GetCostFactor("DoloInj");
				// Group totals: carbon, lime and dolomite each sum their charge, top-feed and
				// injection costs.
				line["CarbCost"] = (Double)line["ChargeCarbCost"] +
								   (Double)line["TopFeedCarbCost"] +
								   (Double)line["CarbInjCost"];
				line["LimeCost"] = (Double)line["LimeChargeCost"] +
								   (Double)line["TopFeedLimeCost"] +
								   (Double)line["LimeInjCost"];
				line["DoloCost"] = (Double)line["DoloChargeCost"] +
								   (Double)line["TopFeedDoloCost"] +
								   (Double)line["DoloInjCost"];

				// Per-ton figures divide by HeatWt in double arithmetic, so a HeatWt of 0 stores
				// infinity or NaN instead of throwing. Example: 1.2 + 0.5 + 0.8 of carbon over
				// HeatWt 100 gives CarbonTon 0.025.
				line["CarbonTon"] = ((Double)line["ChargeCarb"] + (Double)line["TopFeedCarb"] + (Double)line["ConsTotCarbInj"]) /
									((Double)line["HeatWt"]);
				line["DoloTon"] = ((Double)line["DoloCharge"] + (Double)line["TopFeedDolo"] + (Double)line["DoloInj"]) /
									((Double)line["HeatWt"]);
				line["LimeTon"] = ((Double)line["LimeCharge"] + (Double)line["TopFeedLime"] + (Double)line["LimeInj"]) /
									((Double)line["HeatWt"]);
				line["MWhTonSpec"] = (Double)line["MWh"] /
									((Double)line["HeatWt"]);
				line["O2TonSpec"] = (Double)line["ConsTotO2"] /
									((Double)line["HeatWt"]);
				line["GasTonSpec"] = (Double)line["ConsTotGas"] /
									((Double)line["HeatWt"]);

				// The same six costs as TotalCost, divided by HeatWt; costs summing to 12000 with
				// HeatWt 120 give 100.
				line["TotalCostPerTon"] = ((Double)line["MWhCost"] +
								   (Double)line["O2Cost"] +
								   (Double)line["GasCost"] +
								   (Double)line["CarbCost"] +
								   (Double)line["LimeCost"] +
								   (Double)line["DoloCost"]) / ((Double)line["HeatWt"]);
				line["TotalCost"] = (Double)line["MWhCost"] +
								   (Double)line["O2Cost"] +
								   (Double)line["GasCost"] +
								   (Double)line["CarbCost"] +
								   (Double)line["LimeCost"] +
								   (Double)line["DoloCost"];
				// Awv
				if (pack.Contains("Awv.AwvSeverity"))
				{
					// The block is gated on Awv.AwvSeverity alone, yet it also copies Zolo and
					// Alarms values.
					line["H2O"] = pack.GetValue("Zolo.H2O", 0);
					line["H2OEstimPct"] = pack.GetValue("Zolo.H2OEstimPct", 0);
					line["H2OPctFilt"] = pack.GetValue("Zolo.H2OPctFilt", 0);
					line["AwvSeverity"] = pack.GetValue("Awv.AwvSeverity", 0);
					line["AwvRefPosIntegral"] = pack.GetValue("Awv.AwvRefPosIntegral", 0);
					line["AwvRefPosNIntegral"] = pack.GetValue("Awv.AwvRefPosNIntegral", 0);
					line["AwvMeltPosIntegral"] = pack.GetValue("Awv.AwvMeltPosIntegral", 0);
					line["AwvMeltPosNIntegral"] = pack.GetValue("Awv.AwvMeltPosNIntegral", 0);
					line["AwvPHPosIntegral"] = pack.GetValue("Awv.AwvPHPosIntegral", 0);
					line["AwvPHPosNIntegral"] = pack.GetValue("Awv.AwvPHPosNIntegral", 0);
					line["AbnormalVapor"] = pack.GetValue("Alarms.AbnormalVapor", 0);
					line["AbnormalVaporWarning"] = pack.GetValue("Alarms.AbnormalVaporWarning", 0);
					line["AlarmProbability"] = pack.GetValue("Awv.AlarmProbability", 0);
					line["AwvRefPosIntLimitH"] = pack.GetValue("Awv.AwvRefPosIntLimitH", 0);
					line["AwvRefPosNIntLimitH"] = pack.GetValue("Awv.AwvRefPosNIntLimitH", 0);
					line["AwvRefPosIntLimitHH"] = pack.GetValue("Awv.AwvRefPosIntLimitHH", 0);
					line["AwvRefPosNIntLimitHH"] = pack.GetValue("Awv.AwvRefPosNIntLimitHH", 0);
					line["AwvMeltPosIntLimitH"] = pack.GetValue("Awv.AwvMeltPosIntLimitH", 0);
					line["AwvMeltPosNIntLimitH"] = pack.GetValue("Awv.AwvMeltPosNIntLimitH", 0);
					line["AwvMeltPosIntLimitHH"] = pack.GetValue("Awv.AwvMeltPosIntLimitHH", 0);
					line["AwvMeltPosNIntLimitHH"] = pack.GetValue("Awv.AwvMeltPosNIntLimitHH", 0);
					line["AwvPHPosIntLimitH"] = pack.GetValue("Awv.AwvPHPosIntLimitH", 0);
					line["AwvPHPosNIntLimitH"] = pack.GetValue("Awv.AwvPHPosNIntLimitH", 0);
					line["AwvPHPosIntLimitHH"] = pack.GetValue("Awv.AwvPHPosIntLimitHH", 0);
					line["AwvPHPosNIntLimitHH"] = pack.GetValue("Awv.AwvPHPosNIntLimitHH", 0);
				}
				table.Add(line);
				// The single row is serialized into the memory stream, and its bytes are what the
				// service receives.
				table.Serialize(ms);

                _heatLogsService.SetHeatResume(utcStartTime, ms.ToArray());
			}
			catch (Exception e)
			{
                Burners.Diagnostics.Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "Win.DataLogger", "Saving Heat Resume.", e);
			}
		}

		/// <summary>
		/// Stores one carbon-estimation row for the current package, with the heat number built
		/// from the HeatStatus registers. Errors are logged and swallowed so the remaining event
		/// checks in DoEventLog still run.
		/// </summary>
		private void SaveCarbEstim(DateTime utcTimestamp, Burners.LogPackage.Package pack)
		{
			try
			{
				MemoryStream ms = new MemoryStream();

				Table table = CarbonEstimationUtils.New;
				DataLine line = table.NewDataLine();

				// Convert.ToUInt16 rounds the double and throws OverflowException for values
				// outside 0 to 65535; that exception ends up in the catch below.
				line["SampleCount"] = Convert.ToUInt16(pack.GetValue("CarbEstim.SampleCount", 0));
				line["Timestamp"] = utcTimestamp;
                Int64 heatNumber = Burners.Data.Misc.GetHeatNumber(
						Convert.ToInt32(pack.GetValue("HeatStatus.HeatNumber1", 0)),
						Convert.ToInt32(pack.GetValue("HeatStatus.HeatNumber2", 0)),
						Convert.ToInt32(pack.GetValue("HeatStatus.HeatNumber3", 0)),
						Convert.ToInt32(pack.GetValue("HeatStatus.HeatNumber4", 0)));
                line["HeatNumber"] = heatNumber;
				line["HeatCarbonSampleCount"] = pack.GetValue("CarbEstim.HeatCarbonSampleCount", 0);
				line["ScrapCarbO2Req"] = pack.GetValue("CarbEstim.ScrapCarbO2Req", 0);
				line["ScrapSiO2Req"] = pack.GetValue("CarbEstim.ScrapSiO2Req", 0);
				line["ScrapMnO2Req"] = pack.GetValue("CarbEstim.ScrapMnO2Req", 0);
				line["ChCarbO2Req"] = pack.GetValue("CarbEstim.ChCarbO2Req", 0);
				line["TFCarbO2Req"] = pack.GetValue("CarbEstim.TFCarbO2Req", 0);
				line["CinjO2Req"] = pack.GetValue("CarbEstim.CinjO2Req", 0);
				line["CH4injO2Req"] = pack.GetValue("CarbEstim.CH4injO2Req", 0);
				line["TotalO2Req"] = pack.GetValue("CarbEstim.TotalO2Req", 0);
				line["TotalO2PerTon"] = pack.GetValue("CarbEstim.TotalO2PerTon", 0);
				line["TotalO2ReqPerTon"] = pack.GetValue("CarbEstim.TotalO2ReqPerTon", 0);
				line["FreeO2PerTon"] = pack.GetValue("CarbEstim.FreeO2PerTon", 0);
				line["TempSample"] = pack.GetValue("CarbEstim.TempSample", 0);
				line["PPMSample"] = pack.GetValue("CarbEstim.PPMSample", 0);
				line["CarbSample"] = pack.GetValue("CarbEstim.CarbSample", 0);
				line["TempEstim"] = pack.GetValue("CarbEstim.TempEstim", 0);
				line["PPMEstim"] = pack.GetValue("CarbEstim.PPMEstim", 0);
				line["CarbEstim"] = pack.GetValue("CarbEstim.CarbEstim", 0);
				table.Add(line);

				table.Serialize(ms);

				_eventLogsService.SaveCarbEstim(ms.ToArray());
			}
			catch (Exception e)
			{
                Burners.Diagnostics.Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "Win.DataLogger", "Saving Carbon Estimation event.", e);
			}
		}

		/// <summary>
		/// Follows the same pattern as SaveCarbEstim for a slag sample. The heat number and all
		/// values come from the SlagSample registers, and SlagCount is stored as SampleCount.
		/// </summary>
		private void SaveSlagSample(DateTime utcTimestamp, Burners.LogPackage.Package pack)
		{
			try
			{
				MemoryStream ms = new MemoryStream();

				Table table = SlagSampleUtils.New;
				DataLine line = table.NewDataLine();

				line["SampleCount"] = Convert.ToUInt16(pack.GetValue("SlagSample.SlagCount", 0));
				line["Timestamp"] = utcTimestamp;
				Int64 heatNumber = Burners.Data.Misc.GetHeatNumber(
						Convert.ToInt32(pack.GetValue("SlagSample.HeatNumber1", 0)),
						Convert.ToInt32(pack.GetValue("SlagSample.HeatNumber2", 0)),
						Convert.ToInt32(pack.GetValue("SlagSample.HeatNumber3", 0)),
						Convert.ToInt32(pack.GetValue("SlagSample.HeatNumber4", 0)));
				line["HeatNumber"] = heatNumber;
				line["ChargeNumber"] = pack.GetValue("SlagSample.ChargeNumber", 0);
				line["LimeCharged"] = pack.GetValue("SlagSample.LimeCharged", 0);
				line["DoloCharged"] = pack.GetValue("SlagSample.DoloCharged", 0);
				line["Acids"] = pack.GetValue("SlagSample.Acids", 0);
				line["B3RatioActual"] = pack.GetValue("SlagSample.B3RatioActual", 0);
				line["SlagQuantity"] = pack.GetValue("SlagSample.SlagQuantity", 0);
				line["SlagEnergy"] = pack.GetValue("SlagSample.SlagEnergy", 0);
				line["B3Target"] = pack.GetValue("SlagSample.B3Target", 0);
				line["FeOMnOTarget"] = pack.GetValue("SlagSample.FeOMnOTarget", 0);
				line["MgOSupSatTarget"] = pack.GetValue("SlagSample.MgOSupSatTarget", 0);
				line["LimeRecommended"] = pack.GetValue("SlagSample.LimeRecommended", 0);
				line["DoloRecommended"] = pack.GetValue("SlagSample.DoloRecommended", 0);
				line["Al2O3"] = pack.GetValue("SlagSample.Al2O3", 0);
				line["CaO"] = pack.GetValue("SlagSample.CaO", 0);
				line["Cr2O3"] = pack.GetValue("SlagSample.Cr2O3", 0);
				line["MgO"] = pack.GetValue("SlagSample.MgO", 0);
				line["MnO"] = pack.GetValue("SlagSample.MnO", 0);
				line["P2O5"] = pack.GetValue("SlagSample.P2O5", 0);
				line["S"] = pack.GetValue("SlagSample.S", 0);
				line["SiO2"] = pack.GetValue("SlagSample.SiO2", 0);
				line["TiO2"] = pack.GetValue("SlagSample.TiO2", 0);
				line["V2O5"] = pack.GetValue("SlagSample.V2O5", 0);
				line["FeO"] = pack.GetValue("SlagSample.FeO", 0);
				line["Temperature"] = pack.GetValue("SlagSample.Temperature", 0);
				line["B3Sample"] = pack.GetValue("SlagSample.B3Sample", 0);
				line["DoloSample"] = pack.GetValue("SlagSample.DoloSample", 0);
				line["LimeSample"] = pack.GetValue("SlagSample.LimeSample", 0);
				line["MgOSat"] = pack.GetValue("SlagSample.MgOSat", 0);
				line["MgOSatDiff"] = pack.GetValue("SlagSample.MgOSatDiff", 0);
				line["X"] = pack.GetValue("SlagSample.X", 0);
				line["Y"] = pack.GetValue("SlagSample.Y", 0);
                line["DualX"] = pack.GetValue("SlagSample.DualX", 0);
                line["DualY"] = pack.GetValue("SlagSample.DualY", 0);
                line["SaturationX"] = pack.GetValue("SlagSample.SaturationX", 0);
                line["SaturationY"] = pack.GetValue("SlagSample.SaturationY", 0);                
				line["kWhTon"] = pack.GetValue("SlagSample.kWhTon", 0);
				line["POn"] = pack.GetValue("SlagSample.POn", 0);
				line["ArcEfficiency"] = pack.GetValue("SlagSample.ArcEfficiency", 0);
				line["PPMSample"] = pack.GetValue("SlagSample.PPMSample", 0);
				line["CarbSample"] = pack.GetValue("SlagSample.CarbSample", 0);
				line["IronLosses"] = pack.GetValue("SlagSample.IronLosses", 0);

				table.Add(line);

				table.Serialize(ms);

				_eventLogsService.SaveSlagSample(ms.ToArray());
			}
			catch (Exception e)
			{
                Burners.Diagnostics.Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "Win.DataLogger", "Saving Slag Sample event.", e);
			}
		}

		/// <summary>
		/// Stores only the event time and the HeatStatus heat number, using the water-leak event
		/// table and service call.
		/// </summary>
		private void SaveAbnormalVaporEvent(DateTime utcTimestamp, Burners.LogPackage.Package pack)
		{
			try
			{
				MemoryStream ms = new MemoryStream();

				Table table = WaterLeakEventUtils.New_WLD;
				DataLine line = table.NewDataLine();

				line["Timestamp"] = utcTimestamp;
				Int64 heatNumber = Burners.Data.Misc.GetHeatNumber(
						Convert.ToInt32(pack.GetValue("HeatStatus.HeatNumber1", 0)),
						Convert.ToInt32(pack.GetValue("HeatStatus.HeatNumber2", 0)),
						Convert.ToInt32(pack.GetValue("HeatStatus.HeatNumber3", 0)),
						Convert.ToInt32(pack.GetValue("HeatStatus.HeatNumber4", 0)));
				line["HeatNumber"] = heatNumber;

				table.Add(line);

				table.Serialize(ms);

				_eventLogsService.SaveWaterLeakDetection(ms.ToArray());
			}
			catch (Exception e)
			{
                Burners.Diagnostics.Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "Win.DataLogger", "Saving Carbon Estimation event.", e);
			}
		}

		/// <summary>
		/// Saves current HeatLogState in disk.
		/// </summary>
		/// <param name="path">Path where the data is going to be stored.</param>
		/// <param name="state">The State.</param>
		/// <returns>true if successful</returns>
		private Boolean SaveStateToDisk(string path, HeatLogState state)
		{
			FileStream fs = null;
			try
			{
				fs = new FileStream(path, FileMode.OpenOrCreate);
				var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bf.Serialize(fs, _heatLog);
				return true;
			}
			catch (Exception e)
			{
                Burners.Diagnostics.Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "Win.DataLogger", "on SaveStateToDisk", e.Message + ": " + e.StackTrace, false, true, 1, true);
			}
			finally
			{
				if (fs != null)
				{
					fs.Close();
				}
			}
			return false;
		}

		/// <summary>
		/// Gets the Log State from file in disk.
		/// </summary>
		/// <param name="path">Path where is located the file</param>
		/// <returns>HeatLogState if file could be deserialized. null otherwise.</returns>
		private HeatLogState GetStateFromDisk(string path)
		{
			HeatLogState ret = null;

			if (File.Exists(path))
			{
				FileStream fs = null;
				try
				{
					fs = new FileStream(path, FileMode.Open);
					var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					ret = (HeatLogState)bf.Deserialize(fs);
				}
				catch (Exception e)
				{
                    Burners.Diagnostics.Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "Win.DataLogger", "on GetStateFromDisk", e.Message + ": " + e.StackTrace, false, true, 1, true);
				}
				finally
				{
					if (fs != null)
					{
						fs.Close();
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Looks up a factor in the CostFactors collection under the costs lock, so a watcher
		/// reload cannot replace the model mid-lookup. A missing name, a missing collection or a
		/// non-double value is logged and gives 0, which zeroes that cost in SaveHeatResume.
		/// </summary>
		private double GetCostFactor(string name)
		{
			lock (_costsSyncObj)
			{
				try
				{
					Collection costs = (Collection)_costsModel["CostFactors"];
					return (double)costs[name];
				}
				catch (Exception e)
				{
					Burners.Diagnostics.Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "Win.DataLogger", "Could not get operation cost factor.", "Name: " + name + ". " + e.Message + ". " + e.StackTrace);
					return 0D;
				}
			}
		}

		/// <summary>
		/// Runs on a watcher thread. The existence check skips events that fire while the file is
		/// absent. The reload holds the costs lock, and if reading fails, loadConfigModel leaves
		/// the previous model in place.
		/// </summary>
		private void fsCostsWatcher_OnChanged(object sender, System.IO.FileSystemEventArgs e)
		{
			if (File.Exists(_costsPath))
			{
				lock (_costsSyncObj)
				{
					loadConfigModel(ref _costsModel, _costsPath);
				}
			}
		}

		/// <summary>
		/// Same as the costs handler, for general settings; a successful reload is seen by the next
		/// scan's alarm check.
		/// </summary>
		private void fsGenSettWatcher_OnChanged(object sender, System.IO.FileSystemEventArgs e)
		{
			if (File.Exists(_genSettPath))
			{
				lock (_genSettSyncObj)
				{
					loadConfigModel(ref _genSettModel, _genSettPath);
				}
			}
		}

        /// <summary>
        /// Sends the alarm three ways in order: the alarms logger, an AlarmMessage call on the
        /// remote object over the ipc channel, and the diagnostics log. If an earlier step throws,
        /// the later ones are skipped and the exception is logged instead.
        /// </summary>
        private void PublishAlarm(Burners.Alarms.Priority priority, DateTime utcTimestamp, string message, string innerData)
		{
			try
			{
				Burners.Alarms.AlarmsLogger.Instance.Publish(priority, utcTimestamp, "Smart Furnace Control", message, innerData);

				// Activator.GetObject only creates a proxy; the channel is contacted when Execute
				// runs, so an unreachable endpoint surfaces there and lands in the catch.
				IRemoteObj obj = (IRemoteObj)Activator.GetObject(typeof(IRemoteObj), "ipc://ConnMgrChannel/RemoteObject");
				obj.Execute("AlarmMessage", new Object[] { 
					(Int32)Burners.Alarms.Priority.HighHigh, 
					utcTimestamp, 
					"Smart Furnace Control", 
					message, 
					innerData });

                Burners.Diagnostics.Logger.Instance.Publish(Priority.Info, utcTimestamp, "Win.DataLogger", message, innerData, true, true);
			}
			catch (Exception e)
			{
				Burners.Diagnostics.Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "Win.DataLogger", e, false, true);
			}
		}

        #region IDisposable Members
		bool disposed = false;
		/// <summary>
		/// Releases both service objects and the current heat log state; it does not stop the
		/// logger thread, so call Stop before disposing.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					if (_eventLogsService != null)
					{
						_eventLogsService.Dispose();
					}
					if (_heatLogsService != null)
					{
						_heatLogsService.Dispose();
					}
					if (_heatLog != null)
					{
						_heatLog.Dispose();
					}
				}
			}
		}
		#endregion

	}
}
