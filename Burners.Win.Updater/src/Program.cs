/*
 * Applies the upgrade zip named by the only argument to the install two folders above the
 * executable's own folder. If the archive holds a "Win/" entry, it stops every service whose
 * display name contains "Burners" and kills their processes. It then runs PreUpgrade.bat if the
 * zip has one and extracts the files. Next it runs PostUpgrade.bat, or Rollback.bat if extraction
 * failed, and restarts those services with arguments from ServicesStart.args. Any other package is
 * only extracted. Afterwards ConnMgr is notified over IPC, with retries, and the zip is deleted.
 */
using System;
using System.IO;
using System.ServiceProcess;
using ICSharpCode.SharpZipLib.Zip;
using System.Diagnostics;
using System.Collections.Generic;
using Burners.Win.Ipc;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels;
using System.Threading;

namespace Burners.Win.Updater
{
    class Program
    {
        static void Main(string[] args)
        {
            Helper.WriteLog("BURNERS UPDATER STARTED ------------------------------");

            //register channel
            IpcClientChannel channel = new IpcClientChannel();
            ChannelServices.RegisterChannel(channel, false);

            // Without exactly one argument naming an existing file, nothing is upgraded and the
            // channel is just registered and unregistered.
            if (args.Length == 1 && File.Exists(args[0]))
            {
                ZipFile zipFile = null;
                bool isWin = false;
                try
                {
                    zipFile = new ZipFile(args[0]); 
                    // FindEntry with ignoreCase true returns an index, or -1 when absent, so a
                    // package lacking "Win/" takes the extract-only branch.
                    isWin = zipFile.FindEntry("Win/", true) >= 0;
                }
                catch (Exception ex)
                {
                    // The notification about the unreadable archive is best effort: its own
                    // failure is swallowed so the original error is still logged before exiting.
                    try
                    {
                        IRemoteObj remoteObj = (IRemoteObj)Activator.GetObject(typeof(IRemoteObj), "ipc://ConnMgrChannel/RemoteObject");
                        remoteObj.Execute("UpgradeMessage", "Burners Windows server: Error accessing to upgrade file");
                    }
                    catch { }

                    Helper.WriteLog(ex.Message + Environment.NewLine + ex.StackTrace);
                    return;
                }

                if (isWin)
                {
                    //stop burners services
                    ServiceController[] services = ServiceController.GetServices();
                    foreach (ServiceController service in services)
                    {
                        // Each service gets its own try block, so an error on one is logged and
                        // the loop goes on to the next.
                        try
                        {
                            if (service.DisplayName.Contains("Burners"))
                            {
                                if (service.Status != ServiceControllerStatus.Stopped)
                                {
                                    service.Stop();
                                    try
                                    {
                                        // Waits at most 30 seconds; on timeout the process kill
                                        // below ends whatever is still running.
                                        service.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 30));
                                        Helper.WriteLog("Service " + service.ServiceName + " stopped");
                                    }
                                    catch (System.ServiceProcess.TimeoutException) { }
                                }

                                Thread.Sleep(1000);

                                // Kills every process with the name Helper returns for this
                                // service on ".", since a running executable keeps its files
                                // locked against the overwrite during extraction.
                                string processName = Helper.GetProcessNameFromService(".", service.ServiceName);
                                Process[] processes = Process.GetProcessesByName(processName);
                                foreach (Process process in processes)
                                {
                                    process.Kill();
                                    Helper.WriteLog("Process " + process.ProcessName + " killed");
                                }
                            }
                        }
                        catch (Exception ex) 
                        {
                            Helper.WriteLog(ex.Message + Environment.NewLine + ex.StackTrace);
                        }
                    }

                    //pre upgrade batch
                    FindRunBatch("PreUpgrade.bat", zipFile);

                    //extract all files
                    if (ExtractFiles(zipFile))
                    {
                        //post upgrade batch
                        FindRunBatch("PostUpgrade.bat", zipFile);
                    }
                    else
                    {
                        // Rollback.bat runs only when ExtractFiles returned false; in both cases
                        // the services are restarted below.
                        FindRunBatch("Rollback.bat", zipFile);
                    }

                    // The archive is closed here, after the last batch has been read from it and
                    // before services start.
                    zipFile.Close();

                    //starts service
                    services = ServiceController.GetServices();
                    // GetServicesArgs deletes the args file after reading it, so its arguments
                    // apply to this restart only.
                    Dictionary<string, string[]> servicesArgs = GetServicesArgs();
                    foreach (ServiceController service in services)
                    {
                        try
                        {
                            if (service.DisplayName.Contains("Burners"))
                            {
                                if (service.Status != ServiceControllerStatus.Running)
                                {
                                    // Looked up by ServiceName, not DisplayName; e.g. the line
                                    // "ConnMgr | -a -b" makes this call Start with { "-a", "-b" }.
                                    if (servicesArgs.ContainsKey(service.ServiceName))
                                    {
                                        service.Start(servicesArgs[service.ServiceName]);
                                    }
                                    else
                                    {
                                        service.Start();
                                    }
                                    Helper.WriteLog("Service " + service.ServiceName + " started");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Helper.WriteLog(ex.Message + Environment.NewLine + ex.StackTrace);
                        }
                    }
                }
                else
                {
                    // Extract-only branch: no services are touched, no batches run, and the
                    // extraction result is ignored.
                    ExtractFiles(zipFile);
                    zipFile.Close();
                }

                Helper.WriteLog("Upgrade done" + Environment.NewLine);

                int i = 0;

                Thread.Sleep(2000);

                // The post-increment test passes for i = 0 through 5, so there are at most six
                // attempts.
                while (i++ <= 5)
                {
                    try
                    {
                        // GetObject only builds a proxy; an unreachable server shows up as an
                        // exception from Execute, which leads to a one-second pause and another
                        // attempt.
                        IRemoteObj remoteObj = (IRemoteObj)Activator.GetObject(typeof(IRemoteObj), "ipc://ConnMgrChannel/RemoteObject");
                        Thread.Sleep(8000);

                        //Send notification
                        if (isWin)
                        {
                            remoteObj.Execute("UpgradeMessage", "Burners Windows server: Upgrade done");
                        }
                        else
                        {
                            remoteObj.Execute("UpgradeMessage", "There is a new version of Burners UI");
                        }
                    }
                    catch
                    {
                        Thread.Sleep(1000);
                        continue;
                    }
                    // Reached only after Execute succeeds, ending the retries.
                    break;
                }

                try
                {
                    // The zip is deleted whether or not the notification got through, and any
                    // failure to delete it is ignored.
                    File.Delete(args[0]);
                }
                catch { }
            }

            ChannelServices.UnregisterChannel(channel);
        }

