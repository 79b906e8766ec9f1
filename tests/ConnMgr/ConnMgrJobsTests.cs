/*
 * Runs end-to-end tests of the connection manager. A class fixture registers IPC server channels
 * under the Assistant, Monitor and DataServer port names, publishes itself as their shared remote
 * object and starts the manager. Each test then opens TCP HMI clients to port 10102 and sends
 * length-prefixed serialized Composite messages. It checks the replies and the commands the
 * fixture recorded. xUnit gives every test in the class the same fixture instance, so Calls
 * accumulates across tests and each test looks for its own entry with Contains rather than by
 * position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using Burners.Win.ConnMgr;
using Burners.Win.Ipc;
using Kernel.Message;
using Xunit;

namespace Burners.Tests.ConnMgr
{
	/// <summary>
	/// Starts ConnectionManager on its own constant port 10102 (so no ConnMgr may run during the tests; it
	/// cannot be started twice in a process) and takes the place of the Assistant, the Monitor and the
	/// DataServer on their IPC ports, keeping what ConnMgr sends them. Stops both on Dispose.
	/// </summary>
	public class ConnMgrHub : MarshalByRefObject, IRemoteObj, IDisposable
	{
		/// <summary>
		/// Holds every Execute the manager forwards, in arrival order, as "command: value". Tests
		/// read it under a lock on the list itself, the same lock Execute takes.
		/// </summary>
		public readonly List<string> Calls = new List<string>();
		/// <summary>
		/// Keeps the last value given to each command, so a Query for a name set earlier returns
		/// it. A Query for a name never set throws KeyNotFoundException from the dictionary lookup.
		/// </summary>
		private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
		private readonly List<IChannel> _channels = new List<IChannel>();

		public ConnMgrHub()
		{
			foreach (string port in new string[] { "AssistantServiceChannel", "MonitorServiceChannel", "DataServerChannel" })
				_channels.Add(new IpcServerChannel(port, port));
			_channels.Add(new IpcClientChannel());
			foreach (IChannel channel in _channels)
				ChannelServices.RegisterChannel(channel, false);
			// The object is published once under one URI, which each registered channel exposes,
			// so the same object answers as Assistant, Monitor and DataServer.
			RemotingServices.Marshal(this, "RemoteObject");
			ConnectionManager.Instance.Start();
			Thread.Sleep(500); // until its thread listens
		}

		public void Execute(string command) { Execute(command, new object[0]); }
		public void Execute(string command, params object[] args)
		{
			// A byte array is logged by its length only, so the upgrade test can match "Upgrade:
			// 1234 bytes" without comparing contents.
			lock (Calls) Calls.Add(command + ": " + (args[0] is byte[] ? ((byte[])args[0]).Length + " bytes" : args[0]));
			_values[command] = args[0];
		}
		public object Query(string command) { return Query(command, new object[0]); }
		public object Query(string command, params object[] args)
		{
			// The trends answer has a StartTime one hour before the time passed as the first
			// argument, which is what the trends test expects for its HmiTimeNow.
			if (command == "TrendsRequest")
			{
				Composite package = new Composite("TrendsPackage");
				package.Properties["StartTime"] = ((DateTime)args[0]).AddHours(-1);
				return MessageHandler.Serialize(package);
			}
			// The services answer has two entries, so the services test can check the second one
			// (D1). The GetInfo answer has only one (D0).
			if (command == "GetServicesInfo") return new string[] { "Burners.Win.ConnMgr.exe: Running", "Burners.Win.DataServer.exe: Stopped" };
			if (command == "GetInfo") return new string[] { "Processors: 4" };
			return _values[command];
		}
		/// <summary>
		/// Returning a null lease keeps the published object alive for the whole run instead of
		/// letting it expire after remoting's default lease time.
		/// </summary>
		public override object InitializeLifetimeService() { return null; }

		public void Dispose()
		{
			ConnectionManager.Instance.Stop();
			RemotingServices.Disconnect(this);
			foreach (IChannel channel in _channels)
				ChannelServices.UnregisterChannel(channel);
		}
	}

	/// <summary>An HMI on the hub: frames are a native-endian Int32 length and the MessageHandler bytes.</summary>
	public class Hmi : IDisposable
	{
		/// <summary>
		/// The connection is made in the field initializer, so the fixture's manager must already
		/// be listening on 10102 when an Hmi is created.
		/// </summary>
		private readonly TcpClient _tcp = new TcpClient("127.0.0.1", 10102);

		public Hmi()
		{
			// A read that waits more than 5 s throws IOException, so a missing reply fails Receive
			// instead of hanging the test.
			_tcp.ReceiveTimeout = 5000;
			Thread.Sleep(300); // until ConnectionManager (50 ms poll) has accepted it
		}

		public void Send(Composite message)
		{
			byte[] body = MessageHandler.Serialize(message);
			// BitConverter writes the length in the machine's byte order. On a little-endian
			// machine this matches what Receive reads back with BinaryReader, which always reads
			// little-endian.
			Write(BitConverter.GetBytes(body.Length), 0, 4);
			Write(body, 0, body.Length);
		}

		public void Write(byte[] bytes, int offset, int count) { _tcp.GetStream().Write(bytes, offset, count); }

		/// <summary>Reads frames until one named <paramref name="name"/> comes (IOException after 5 s).</summary>
		public Composite Receive(string name)
		{
			// Frames with other names are read and dropped. This lets a test wait for its reply
			// while broadcasts to this HMI also arrive.
			BinaryReader reader = new BinaryReader(_tcp.GetStream());
			while (true)
			{
				Composite message = MessageHandler.Unserialize(reader.ReadBytes(reader.ReadInt32()));
				if (message.Name == name) return message;
			}
		}

		public void Dispose() { _tcp.Close(); }
	}

	/// <summary>
	/// Tests that check Calls sleep first, giving the manager time to forward the HMI's message to
	/// the hub.
	/// </summary>
	public class ConnMgrJobsTests : IClassFixture<ConnMgrHub>
	{
		private readonly ConnMgrHub _hub;

		public ConnMgrJobsTests(ConnMgrHub hub)
		{
			_hub = hub;
		}

		[Fact]
		public void SpreadMsgOfOneHmiReachesTheOtherHmis()
		{
			using (Hmi a = new Hmi())
			using (Hmi b = new Hmi())
			{
				Composite spread = new Composite("SpreadMsg");
				spread.Properties["Text"] = "heat 42 closed";
				// Only b is read, so the test does not check whether the sender also gets its own
				// message back.
				a.Send(spread);

				Assert.Equal("heat 42 closed", b.Receive("SpreadMsg").Properties["Text"]);
			}
		}

		[Fact]
		public void TrendsRequestIsAnsweredWithTheDataServersTrendsPackage()
		{
			using (Hmi hmi = new Hmi())
			{
				// HmiTimeNow reaches the hub's Query as its first argument, so the expected
				// StartTime is exactly one hour earlier.
				DateTime now = new DateTime(2024, 5, 1, 12, 0, 0, DateTimeKind.Utc);
				Composite request = new Composite("TrendsRequest");
				request.Properties.Add("HmiTimeNow", now);
				hmi.Send(request);

				Assert.Equal(now.AddHours(-1), hmi.Receive("TrendsPackage").Properties["StartTime"]);
			}
		}

		[Fact]
		public void ServicesAndResourcesInfoRequestsAreAnsweredFromAssistantAndMonitor()
		{
			using (Hmi hmi = new Hmi())
			{
				hmi.Send(new Composite("ServicesInfoRequest"));
				Composite services = hmi.Receive("ServicesInfo");
				Assert.Equal("Win.Assistant", services.Properties["Source"]);
				// The string array comes back as a Collection keyed D0, D1, ... by position, so D1
				// is the second string the hub returned.
				Assert.Equal("Burners.Win.DataServer.exe: Stopped", ((Collection)services["Info"])["D1"]);

				hmi.Send(new Composite("ResourcesInfoRequest"));
				Composite resources = hmi.Receive("ResourcesInfo");
				Assert.Equal("Win.Monitor", resources.Properties["Source"]);
				Assert.Equal("Processors: 4", ((Collection)resources["Info"])["D0"]);
			}
		}

		[Fact]
		public void UpgradeServicesHandsTheZipToTheAssistantAndTellsTheHmi()
		{
			using (Hmi hmi = new Hmi())
			{
				Composite upgrade = new Composite("UpgradeServices");
				// The payload is 1234 zero bytes; only its length appears in Calls.
				upgrade.Add("UpgradeFile", new Binary { Memory = new byte[1234] });
				hmi.Send(upgrade);

				Assert.Equal("Burners Windows server: Upgrade File received.", hmi.Receive("UpgradeMessage").Properties["Message"]);
				Thread.Sleep(500);
				lock (_hub.Calls) Assert.Contains("Upgrade: 1234 bytes", _hub.Calls);

				// An UpgradeServices message with no UpgradeFile is sent next. The test discards
				// the first UpgradeMessage it reads and checks that the following one reports the
				// missing data.
				hmi.Send(new Composite("UpgradeServices"));
				hmi.Receive("UpgradeMessage");
				Assert.Equal("Burners Windows server: Upgrade data missed.", hmi.Receive("UpgradeMessage").Properties["Message"]);
			}
		}

		[Fact]
		public void AssistantAndMonitorPropertiesAreSetAndReadBack()
		{
			using (Hmi hmi = new Hmi())
			{
				// Monitor.SetInterval reaches the hub as Execute("Interval", 30), with the service
				// prefix and Set stripped. Assistant.GetInterval then reads the same stored 30
				// back, because the hub keeps one dictionary for all three services.
				Composite set = new Composite("Monitor.SetInterval");
				set.Properties["Value"] = 30;
				hmi.Send(set);
				Thread.Sleep(500);
				lock (_hub.Calls) Assert.Contains("Interval: 30", _hub.Calls);

				hmi.Send(new Composite("Assistant.GetInterval"));
				Assert.Equal(30, hmi.Receive("Assistant.GetInterval").Properties["Value"]);
			}
		}

		[Fact]
		public void UpgradeAndAlarmMessagesSentToConnMgrRemoteReachEveryHmi()
		{
			using (Hmi a = new Hmi())
			using (Hmi b = new Hmi())
			{
				// ConnMgrRemote is called in-process here. Its upgrade message is read on a and
				// its alarm on b, so a broadcast must reach both HMIs.
				ConnMgrRemote remote = new ConnMgrRemote();
				remote.Execute("UpgradeMessage", "There is a new version of Burners UI");
				DateTime time = new DateTime(2024, 5, 1, 12, 0, 0, DateTimeKind.Utc);
				// The arguments map by position to Priority, TimeStamp, a third value, Message and
				// InternalData. The third value is not asserted.
				remote.Execute("AlarmMessage", 5, time, "Smart Furnace Control", "Abnormal vapor", "counter 3");

				Assert.Equal("There is a new version of Burners UI", a.Receive("UpgradeMessage").Properties["Message"]);
				Composite alarm = b.Receive("AlarmMessage");
				Assert.Equal(5, alarm.Properties["Priority"]);
				Assert.Equal(time, alarm.Properties["TimeStamp"]);
				Assert.Equal("Abnormal vapor", alarm.Properties["Message"]);
				Assert.Equal("counter 3", alarm.Properties["InternalData"]);
				// Assert.Throws passes only for exactly System.Exception, not a subclass, so an
				// unhandled command must throw that plain type.
				Assert.Throws<Exception>(() => remote.Execute("UpgradeLanguages", "x"));
			}
		}

		[Fact]
		public void FramesPackedTogetherOrSplitAcrossWritesAreEachRead()
		{
			using (Hmi hmi = new Hmi())
			{
				MemoryStream frames = new MemoryStream();
				foreach (string text in new string[] { "first", "second" })
				{
					Composite spread = new Composite("SpreadMsg");
					spread.Properties["Text"] = text;
					byte[] body = MessageHandler.Serialize(spread);
					frames.Write(BitConverter.GetBytes(body.Length), 0, 4);
					frames.Write(body, 0, body.Length);
				}
				byte[] bytes = frames.ToArray();
				// All but the last 5 bytes are written first, so the first frame and most of the
				// second arrive together. The second frame completes only after the pause, so the
				// manager must split the first write and keep the partial frame until its rest
				// comes.
				hmi.Write(bytes, 0, bytes.Length - 5);
				Thread.Sleep(250);
				hmi.Write(bytes, bytes.Length - 5, 5);

				// The two texts may arrive in either order; the assertions accept both.
				List<object> texts = new List<object> { hmi.Receive("SpreadMsg").Properties["Text"], hmi.Receive("SpreadMsg").Properties["Text"] };
				Assert.Contains("first", texts);
				Assert.Contains("second", texts);
			}
		}
	}
}
