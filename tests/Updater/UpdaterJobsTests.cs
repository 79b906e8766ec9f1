/*
 * Runs the Updater against zips built on the fly and checks what it extracts into the install tree
 * and what it tells ConnMgr. ConnMgrPeer listens on the IPC channel in ConnMgr's place. The
 * class's tests share it as an xUnit class fixture, so the channel is registered once and
 * unregistered when they finish.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using Burners.Win.Ipc;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Burners.Tests.Updater
{
	/// <summary>Takes the place of ConnMgr on "ConnMgrChannel" and keeps what the Updater sends.</summary>
	public class ConnMgrPeer : MarshalByRefObject, IRemoteObj, IDisposable
	{
		/// <summary>
		/// Remoting calls arrive on channel threads, so messages are added under a lock on the
		/// list.
		/// </summary>
		public readonly List<string> Messages = new List<string>();
		private readonly IpcServerChannel _channel = new IpcServerChannel("ConnMgrChannel");

		public ConnMgrPeer()
		{
			ChannelServices.RegisterChannel(_channel, false);
			RemotingServices.Marshal(this, "RemoteObject");
		}

		public void Execute(string command) { Execute(command, new object[0]); }
		/// <summary>
		/// Each call is kept as "command: first argument", the form the tests look for.
		/// </summary>
		public void Execute(string command, params object[] args) { lock (Messages) Messages.Add(command + ": " + args[0]); }
		public object Query(string command) { return null; }
		public object Query(string command, params object[] args) { return null; }
		/// <summary>
		/// A null lease never expires, so the peer stays reachable for as long as the tests run.
		/// </summary>
		public override object InitializeLifetimeService() { return null; }

		public void Dispose()
		{
			RemotingServices.Disconnect(this);
			ChannelServices.UnregisterChannel(_channel);
		}
	}

	public class UpdaterJobsTests : IClassFixture<ConnMgrPeer>
	{
		private readonly ConnMgrPeer _connMgr;

		public UpdaterJobsTests(ConnMgrPeer connMgr)
		{
			_connMgr = connMgr;
		}

		// Builds <tmp>/<guid>/inst/Win/Updater with the Updater in it, writes the zip and runs the
		// Updater's Main on it in an AppDomain based in that folder. Returns the install root.
		private static string RunUpdater(params string[] entries)
		{
			string root = Path.Combine(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), "inst");
			string exeDir = Path.Combine(Path.Combine(root, "Win"), "Updater");
			Directory.CreateDirectory(exeDir);
			// Copies the assemblies whose names start with Burners.Win., ICSharpCode. or System.,
			// so the Updater runs from its own folder.
			foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
			{
				string name = Path.GetFileName(file);
				if (name.StartsWith("Burners.Win.") || name.StartsWith("ICSharpCode.") || name.StartsWith("System."))
					File.Copy(file, Path.Combine(exeDir, name));
			}

			string zip = Path.Combine(root, "upgrade.zip");
			using (ZipOutputStream zs = new ZipOutputStream(File.Create(zip)))
			{
				foreach (string entry in entries)
				{
					zs.PutNextEntry(new ZipEntry(entry));
					// Each entry's content is its own name, so reading a file tells which entry it
					// came from.
					byte[] data = System.Text.Encoding.ASCII.GetBytes(entry);
					zs.Write(data, 0, data.Length);
				}
			}

			AppDomainSetup setup = new AppDomainSetup();
			// The new domain's base is the Updater's folder. The tests expect it to extract into
			// the install root two levels above that folder.
			setup.ApplicationBase = exeDir + Path.DirectorySeparatorChar;
			AppDomain domain = AppDomain.CreateDomain("Updater", null, setup);
			try
			{
				domain.ExecuteAssembly(Path.Combine(exeDir, "Burners.Win.Updater.exe"), new string[] { zip });
			}
			finally
			{
				// Unloading in finally drops the Updater's domain even when its Main throws.
				AppDomain.Unload(domain);
			}
			return root;
		}

		[Fact]
		public void HmiZipIsExtractedIntoTheInstallTreeThenDeletedAndConnMgrTold()
		{
			string root = RunUpdater("HMI/Burners.application", "HMI/Screens/Main.dll");

			Assert.Equal("HMI/Burners.application", File.ReadAllText(Path.Combine(root, "HMI/Burners.application")));
			Assert.Equal("HMI/Screens/Main.dll", File.ReadAllText(Path.Combine(root, "HMI/Screens/Main.dll")));
			Assert.False(File.Exists(Path.Combine(root, "upgrade.zip")));
			Assert.Contains("UpgradeMessage: There is a new version of Burners UI", _connMgr.Messages);
		}

		[Fact]
		public void EntriesOutsideTheTreeNamingTheUpdaterOrBatchFilesAreNotExtracted()
		{
			// "../outside.txt" would land beside root, "Win/Updater/New.dll" in the Updater's own
			// folder, and "PostUpgrade.bat" is a batch file. Only HMI/a.txt is expected on disk.
			string root = RunUpdater("../outside.txt", "Win/Updater/New.dll", "PostUpgrade.bat", "HMI/a.txt");

			Assert.True(File.Exists(Path.Combine(root, "HMI/a.txt")));
			Assert.False(File.Exists(Path.Combine(root, "../outside.txt")));
			Assert.False(File.Exists(Path.Combine(root, "Win/Updater/New.dll")));
			Assert.False(File.Exists(Path.Combine(root, "PostUpgrade.bat")));
		}
	}
}