        /// <summary>
        /// Copies the named batch from the zip into the base folder and runs it there hidden with
        /// Helper.LogPath in its arguments. It waits for the batch to end, then deletes the copy;
        /// if the zip lacks the entry, nothing happens.
        /// </summary>
        private static void FindRunBatch(string batchName, ZipFile zipFile)
        {
            // BaseDirectory ends with a separator, so GetDirectoryName gives the folder itself;
            // e.g. C:\App\bin\Updater\ becomes C:\App\bin\Updater, then C:\App\bin, then C:\App.
            string dirBase = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
            dirBase = Directory.GetParent(dirBase).FullName;
            dirBase = Directory.GetParent(dirBase).FullName;
            string batchPathTarget = Path.Combine(dirBase, batchName);
            int batchPath = zipFile.FindEntry(batchName, true);
            if (batchPath >= 0)
            {
                Stream zipStream = zipFile.GetInputStream(batchPath);
                FileStream streamWriter = new FileStream(batchPathTarget, FileMode.Create);

                // The entry is read in 1 KB chunks into memory and only then written to the file
                // in one go.
                byte[] data = new byte[1024];
                MemoryStream write = new MemoryStream();
                int size;
                do
                {
                    size = zipStream.Read(data, 0, data.Length);
                    if (size > 0)
                    {
                        write.Write(data, 0, size);
                    }
                    else
                    {
                        break;
                    }
                } while (true);
                write.WriteTo(streamWriter);
                write.Close();

                streamWriter.Close();
                zipStream.Close();

                //executing install batch
                Helper.WriteLog("Executing " + batchPathTarget);
                
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.WorkingDirectory = dirBase;
                psi.FileName = batchPathTarget;
                psi.UseShellExecute = true;
                psi.CreateNoWindow = false;
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                psi.Arguments = ">> " + Helper.LogPath;
                Process proc = Process.Start(psi);
                // Blocks with no time limit until the batch exits.
                proc.WaitForExit();

                File.Delete(batchPathTarget);
            }
        }

