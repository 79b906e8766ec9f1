/*
 * Runs maintenance jobs picked by command-line switches, each matched case-insensitively and run
 * in a fixed order: help, history cleanup, data backup, then diagnostics cleanup, so one
 * invocation can run several. The cleanup jobs take each SOAP client's URL, keep only its path,
 * point it at localhost and call the service's CleanUp operation. The backup job zips recently
 * written files from the Diagnostics, HeatLogs and EventLogs folders under the web root into an
 * archive on the desktop. Failures inside each job are caught and printed to the console.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Zip;

namespace Burners.ScheduledTasks
{
    class Program
    {
        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, Int32 nCmdShow);

        private const Int32 SW_HIDE = 0;
        private const Int32 SW_MINIMIZE = 6;

        static void Main(string[] args)
        {

            // Minimizes the current process's main window at startup, before any output is
            // written.
            var hwnd = Process.GetCurrentProcess().MainWindowHandle;
            ShowWindow(hwnd, SW_MINIMIZE);

            int i;

            // With no arguments the program behaves as if -help were given. Only arguments
            // starting with '-' are lowercased, so "-DataBackup" matches "-databackup" while the
            // hours value, "?" and "/?" keep their text.
            if (args.Length == 0)
                args = new string[] { "-help" };
            else
            {
                //Normalize
                for (i = 0; i < args.Length; i++)
                {
                    if (args[i].StartsWith("-"))
                        args[i] = args[i].ToLower();
                }
            }

            // Every check below stands on its own rather than in an else-if chain, so "-databackup
            // 12 -historycleanup" runs both jobs, in this code order and not in argument order;
            // help does not stop later switches.
            if ((i = Array.IndexOf(args, "-help")) >= 0 || Array.IndexOf(args, "?") >= 0 || Array.IndexOf(args, "/?") >= 0)
            {
                DoShowHelp();
            }
            if ((i = Array.IndexOf(args, "-historycleanup")) >= 0)
            {
                DoHistoryCleanupTask();
            }
            if ((i = Array.IndexOf(args, "-databackup")) >= 0)
            {
                // The token after the switch is read as the hours value: "-DataBackup 6" backs up
                // 6 hours; a trailing "-DataBackup" uses 24; "0", "49" or another switch such as
                // "-historycleanup" prints the error and skips the backup.
                if (++i < args.Length)
                {
                    int h;
                    if (int.TryParse(args[i], out h) && h > 0 && h <= 48)
                        DoDataBackup(h);
                    else
                        Console.WriteLine("Invalid hours parameter.");
                }
                else
                    DoDataBackup(24);
            }
            if ((i = Array.IndexOf(args, "-diagnosticscleanup")) >= 0)
            {
                Console.WriteLine("Diagnostics Clean-up task isn't implemented yet.");
                DoDiagnosticsCleanupTask();
            }
            

        }

        private static void DoShowHelp()
        {
            Console.WriteLine("Arguments:");
            Console.WriteLine("   -HistoryCleanup \n\tExecutes clean-up task to delete old packages files in excess of quota");
            Console.WriteLine("   -DiagnosticsCleanup \n\tExecutes clean-up task to delete the oldest month diagnostics logs");
            Console.WriteLine("   -DataBackup [1...48]\n\tExecutes task to backup modified files from 'n' hours back since time task runs");
            System.Threading.Thread.Sleep(5000);   //Wait to read console... 
        }

        private static void DoHistoryCleanupTask()
        {
            Console.WriteLine("History data Clean-up task started.");
            try
            {
                using (HeatLogsService.HeatLogs hs = new HeatLogsService.HeatLogs())
                {
                    Uri uri = new Uri(hs.Url);
                    hs.Timeout = 45000;
                    hs.Url = "http://localhost" + uri.AbsolutePath;
                    hs.CleanUp();
                }

                using (EventLogsService.EventLogs es = new EventLogsService.EventLogs())
                {
                    Uri uri = new Uri(es.Url);
                    es.Timeout = 45000;
                    es.Url = "http://localhost" + uri.AbsolutePath;
                    es.CleanUp();
                }
                Console.WriteLine("Clean-up task finished.");
            }
            catch (Exception e)
            {
                Console.WriteLine("Clean-up task finished with errors: " + e.Message);
            }
        }

        private static void DoDiagnosticsCleanupTask()
        {
            Console.WriteLine("Diagnostics Clean-up task started.");
            try
            {
                using (DiagnosticsService.Diagnostics ds = new DiagnosticsService.Diagnostics())
                {
                    Uri uri = new Uri(ds.Url);
                    ds.Timeout = 45000;
                    ds.Url = "http://localhost" + uri.AbsolutePath;
                    ds.CleanUp();
                }
                Console.WriteLine("Clean-up task finished.");
            }
            catch (Exception e)
            {
                Console.WriteLine("Clean-up task finished with errors: " + e.Message);
            }
        }

        private static void DoDataBackup(int hoursBack)
        {
            //SE SUPONE QUE EL PROGRAMA SE EJECUTA EN EL MISMO EQUIPO DEL SERVIDOR Y ESTE CONVERSA CON EL PROCESO WEB EN MODO LOCAL....
            string wwwRoot = Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory) + @"Burners\Web\";

            if (!Directory.Exists(wwwRoot))
            {
                Console.WriteLine("Missing directory: " + wwwRoot);
                return;
            }

            Console.WriteLine("Data Backup task started");
            Console.WriteLine("------------------------");

            string backupRoot = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // The name holds the current time to the minute and the hours value, so two runs in
            // the same minute with the same hours get the same name, and File.Create overwrites
            // the earlier archive.
            backupRoot = string.Format(@"{0}\Burners_DataBackup_{1:yyyMMddHHmm}_{2}.zip", backupRoot, DateTime.Now, hoursBack);

            FileStream fs = null;
            try
            {
                fs = File.Create(backupRoot);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return;
            }

            // Cutoff for selection: with hoursBack 24, any file last written in the past 24 hours
            // is included.
            DateTime ts = DateTime.Now.Subtract(new TimeSpan(hoursBack, 0, 0));
            Console.WriteLine("Looking modified files from " + ts + " to " + DateTime.Now);
            ZipOutputStream zipOutput = new ZipOutputStream(fs);

            string[] dirBackup = new string[]
            {
                @"Diagnostics\",
                @"HeatLogs\",
                @"EventLogs\"
            };

            // Missing folders are skipped without a message; an exception stops only the folder
            // being processed, and the next one is still tried.
            foreach (string backupDir in dirBackup)
            {
                string backupFrom = Path.Combine(wwwRoot, backupDir);
                if (Directory.Exists(backupFrom))
                {
                    Console.WriteLine("Backing up " + backupDir.Replace(@"\", "") + "...");
                    try
                    {
                        DirectoryInfo bf = new DirectoryInfo(backupFrom);
                        BackupDir(zipOutput, bf, ts);
                    }
                    catch (Exception r)
                    {
                        Console.WriteLine(r.Message);
                    }
                }
            }

            zipOutput.Close();
            Console.WriteLine("------------------------");
            Console.WriteLine("Task finished. Backup file created in desktop.");
        }


        private static void BackupDir(ZipOutputStream zip, DirectoryInfo dir, DateTime ts)
        {
            // Full form of the same web root, used to strip that prefix so entry names are
            // relative, e.g. D:\Burners\Web\HeatLogs\a.log becomes HeatLogs\a.log; the plain
            // Replace needs FullName to match this text exactly.
            string wwwRoot = Path.GetFullPath(Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory) + @"Burners\Web\");
            FileSystemInfo[] fsi = dir.GetFileSystemInfos();

            foreach (FileSystemInfo i in fsi)
            {
                // Subfolders are walked recursively with no depth limit; only files are filtered
                // by time.
                if (i is DirectoryInfo)
                    BackupDir(zip, (DirectoryInfo)i, ts);
                else if (i is FileInfo)
                {
                    try
                    {
                        // Each selected file is read whole into memory, and its entry date comes
                        // from the creation time, not the last write time used for selection. A
                        // failure on one file is printed and the loop moves on to the next entry.
                        if (i.LastWriteTime >= ts)
                        {
                            byte[] buffer = File.ReadAllBytes(i.FullName);
                            ZipEntry ze = new ICSharpCode.SharpZipLib.Zip.ZipEntry(i.FullName.Replace(wwwRoot, ""));
                            ze.DateTime = i.CreationTime;
                            ze.Size = buffer.Length;
                            zip.PutNextEntry(ze);
                            zip.Write(buffer, 0, buffer.Length);
                            buffer = null;
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                }
            }
        }
    }
}
