// Stand-in for the Burners Assistant and Burners Monitor Windows services (not in the repository):
// the IPC peers "AssistantServiceChannel" and "MonitorServiceChannel" that ConnMgr (006) calls.
// One console process hosts both; each object lives in its own AppDomain because remoting
// publishes object URIs per AppDomain and both services publish "RemoteObject".
using System;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;

namespace Burners.Win.Services.Stub
{
    class Program
    {
        /// <summary>Install root: two folders above the exe, as the Updater takes it (e.g. run/Win/Services → run).</summary>
        public static string BaseDir
        {
            get
            {
                string dirBase = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
                dirBase = Directory.GetParent(dirBase).FullName;
                return Directory.GetParent(dirBase).FullName;
            }
        }

        static void Main(string[] args)
        {
            Publish("AssistantServiceChannel", new AssistantRemote());

            AppDomain monitorDomain = AppDomain.CreateDomain("Monitor");
            monitorDomain.DoCallBack(StartMonitor);

            Console.WriteLine("ipc://AssistantServiceChannel/RemoteObject and ipc://MonitorServiceChannel/RemoteObject ready");
            Thread.Sleep(Timeout.Infinite);
        }

        static void StartMonitor()
        {
            Publish("MonitorServiceChannel", new MonitorRemote());
        }

        static void Publish(string portName, MarshalByRefObject obj)
        {
            ChannelServices.RegisterChannel(new IpcServerChannel(portName, portName), false);
            RemotingServices.Marshal(obj, "RemoteObject");
        }
    }
}
