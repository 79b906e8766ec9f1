/*
 * Mirrors the Win32 QUERY_SERVICE_CONFIG layout so Marshal.PtrToStructure can read the buffer
 * QueryServiceConfig fills in Helper; field order and types must match the native structure
 * exactly.
 */
using System.Runtime.InteropServices;

namespace Burners.Win.Updater
{
    internal struct QUERY_SERVICE_CONFIG
    {
        public int dwServiceType;
        public int dwStartType;
        public int dwErrorControl;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpBinaryPathName;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpLoadOrderGroup;
        public int dwTagId;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpDependencies;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpServiceStartName;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpDisplayName;
    }
}
