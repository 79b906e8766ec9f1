using System;

namespace Burners.Win.Ipc
{
    /// <summary>
    /// Object published over IPC remoting ("ipc://[Channel]/RemoteObject") by the Burners
    /// Windows services: ConnMgr, DataServer, Assistant and Monitor.
    /// </summary>
    public interface IRemoteObj
    {
        void Execute(string command);

        void Execute(string command, params object[] args);

        object Query(string command);

        object Query(string command, params object[] args);
    }
}
