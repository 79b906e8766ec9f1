/*
 * Runs a Modbus TCP slave on its own thread and exposes part of its holding registers to the rest
 * of the service. Start launches Run, which reads the primary register map (fetched from the
 * configuration service with a local-file fallback), derives the address window from it, creates
 * the data store and starts listening, then sleeps until Stop interrupts it. Registers and
 * SetRegisterValue read and write the shared data store under _syncObject. Stop clears _running
 * first, so a slave restart that is retrying gives up. Dispose releases the configuration service
 * client.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Modbus.Data;
using Modbus.Device;
using System.Collections.Generic;
using System.Globalization;
using Burners.Diagnostics;
using Burners.LogPackage;

namespace Burners.DataServer
{
	public sealed class ModbusServer : IDisposable
	{
		public const byte UnitId = 1;
		public const int ModbusPort = 502;
        public const int RWTimeout = 15;
		
        public const byte WriteMultipleRegisters = 16;
        public const string MapRootNode = "/BurnersModbusMap";
        

        /// <summary>
        /// {0} takes the map postfix, so "International" reads BurnersObjectsMapInternational.xml
        /// from the Web folder two levels above the base directory.
        /// </summary>
        public readonly string MapFile = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../Web/BurnersObjectsMap{0}.xml");

        /// <summary>
        /// Serialises every access to _data.HoldingRegisters between the register accessors.
        /// </summary>
        private object _syncObject = new object();
        /// <summary>
        /// Leading characters stripped from map startAddress values before parsing, so "40010"
        /// becomes 10.
        /// </summary>
        private char[] param = new char[]{'4'};

        private Burners.Win.DataServer.ConfigurationService.Configuration _configurationService = new Burners.Win.DataServer.ConfigurationService.Configuration();

        private static ModbusServer _instance;

		private Thread _thread;
        private bool _running;

        private TcpListener _tcpListener;
        private ModbusSlave _modbusSlave;
        /// <summary>
        /// Assigned on the Modbus thread in Run and read by callers on other threads.
        /// </summary>
        private volatile DataStore _data;

        private PackageDefinition[] _packDefinition;
        /// <summary>
        /// Window set by LoadXMLMap: the lowest start address and the highest start address plus
        /// that object's child count.
        /// </summary>
        private ushort _firstAddress=0;
        private ushort _lastAddress=0;

        #region Singleton
		
        private ModbusServer()
		{
		}
        public static ModbusServer Instance 
		{
			get
			{
				if(_instance == null)
				{
					_instance = new ModbusServer();
				}
				return _instance;
			}
		}
		#endregion

        #region Public

        public PackageDefinition[] PackageDefinition 
		{
			get
			{
				// Built on first access, with two configuration service fetches that can each take
				// several seconds; index 0 is the default map, index 1 the International one.
				if(_packDefinition == null)
				{
					_packDefinition = new PackageDefinition[2];
					_packDefinition[0] = new PackageDefinition(GetXMLMap(null));
					_packDefinition[1] = new PackageDefinition(GetXMLMap("International"));
				}
				return _packDefinition;
			}
		}
		public bool IsRunning { get { return _running; } }
		
        public void Start()
		{
			_thread = new Thread(Run);
			_thread.Name = "Win.ModbusServer";
			_thread.Start();
		}
        public void Stop()
		{
			// Cleared first so that a StartSlave retry loop stops restarting.
			_running = false;
			// Run calls Stop from the Modbus thread itself (start failed, or Stop's own interrupt caught there):
			// that thread must not interrupt and join itself.
			if (Thread.CurrentThread != _thread)
			{
				_thread.Interrupt();
				_thread.Join(2000);
			}
			StopSlave();
		}
		#endregion

        #region Privat

        private void Run()
		{
			try
			{
                //XML MAP
                if (!LoadXMLMap(PackageDefinition[0].XmlDefinition))
				{
					Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "Win.ModbusServer", "Map could not be loaded.");
					throw new Exception("Map could not be loaded.");
				}
                //Modbus DataStore

                _data = DataStoreFactory.CreateDefaultDataStore();
				
                _running = true;
                StartSlave();
				
                // Keeps the thread alive. Stop's Interrupt throws ThreadInterruptedException here;
                // the catch logs it and calls Stop on this thread.
                Thread.Sleep(Timeout.Infinite); // Wait forever
			}
			catch(Exception ex)
			{
				Logger.Instance.Publish(Priority.Emergency, DateTime.UtcNow, "Win.ModbusServer", ex.Message, _thread.Name + " " + ex.StackTrace, false, true);
				Stop();
			}
		}
		private void StartSlave()
		{
			if(_tcpListener!=null)
            {
				// Releases any earlier listener so port 502 can be bound again.
				_tcpListener.Stop();
			}

			try
			{
				_tcpListener = new TcpListener(IPAddress.Any, ModbusPort);
				_tcpListener.Start();

				_modbusSlave = ModbusTcpSlave.CreateTcp(UnitId, _tcpListener);
				_modbusSlave.DataStore = _data; // _data from singleton
            	_modbusSlave.Listen();
				Logger.Instance.Publish(Priority.Informational, DateTime.UtcNow, "Win.ModbusServer", "Modbus slave listening.");
			}
			catch(Exception ex)
			{
				Logger.Instance.Publish(Priority.Emergency, DateTime.UtcNow,"Win.ModbusServer", ex.Message, _thread.Name + " " + ex.StackTrace, false, true);
				// On failure, cleans up, waits 500 ms and retries recursively while _running is
				// still true.
				StopSlave();
				Thread.Sleep(500);
				if(_running)
				{
					StartSlave();
				}
			}
		}
		private void StopSlave()
		{
			if(_tcpListener!=null)
            {
				_tcpListener.Stop();
			}			

			// Closes each connected master; close errors are ignored so the rest are still closed.
			foreach(TcpClient client in  ModbusTcpSlave.Masters)
			{
				try
				{
					client.Client.Close();
					client.Close();
				}
				catch
				{}
			}
			_tcpListener = null;
		}

        #endregion

        #region Control Map instance

        
		public ushort[] Registers
		{
			get
			{
                // Example: first 10 and last 43 give 33 registers, copied from holding-register
                // indexes 10 to 42. Before Run has loaded the map both are 0 and an empty array
                // comes back.
                int regsize = (int) (_lastAddress - _firstAddress);
                ushort[] t_buf = new ushort[regsize];
				try
				{
					if(_data!=null) 
					{
						lock(_syncObject) 
						{
	                        // Takes a full snapshot inside the lock, then slices out the window.
	                        ushort[] t_data = new ushort[_data.HoldingRegisters.Count];
	                        _data.HoldingRegisters.CopyTo(t_data, 0);
							Array.Copy(t_data, _firstAddress, t_buf, 0, regsize);	// Watch out!!!! Copy First (of 33)
						}
					}
				}
				catch(Exception ex)
				{
					// On failure the error is logged and the zero-filled buffer is still returned.
					Logger.Instance.Publish(Priority.Emergency, DateTime.UtcNow, "Win.ModbusServer", "Reading Holding Registers", ex);
				}
				return t_buf;
			}
			set
			{
				lock(_syncObject)
				{
					// Writes begin at index 1, with no _firstAddress offset: value[0] goes to
					// index 1 and value[2] to index 3.
					for(int i=1; i<=value.Length; i++)
					{
						_data.HoldingRegisters[i] = value[i-1];
					}
				}
			}
		}

        public void SetRegisterValue(ushort value, int addr)
        {
            lock (_syncObject)
            {
                // The check uses addr, but the write goes to addr+1; addr 0 sets index 1.
                if (addr < _data.HoldingRegisters.Count)
                {
                    _data.HoldingRegisters[addr+1] = value;
                }
            }
        }
    

        #endregion

        #region Control XML Map Objects

        private string GetXMLMap(string postfix)
		{
            if (postfix == null) { postfix = String.Empty; }
            string retval = string.Empty;
            // Up to five tries, with a 1 s pause after each empty result, the last one included.
            int loopindex = 5;
			do
			{
				try
				{
					retval = _configurationService.GetSpecificXMLMap(postfix);
				}
				catch
				{}

                // Sleep if we have a problem
                if (String.IsNullOrEmpty(retval)) Thread.Sleep(1000);

                //  leave the loop if we have a map
                if (String.IsNullOrEmpty(retval) == false) break;
            }
            while (--loopindex > 0);

            if (String.IsNullOrEmpty(retval))
			{
                Logger.Instance.Publish(Priority.Warning, DateTime.UtcNow, "Win.ModbusServer", "Could not retrieve map, loading local copy.");
				try
				{
                    // Reached only when every try came back empty. If the file also fails, the
                    // empty string is returned and LoadXMLMap then returns false.
                    retval = File.ReadAllText(String.Format(MapFile, postfix));
				}
				catch(Exception ex)
				{
					Logger.Instance.Publish(Priority.Emergency, DateTime.UtcNow, "Win.ModbusServer", "There was an error loading local map copy. Exiting", ex);
					return retval;
				}
			}
            return retval;
        }
        private bool LoadXMLMap(string xmlMap)
        {
            try
            {
                
                XmlDocument xmldoc = new XmlDocument();
                // Stops the map from resolving external resources such as DTDs.
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(xmlMap);
                
                XPathNavigator xpathNav = xmldoc.CreateNavigator();
                xpathNav = xpathNav.SelectSingleNode(MapRootNode);

                String xpathexpr = String.Empty;
                String attribvalue = String.Empty;

                {
                    xpathexpr  = "object[string-length(@startAddress)>0]";
                    // Picks the object whose startAddress is below that of every sibling, which is
                    // the smallest start address.
                    xpathexpr += "[not(@startAddress >= preceding-sibling::object/@startAddress) and not(@startAddress >= following-sibling::object/@startAddress)]";

                    attribvalue = xpathNav.SelectSingleNode(xpathexpr).GetAttribute("startAddress",String.Empty);

                    _firstAddress = UInt16.Parse(attribvalue.TrimStart(param), CultureInfo.InvariantCulture);
                }
                {
                    xpathexpr = "object[string-length(@startAddress)>0]";
                    // Mirror of the earlier query: picks the object with the largest start
                    // address.
                    xpathexpr += "[not(@startAddress <= preceding-sibling::object/@startAddress) and not(@startAddress <= following-sibling::object/@startAddress)]";

                    XPathNavigator pathnav4attribvalue = xpathNav.SelectSingleNode(xpathexpr);

                    attribvalue = pathnav4attribvalue.GetAttribute("startAddress", String.Empty);

                    _lastAddress = UInt16.Parse(attribvalue.TrimStart(param), CultureInfo.InvariantCulture);

                    // add the size of the last group
                    _lastAddress += (UInt16)pathnav4attribvalue.SelectChildren(XPathNodeType.All).Count;
                }

                return true;
            }
            catch (Exception ex)
            {
                // A map with no matching root or objects leaves a null navigator; that error is
                // logged here and gives false.
                Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "Win.ModbusServer", ex);
            }
            
            return false;
        }
        #endregion

        #region IDisposable
        private bool disposed = false;
        
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }
        
        
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // ReSharper disable RedundantCast
                    ((IDisposable)this._configurationService).Dispose();
                    // ReSharper restore RedundantCast
                }
            }
        }

        #endregion

    }		
}
