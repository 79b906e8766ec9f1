/*
 * Singleton that accepts TCP client connections and fans messages out to them. Start launches one
 * background thread running Listen. Listen polls the listener every 50 ms, wraps each accepted
 * socket in a Server with its own thread, and drops servers whose thread has ended. PostMessage
 * hands a message to every tracked Server. Stop ends the listen thread and then stops every
 * Server. The _connections list is shared with callers and is locked when added to, removed from
 * or broadcast over.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net.Sockets;
using System.Net;

using Burners.Diagnostics;
using Burners.Win.Ipc;

namespace Burners.Win.ConnMgr
{
    public class ConnectionManager
    {
        /// <summary>
        /// Created by the static initializer, so the thread object exists before any Start call.
        /// The private constructor makes this the only instance.
        /// </summary>
        private static ConnectionManager _instance = new ConnectionManager();
        public static ConnectionManager Instance { get { return _instance; } }

        List<Server> _connections = new List<Server>();

        private const int Port = 10102;

        /// <summary>
        /// Loop flag for the listen thread. It is volatile so a change made by Stop on another
        /// thread is seen inside Listen.
        /// </summary>
        private volatile bool _running = false;

        private Thread _thread;

        private ConnectionManager()
        {
            _thread = new Thread(Listen);
            _thread.Name = "Connection Manager";
        }

        /// <summary>
        /// The thread object is created once, so Start can succeed only once per process. After the
        /// thread has ended, a second call passes the IsAlive check and Thread.Start throws.
        /// </summary>
        public void Start()
        {
            if (_thread.IsAlive)
            {
                throw new ApplicationException("Thread already started.");
            }

            _running = true;
            _thread.Start();
        }

        public void Stop()
        {
            if (_thread.IsAlive)
            {
                _thread.Interrupt();

                _running = false;

                // Waits up to 10 seconds for Listen to exit before the per-client servers are
                // stopped.
                _thread.Join(10000);

                lock (_connections)
                foreach (Server srv in _connections)
                {
                    srv.Stop();
                }
            }
        }

        private void Listen()
        {
            TcpListener listener = new TcpListener(IPAddress.Any, Port);

            try
            {
                listener.Start();
            }
            catch (SocketException)
            {
                // Cannot listen to this port, stop this thread.
                _running = false;
            }

            // If listener.Start failed, the flag is already false and the thread ends without
            // accepting anything.
            while (_running)
            {
                try
                {
                    // Pending checks for a waiting connection without blocking, so the flag and
                    // interrupts are noticed between polls.
                    if (listener.Pending())
                    {
                        Server srv = new Server(listener.AcceptSocket());
                        srv.Start();
                        lock (_connections) _connections.Add(srv);
                    }

                    Thread.Sleep(50);

                    if (_connections.Count > 0)
                    {
                        // Dead servers are collected first and removed in a second pass, because
                        // removing from a List while enumerating it throws.
                        List<Server> deads = new List<Server>();

                        foreach (Server srv in _connections)
                        {
                            if (!srv.IsActive)
                            {
                                deads.Add(srv);
                            }
                        }

                        foreach (Server srv in deads)
                        {
                            try
                            {
                                srv.Stop();
                            }
                            catch { }
                            lock (_connections) _connections.Remove(srv);
                        }
                    }
                }
                catch (ThreadInterruptedException)
                {
                    // An interrupt from Stop, or an ApplicationException, ends the loop without
                    // logging.
                    _running = false;
                }
                catch (ApplicationException)
                {
                    _running = false;
                }
                catch (Exception ex)
                {
                    // Any other failure also ends the loop, but it is logged as critical first.
                    _running = false;

                    Logger.Instance.Publish(Priority.Critical, DateTime.UtcNow, "Win.ConnMgr", ex, false, true);
                }
            }
        }

        /// <summary>
        /// Each Server only enqueues the serialized message, and its own thread sends it later. An
        /// exception from any server ends the broadcast and is swallowed.
        /// </summary>
        public void PostMessage(Kernel.Message.Composite message)
        {
            try
            {
                lock (_connections)
                foreach (Server srv in _connections)
                {
                    srv.PostMessage(message);
                }
            }
            catch{}
        }
    }
}
