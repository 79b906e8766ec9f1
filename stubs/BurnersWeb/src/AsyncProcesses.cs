// Stand-in for the product's web-services server (not in the repository): the work HeatLogs starts in
// the background and the status it records for GetAllAsyncProcStatus.
using System;
using System.Collections.Generic;
using System.Threading;
using Burners.Model;
using Kernel.Message;

namespace Burners.Web
{
    /// <summary>
    /// One background process per name at a time. The status goes to the HMI as the 004
    /// ProcessManager model (ProcessStatusModel): its Timestamp changes whenever a status does.
    /// </summary>
    public static class AsyncProcesses
    {
        public class Process
        {
            public string Id;
            public string Name;
            public DateTime Started;
            public DateTime LastUpdated;
            public short Progress;
            public string Description;
            public AsyncProcessStatus Status;
            public volatile bool CancelRequested;
        }

        private static readonly List<Process> _processes = new List<Process>();
        private static DateTime _timestamp = DateTime.MinValue;

        /// <summary>
        /// Starts work on a thread of its own and returns the message for the caller; a process of the
        /// same name that is still going is not started twice.
        /// </summary>
        public static string Start(string name, Action<Process> work)
        {
            Process process;
            lock (_processes)
            {
                process = _processes.Find(p => p.Name == name);
                if (process != null && (process.Status == AsyncProcessStatus.PREPARING || process.Status == AsyncProcessStatus.RUNNING || process.Status == AsyncProcessStatus.CANCELLING))
                    return name + " is already running.";
                _processes.Remove(process);
                process = new Process() { Id = Guid.NewGuid().ToString(), Name = name, Started = DateTime.UtcNow, Status = AsyncProcessStatus.PREPARING };
                _processes.Add(process);
            }
            Update(process, 0, "Preparing.", AsyncProcessStatus.PREPARING);
            Thread thread = new Thread(() =>
            {
                try
                {
                    Update(process, 0, "Running.", AsyncProcessStatus.RUNNING);
                    work(process);
                    Update(process, process.CancelRequested ? process.Progress : (short)100, process.CancelRequested ? "Cancelled." : "Done.", AsyncProcessStatus.STOPED);
                }
                catch (Exception ex)
                {
                    Update(process, process.Progress, "Failed: " + ex.Message, AsyncProcessStatus.STOPED);
                }
            });
            thread.IsBackground = true;
            thread.Name = name;
            thread.Start();
            return name + " started.";
        }

        public static void Update(Process process, short progress, string description, AsyncProcessStatus status)
        {
            lock (_processes)
            {
                process.Progress = progress;
                process.Description = description;
                process.Status = status;
                process.LastUpdated = DateTime.UtcNow;
                _timestamp = process.LastUpdated;
            }
        }

        public static bool IsRunning(string name)
        {
            lock (_processes)
            {
                Process process = _processes.Find(p => p.Name == name);
                return process != null && process.Status != AsyncProcessStatus.STOPED;
            }
        }

        public static void Cancel(string name)
        {
            lock (_processes)
            {
                Process process = _processes.Find(p => p.Name == name);
                if (process != null && process.Status != AsyncProcessStatus.STOPED)
                {
                    process.CancelRequested = true;
                    process.Status = AsyncProcessStatus.CANCELLING;
                    process.LastUpdated = _timestamp = DateTime.UtcNow;
                }
            }
        }

        public static Composite GetStatus()
        {
            Composite model = ProcessStatusModel.GetModel();
            Table status = (Table)model["Status"];
            lock (_processes)
            {
                model.Properties["Timestamp"] = _timestamp;
                foreach (Process process in _processes)
                {
                    DataLine line = status.NewDataLine();
                    line["Id"] = process.Id;
                    line["Name"] = process.Name;
                    line["Started"] = process.Started;
                    line["LastUpdated"] = process.LastUpdated;
                    line["Progress"] = process.Progress;
                    line["Description"] = process.Description;
                    line["Status"] = (short)process.Status;
                    status.Add(line);
                }
            }
            return model;
        }
    }
}
