/*
 * Finds the executable name behind a Windows service and appends entries to a log file beside the
 * application. GetProcessNameFromService opens the service control manager and then the named
 * service. It reads that service's configuration into a pinned byte buffer and marshals it into
 * QUERY_SERVICE_CONFIG. It then cuts the binary path down to a bare file name, closing the two
 * handles in reverse order of opening on the normal path. WriteLog appends to LogPath, optionally
 * prefixing the local time.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace Burners.Win.Updater
{
    public sealed class Helper
    {
        #region Private members

        private const int STARTING_POSITION = 36;
        private const int BUFFER_LENGTH = 4096;

        private const string SERVICES_ACTIVE_DATABASE = "ServicesActive";

        private const int SERVICE_CONTROL_STOP = 0x00000001;
        private const int SERVICE_CONTROL_PAUSE = 0x00000002;

        //
        // MessageId: SERVICE_STOPPED
        //
        // MessageText:
        //
        // The service is not running.
        //
        private const int SERVICE_STOPPED = 0x00000001;

        //
        // MessageId: SERVICE_START_PENDING
        //
        // MessageText:
        //
        // The service is starting.
        //
        private const int SERVICE_START_PENDING = 0x00000002;

        //
        // MessageId: SERVICE_STOP_PENDING
        //
        // MessageText:
        //
        // The service is stopping.
        //
        private const int SERVICE_STOP_PENDING = 0x00000003;

        //
        // MessageId: SERVICE_RUNNING
        //
        // MessageText:
        //
        // The service is running.
        //
        private const int SERVICE_RUNNING = 0x00000004;

        //
        // MessageId: SERVICE_CONTINUE_PENDING
        //
        // MessageText:
        //
        // The service continue is pending.
        //
        private const int SERVICE_CONTINUE_PENDING = 0x00000005;

        //
        // MessageId: SERVICE_PAUSE_PENDING
        //
        // MessageText:
        //
        // The service pause is pending.
        //
        private const int SERVICE_PAUSE_PENDING = 0x00000006;

        //
        // MessageId: SERVICE_PAUSED
        //
        // MessageText:
        //
        // The service is paused.
        //
        private const int SERVICE_PAUSED = 0x00000007;
        private const int STANDARD_RIGHTS_REQUIRED = 0;
        private const int SC_MANAGER_CONNECT = 1;
        private const int SC_MANAGER_CREATE_SERVICE = 2;
        private const int SC_MANAGER_ENUMERATE_SERVICE = 4;
        private const int SC_MANAGER_LOCK = 8;
        private const int SC_MANAGER_QUERY_LOCK_STATUS = 16;
        private const int SC_MANAGER_MODIFY_BOOT_CONFIG = 32;
        /// <summary>
        /// ORs six bits to 63; STANDARD_RIGHTS_REQUIRED contributes nothing because it is 0 here.
        /// </summary>
        private const int SC_MANAGER_ALL_ACCESS = 
            STANDARD_RIGHTS_REQUIRED | 
            SC_MANAGER_CONNECT |
            SC_MANAGER_CREATE_SERVICE | 
            SC_MANAGER_ENUMERATE_SERVICE | 
            SC_MANAGER_LOCK | 
            SC_MANAGER_QUERY_LOCK_STATUS | 
            SC_MANAGER_MODIFY_BOOT_CONFIG;
        private const int SERVICE_QUERY_CONFIG = 1;
        private const int SERVICE_CHANGE_CONFIG = 2;
        private const int SERVICE_QUERY_STATUS = 4;
        private const int SERVICE_ENUMERATE_DEPENDENTS = 8;
        private const int SERVICE_START = 16;
        private const int SERVICE_STOP = 32;
        private const int SERVICE_PAUSE_CONTINUE = 64;
        private const int SERVICE_INTERROGATE = 128;
        private const int SERVICE_USER_DEFINED_CONTROL = 256;
        /// <summary>
        /// ORs nine bits to 511 (0x1FF), the access requested when the service is opened.
        /// </summary>
        private const int SERVICE_ALL_ACCESS = 
            STANDARD_RIGHTS_REQUIRED | 
            SERVICE_QUERY_CONFIG | 
            SERVICE_CHANGE_CONFIG | 
            SERVICE_QUERY_STATUS | 
            SERVICE_ENUMERATE_DEPENDENTS | 
            SERVICE_START | 
            SERVICE_STOP | 
            SERVICE_PAUSE_CONTINUE | 
            SERVICE_INTERROGATE | 
            SERVICE_USER_DEFINED_CONTROL;

        /// <summary>
        /// Resolved once at type initialization, so the log sits in the application's base
        /// directory whatever the current working directory is.
        /// </summary>
        public static readonly string LogPath = 
            Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory,
            "Updater.log");

        #endregion

        [DllImport("kernel32.dll", EntryPoint = "GetLastError", SetLastError = true)]
        private static extern int GetLastError();

        /// <summary>
        /// The buffer receives the fixed structure followed by the strings its pointer fields refer
        /// to; pcbBytesNeeded receives the size the call requires.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "QueryServiceConfig", SetLastError = true)]
        private static extern int QueryServiceConfigA(
            int hService,
            byte[] lpServiceConfig,
            int cbBufSize,
            ref int pcbBytesNeeded);

        /// <summary>
        /// Returns 0 on failure, which is why callers treat any nonzero value as an open handle.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "OpenSCManager", SetLastError = true)]
        private static extern int OpenSCManagerA(
            string lpMachineName,
            string lpDatabaseName,
            int dwDesiredAccess);

        [DllImport("advapi32.dll", EntryPoint = "OpenService", SetLastError = true)]
        private static extern int OpenServiceA(
            int hSCManager,
            string lpServiceName,
            int dwDesiredAccess);

        [DllImport("advapi32.dll", EntryPoint = "CloseServiceHandle")]
        private static extern Int32 CloseServiceHandle(
            Int32 hSCObject);

        public static void WriteLog(string entry)
        { 
            WriteLog(entry, true);
        }
        
        /// <summary>
        /// With timeStamp false the entry is appended exactly as given, so the caller must supply
        /// its own line break. File.AppendAllText creates the file when it is missing and opens and
        /// closes it on every call.
        /// </summary>
        public static void WriteLog(string entry, bool timeStamp)
        {
            if (timeStamp)
            {
                // Example: "started" becomes "<local time>: started" plus a newline, with the time
                // formatted by the current culture.
                entry = string.Format("{0}: {1}{2}", DateTime.Now, entry, Environment.NewLine);
            }
            File.AppendAllText(Helper.LogPath, entry);
        }

        /// <summary>
        /// Get the process name of the executable of a windows service
        /// </summary>
        /// <example>Process name for sqlserver service is sqlservr </example>
        /// <param name="serverName"></param>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public static string GetProcessNameFromService(string serverName, string serviceName)
        {
            string path = null;

            try
            {
                // A null serverName addresses the local machine.
                int scHandle = OpenSCManagerA(serverName, SERVICES_ACTIVE_DATABASE, SC_MANAGER_ALL_ACCESS);
                if (scHandle != 0)
                {
                    int BytesNeeded = 0;
                    int serHandle = OpenServiceA(scHandle, serviceName, SERVICE_ALL_ACCESS);
                    if (serHandle != 0)
                    {
                        byte[] bts = new byte[BUFFER_LENGTH];
                        // Up to 4096 bytes are offered; the configuration strings land in the same
                        // buffer after the structure.
                        QueryServiceConfigA(serHandle, bts, BUFFER_LENGTH, ref BytesNeeded);
                        // Pinning stops the array from moving while its address is used, which
                        // matters because the string pointers inside the buffer point at its own
                        // bytes.
                        GCHandle hBuffer = GCHandle.Alloc(bts, GCHandleType.Pinned);
                        try
                        {
                            IntPtr pBuffer = hBuffer.AddrOfPinnedObject();
                            // PtrToStructure copies the integer fields and follows each LPStr
                            // pointer to build managed strings.
                            QUERY_SERVICE_CONFIG cfg = (QUERY_SERVICE_CONFIG)Marshal.PtrToStructure(pBuffer, typeof(QUERY_SERVICE_CONFIG));
                            path = cfg.lpBinaryPathName;
                        }
                        finally { hBuffer.Free(); }

                        if (path != null)
                        {
                            // Example: C:\Program Files\Microsoft SQL
                            // Server\MSSQL\Binn\sqlservr.exe keeps "sqlservr.exe" after the last
                            // backslash. A path with no backslash is returned unchanged, extension
                            // included.
                            int sep = path.LastIndexOf('\\');
                            if (sep >= 0)
                            {
                                path = path.Substring(sep + 1);
                                // Upper-casing makes the match case-insensitive, so "svc.EXE" and
                                // "svc.exe" both become "svc". Anything after the last ".exe",
                                // such as arguments, is dropped with it.
                                int end = path.ToUpper().LastIndexOf(".EXE");
                                if (end >= 0)
                                {
                                    path = path.Substring(0, end);
                                }
                            }
                        }
                        // The service handle is closed before the manager handle it was opened
                        // from.
                        CloseServiceHandle(serHandle);
                    }
                    CloseServiceHandle(scHandle);
                }
            }
            catch (Exception)
            {
                // Any exception yields null, the same result as when either handle cannot be
                // opened.
                path = null;
            }
            return path;
        }
        
    }
}
