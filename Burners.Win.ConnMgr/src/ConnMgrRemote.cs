/*
 * Exposes a remoting entry point that other local processes call to push notifications to
 * connected clients. Execute turns a command name and its positional arguments into a composite
 * message and hands it to the shared ConnectionManager, which queues it on each open client
 * connection. Query and any unrecognised Execute command throw.
 */
using System;
using System.Runtime.Remoting.Messaging;

using Burners.Win.Ipc;

namespace Burners.Win.ConnMgr
{
    public class ConnMgrRemote : MarshalByRefObject, IRemoteObj
    {
        #region IRemoteObj Members

        public void Execute(string command)
        {
            this.Execute(command, new object[] { });
        }

        /// <summary>
        /// UpgradeMessage needs a string at args[0]. AlarmMessage and DiagnosticsMessage need
        /// priority (int), timestamp (DateTime), module and text in args[0..3]. A known command
        /// whose arguments fall short breaks out of the switch and posts nothing.
        /// </summary>
        public void Execute(string command, params object[] args)
        {
            switch (command)
            {
                case "UpgradeMessage":
                    if (args.Length >= 1 && args[0] is string)
                    {
                        Kernel.Message.Composite message = new Kernel.Message.Composite("UpgradeMessage");
                        message.Properties["Message"] = args[0];

                        ConnectionManager.Instance.PostMessage(message);

                        return;
                    }
                    break;
                case "AlarmMessage":
                case "DiagnosticsMessage":
                    if (args.Length >= 4)
                    {
                        try
                        {
                            // The message keeps the command as its name. A cast failure, such as
                            // an int passed as the timestamp, is swallowed, so the caller gets no
                            // error and nothing is posted.
                            Kernel.Message.Composite message = new Kernel.Message.Composite(command);
                            message.Properties["Priority"] = (int)args[0];
                            message.Properties["TimeStamp"] = (DateTime)args[1];
                            message.Properties["Module"] = (string)args[2];
                            message.Properties["Message"] = (string)args[3];
                            message.Properties["InternalData"] = (args.Length >= 5 ? (string)args[4] : string.Empty);

                            ConnectionManager.Instance.PostMessage(message);
                        }
                        catch { }

                        return;
                    }
                    break;
                default:
                    throw new Exception("The method or operation is not implemented.");
            }
        }

        public object Query(string command)
        {
            return this.Query(command, new object[] { });
        }

        public object Query(string command, params object[] args)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
