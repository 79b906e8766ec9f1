// Stand-in for the remote object of the Burners Monitor Windows service ("MonitorServiceChannel"):
// "GetInfo" reports the machine's resources (processors, memory, disk of the install tree).
using System;
using System.Collections.Generic;
using System.IO;

namespace Burners.Win.Services.Stub
{
    public class MonitorRemote : ServiceRemote
    {
        public override object Query(string command, params object[] args)
        {
            if (command != "GetInfo")
                return base.Query(command, args);

            List<string> info = new List<string>();
            info.Add("Machine: " + Environment.MachineName);
            info.Add("Processors: " + Environment.ProcessorCount);

            if (File.Exists("/proc/meminfo"))
            {
                foreach (string line in File.ReadAllLines("/proc/meminfo"))
                {
                    if (line.StartsWith("MemTotal:") || line.StartsWith("MemAvailable:"))
                        info.Add("Memory " + System.Text.RegularExpressions.Regex.Replace(line, @"\s+", " "));
                }
            }

            DriveInfo drive = new DriveInfo(Path.GetPathRoot(Program.BaseDir));
            info.Add(string.Format("Disk {0}: {1} MB free of {2} MB", drive.Name, drive.AvailableFreeSpace >> 20, drive.TotalSize >> 20));
            return info.ToArray();
        }
    }
}