        /// <summary>
        /// Writes the zip's entries under the base folder and returns false on the first exception.
        /// Entries written before the failure stay in place, so undoing them is left to
        /// Rollback.bat.
        /// </summary>
        private static bool ExtractFiles(ZipFile zipFile)
        {
            string dirBase = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
            dirBase = Directory.GetParent(dirBase).FullName;
            dirBase = Directory.GetParent(dirBase).FullName;
            // The trailing separator keeps a sibling folder such as C:\AppOld from passing the
            // prefix test for C:\App.
            string basePrefix = Path.GetFullPath(dirBase);
            if (!basePrefix.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePrefix += Path.DirectorySeparatorChar;
            }

            try
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (ZipEntry zipEntry in zipFile)
                {
                    if (zipEntry.Name.Equals("PreUpgrade.bat") || 
                        zipEntry.Name.Equals("PostUpgrade.bat") ||
                        zipEntry.Name.Equals("Rollback.bat"))
                    {
                        // The three batches are handled by FindRunBatch and are never extracted as
                        // files.
                        continue;
                    }
                    
                    string targetPath = Path.Combine(dirBase, zipEntry.Name);
                    // GetFullPath resolves ".." segments, so an entry like "..\x.dll" under C:\App
                    // becomes C:\x.dll, fails the prefix test and is skipped.
                    string fullTargetPath = Path.GetFullPath(targetPath);
                    if (!fullTargetPath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    targetPath = fullTargetPath;
                    // Any resolved path whose text contains "updater", in any case, is skipped.
                    if (targetPath.ToLower().Contains("updater"))
                    {
                        continue;
                    }

                    // Log lines are collected and written in one call only when every entry
                    // succeeds; on failure the log receives just the exception.
                    sb.AppendLine(DateTime.Now + ": Extracting " + targetPath);
                    
                    // A directory entry is created if missing; a file entry creates its parent
                    // folder first, because entries may arrive without their directory entry.
                    if (zipEntry.IsDirectory)
                    {
                        if (!Directory.Exists(targetPath))
                        {
                            Directory.CreateDirectory(targetPath);
                        }
                    }
                    else
                    {
                        //validate dir
                        string dir = Path.GetDirectoryName(targetPath);
                        if (!Directory.Exists(dir))
                        {
                            Directory.CreateDirectory(dir);
                        }

                        Stream zipStream = zipFile.GetInputStream(zipEntry);
                        // FileMode.Create overwrites an existing file of the same name.
                        FileStream streamWriter = new FileStream(targetPath, FileMode.Create);

                        byte[] data = new byte[4096];
                        MemoryStream write = new MemoryStream();
                        int size;
                        do
                        {
                            size = zipStream.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                write.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        } while (true);
                        write.WriteTo(streamWriter);
                        write.Close();

                        streamWriter.Close();
                        zipStream.Close();
                    }
                }
                Helper.WriteLog(sb.ToString(), false);
            }
            catch (Exception ex) 
            {
                Helper.WriteLog(ex.Message + Environment.NewLine + ex.StackTrace);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses ServicesStart.args from the base folder into service name → argument array and
        /// deletes the file afterwards; a missing file gives an empty dictionary.
        /// </summary>
        private static Dictionary<string, string[]> GetServicesArgs()
        {
            Dictionary<string, string[]> services = new Dictionary<string, string[]>();
            
            string dirBase = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
            dirBase = Directory.GetParent(dirBase).FullName;
            dirBase = Directory.GetParent(dirBase).FullName;
            string pathTargetArgument = Path.Combine(dirBase, "ServicesStart.args");
            if (File.Exists(pathTargetArgument))
            {
                string[] lines = File.ReadAllLines(pathTargetArgument);

                string[] splitted;

                foreach (string line in lines)
                {
                    // Empty parts are dropped, so "name|" or "|args" yields fewer than two parts,
                    // and so does a line with an extra '|'; all of these are ignored.
                    splitted = line.Split(new char[1] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    if (splitted.Length == 2)
                    {
                        // Names and arguments are trimmed and the arguments split on spaces; a
                        // later line for the same name replaces an earlier one.
                        services[splitted[0].Trim()] = splitted[1].Trim().Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    }
                }
                
                File.Delete(pathTargetArgument);
            }

            return services;
        }
    }
}
