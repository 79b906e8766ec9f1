// Stand-in for the remote object of the Burners Assistant Windows service ("AssistantServiceChannel"):
// "Upgrade" saves the upgrade zip and starts the Updater (009) on it; "GetServicesInfo" lists the
// Burners programs of the install tree and whether each is running.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Burners.Win.Services.Stub
{
    public class AssistantRemote : ServiceRemote
    {
        public override void Execute(string command, params object[] args)
        {
            if (command != "Upgrade")
            {
                base.Execute(command, args);
                return;
            }

            byte[] buffer = args.Length >= 1 ? args[0] as byte[] : null;
            if (buffer == null)
                throw new ArgumentException("Param (type byte[]) missing", "args");

            string zipPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Upgrade_" + DateTime.Now.Ticks + ".zip");
            File.WriteAllBytes(zipPath, buffer);

            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = Path.Combine(Path.Combine(Path.Combine(Program.BaseDir, "Win"), "Updater"), "Burners.Win.Updater.exe");
            psi.Arguments = "\"" + zipPath + "\"";
            psi.WorkingDirectory = Path.GetDirectoryName(psi.FileName);
            psi.UseShellExecute = false;
            Process.Start(psi);
        }

        public override object Query(string command, params object[] args)
        {
            if (command != "GetServicesInfo")
                return base.Query(command, args);

            string running = string.Empty;
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                try { running += File.ReadAllText(Path.Combine(dir, "cmdline")).Replace('\0', ' ') + "\n"; }
                catch { }
            }

            List<string> info = new List<string>();
            string winDir = Path.Combine(Program.BaseDir, "Win");
            if (Directory.Exists(winDir))
            {
                foreach (string exe in Directory.GetFiles(winDir, "Burners.*.exe", SearchOption.AllDirectories))
                {
                    string name = Path.GetFileName(exe);
                    info.Add(name + ": " + (running.Contains(name) ? "Running" : "Stopped"));
                }
            }
            return info.ToArray();
        }
    }
}
