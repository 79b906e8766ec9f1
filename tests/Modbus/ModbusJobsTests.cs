using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Modbus.Data;
using Modbus.Device;
using Xunit;

namespace Burners.Tests.Modbus
{
	public class ModbusJobsTests
	{
		// The PLC simulator writes map register 40018 and register 20 into a slave set up as ModbusServer.StartSlave does;
		// the store holds map register n at HoldingRegisters[n], and a master reads it back at protocol address n-1, as 002 does.
		[Fact]
		public void PlcWritesReachTheSlaveStoreAndAMasterReadsThemAtAddressMinusOne()
		{
			DataStore data = DataStoreFactory.CreateDefaultDataStore();
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			ModbusSlave slave = ModbusTcpSlave.CreateTcp(1, listener);
			slave.DataStore = data;
			slave.Listen();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			string script = Path.GetTempFileName();
			try
			{
				File.WriteAllText(script, "# register value wait\n40018 5 0\n20 65535 0.1\n");
				string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlcSimulator.exe");
				using (Process p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + script + "\" 127.0.0.1 " + port) { UseShellExecute = false }))
				{
					p.WaitForExit();
					Assert.Equal(0, p.ExitCode);
				}
				Assert.Equal(5, data.HoldingRegisters[18]);
				Assert.Equal(65535, data.HoldingRegisters[20]);

				using (TcpClient client = new TcpClient())
				{
					client.Connect(IPAddress.Loopback, port);
					ModbusIpMaster master = ModbusIpMaster.CreateTcp(client);
					Assert.Equal(new ushort[] { 5, 0, 65535 }, master.ReadHoldingRegisters(17, 3));
					Assert.Contains(ModbusTcpSlave.Masters, c => c.Client.RemoteEndPoint.Equals(client.Client.LocalEndPoint));
				}
			}
			finally
			{
				File.Delete(script);
				listener.Stop();
			}
		}
	}
}
