/*
 * Tests the scheduled-tasks program as an outside process: its help text, the data backup zips it
 * writes to the Desktop, and how it orders and checks its switches. Each test gets its own Desktop
 * folder, which Dispose deletes, so the zips found there come only from that test's runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Burners.Tests.ScheduledTasks
{
	// Runs the built Burners.ScheduledTasks.exe as the scheduler does, with the Desktop in a temp folder.
	// The program backs up from <root of its drive>\Burners\Web, which is /Burners/Web here.
	public class ScheduledTasksJobsTests : IDisposable
	{
		private readonly string desktop = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "desktop-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(desktop, true);
		}

		private string Run(params string[] args)
		{
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Burners.ScheduledTasks.exe");
			ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args));
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			// MONO_IOMAP=all lets Mono map the program's Windows-style paths onto this file
			// system. XDG_DESKTOP_DIR points its Desktop at the per-test folder.
			psi.EnvironmentVariables["MONO_IOMAP"] = "all";
			psi.EnvironmentVariables["XDG_DESKTOP_DIR"] = desktop;
			using (Process p = Process.Start(psi))
			{
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return output;
			}
		}

		/// <summary>
		/// Only entries whose names contain the test's own folder name are kept, sorted, so other
		/// files under /Burners/Web don't change the result.
		/// </summary>
		private static string[] Entries(string zip, string part)
		{
			using (ZipFile z = new ZipFile(zip))
				return z.Cast<ZipEntry>().Select(e => e.Name).Where(n => n.Contains(part)).OrderBy(n => n).ToArray();
		}

		[Fact]
		public void HelpJobListsTheSwitchesTheProgramReadsAndRunsWithNoArguments()
		{
			string output = Run();
			Assert.Contains("-HistoryCleanup", output);
			Assert.Contains("-DiagnosticsCleanup", output);
			Assert.Contains("-DataBackup [1...48]", output);
		}

		[Fact]
		public void DataBackupZipsWebFilesChangedWithinTheHoursGivenOrTheLastDay()
		{
			string name = Guid.NewGuid().ToString("N");
			string dir = Path.Combine("/Burners/Web/HeatLogs", name);
			Directory.CreateDirectory(dir);
			try
			{
				File.WriteAllText(Path.Combine(dir, "new.log"), "new");
				File.WriteAllText(Path.Combine(dir, "old.log"), "old");
				File.SetLastWriteTime(Path.Combine(dir, "old.log"), DateTime.Now.AddHours(-3));
				File.WriteAllText(Path.Combine(dir, "older.log"), "older");
				File.SetLastWriteTime(Path.Combine(dir, "older.log"), DateTime.Now.AddHours(-25));

				// The second run uses a lower-case switch and gives no hours. Its zip ends in _24,
				// so it covers the last day: new.log and old.log (3 hours old), but not older.log
				// (25 hours). The 2-hour zip holds only new.log.
				Run("-DataBackup", "2");
				Run("-databackup");

				string two = Directory.GetFiles(desktop, "Burners_DataBackup_*_2.zip").Single();
				string day = Directory.GetFiles(desktop, "Burners_DataBackup_*_24.zip").Single();
				Assert.Equal(new[] { "HeatLogs/" + name + "/new.log" }, Entries(two, name));
				Assert.Equal(new[] { "HeatLogs/" + name + "/new.log", "HeatLogs/" + name + "/old.log" }, Entries(day, name));
			}
			finally
			{
				if (Directory.Exists(dir))
					Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void SwitchesRunInFixedOrderAndHoursOutside1To48SkipTheBackup()
		{
			// -HELP comes last, yet its "Arguments:" text must appear before the invalid-hours
			// message. Because 49 is outside 1 to 48, no zip is written.
			string output = Run("-databackup", "49", "-HELP");
			int help = output.IndexOf("Arguments:");
			Assert.True(help >= 0 && help < output.IndexOf("Invalid hours parameter."), output);
			Assert.Empty(Directory.GetFiles(desktop));
		}
	}
}
