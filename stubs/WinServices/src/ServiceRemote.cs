// Stand-in for the remote objects of the Burners Assistant and Monitor Windows services:
// the Get/Set of a named property that ConnMgr forwards ("Assistant.Get<P>", "Monitor.Set<P>", ...).
using System;
using System.Collections.Generic;
using Burners.Win.Ipc;

namespace Burners.Win.Services.Stub
{
    public abstract class ServiceRemote : MarshalByRefObject, IRemoteObj
    {
        private readonly Dictionary<string, object> _properties = new Dictionary<string, object>();

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void Execute(string command)
        {
            Execute(command, new object[0]);
        }

        public virtual void Execute(string command, params object[] args)
        {
            if (args.Length < 1)
                throw new ArgumentException("Param (value) missing", "args");

            lock (_properties)
            {
                _properties[command] = args[0];
            }
        }

        public object Query(string command)
        {
            return Query(command, new object[0]);
        }

        public virtual object Query(string command, params object[] args)
        {
            lock (_properties)
            {
                if (!_properties.ContainsKey(command))
                    throw new ArgumentException("Method doesn't exist or it isn't accesible", "command");
                return _properties[command];
            }
        }
    }
}
