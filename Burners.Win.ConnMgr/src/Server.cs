/*
 * Handles one accepted client socket on a dedicated thread. Process polls the socket and buffers
 * incoming bytes. It splits them into frames of a 4-byte length prefix plus a serialized composite
 * message, and hands each message asynchronously to ProcessMessage. ProcessMessage routes by
 * message name to other local services over IPC remoting and queues replies with PostMessage. The
 * processing thread drains that queue with SendMessages, using the same length-prefix framing. The
 * queue is shared by processing threads, outside callers and the socket thread, and every access
 * to it takes its lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels;
using System.Threading;
using System.IO;
using System.Net.Sockets;

using Kernel.Message;
using Burners.Win.Ipc;
using Burners.Diagnostics;

namespace Burners.Win.ConnMgr
{
    public class Server
    {
        private Socket _client;

        private Thread _thread;

        private volatile bool _running;

        private IRemoteObj _objErrorHist;

        /// <summary>
        /// True only while the thread is alive and has not been told to stop. ConnectionManager
        /// uses this to reap finished connections.
        /// </summary>
        public bool IsActive { get { return (_thread != null && _thread.IsAlive && _running); } }

        /// <summary>
        /// Holds serialized outgoing messages as byte arrays until the processing thread sends
        /// them. It is read and written only under SyncRoot.
        /// </summary>
        private Queue _queue = new Queue();

        public Server(Socket client)
        {
            _client = client;

            _thread = new Thread(Process);
            // The remote endpoint is read here, so the socket must already be connected. The
            // resulting name prefixes this connection's log entries.
            _thread.Name = "(Client: " + client.RemoteEndPoint.ToString() + ")";
        }

        public void Start()
        {
            if (_thread.IsAlive)
            {
                throw new ApplicationException("Thread already started.");
            }

            _running = true;
            _thread.Start();
        }

        /// <summary>
        /// Interrupt wakes the thread from any Sleep, and the cleared flag stops its loop. The join
        /// waits up to one second, then the socket is shut down from this side as well. Errors are
        /// ignored because Process may already have closed it.
        /// </summary>
        public void Stop()
        {
            _thread.Interrupt();

            _running = false;

            _thread.Join(1000);

            try
            {
                _client.Shutdown(SocketShutdown.Both);
                _client.Close();
            } catch {}
        }

        private void Process()
        {
            while (_running)
            {
                try
                {
                    // Poll waits up to 100 microseconds. If the socket is readable but has no
                    // bytes available, the peer has closed the connection.
                    if ((_client.Poll(100, SelectMode.SelectRead)))
                    {
                        if (_client.Available == 0)
                        {
                            // Client closed the connection, so we shall die as well.
                            _running = false;
                            continue;
                        }

                        // This stream does not own the socket, so closing it after parsing leaves
                        // the connection open.
                        NetworkStream stream = new NetworkStream(_client, FileAccess.Read);

                        // Every byte read for this batch accumulates here. dataReader parses
                        // frames from it and shares its position.
                        MemoryStream ms = new MemoryStream();

                        ReadStream(stream, ms);
                        ms.Position = 0;

                        BinaryReader dataReader = new BinaryReader(ms);

                        // Each pass parses one frame. Data may arrive split across reads, so the
                        // inner waits top up the buffer until first the prefix, then the body, is
                        // complete. Example: with 6 bytes buffered and a prefix value of 10,
                        // reading the prefix leaves 2 bytes, so the second wait repeats until at
                        // least 8 more bytes arrive.
                        while (ms.Position < ms.Length)
                        {
                            try
                            {
                                long pos;

                                // Fewer than four remaining bytes cannot hold the length prefix.
                                while (_running && sizeof(int) > (ms.Length - ms.Position))
                                {
                                    // Sleep a while waiting for the rest of the length prefix...
                                    Thread.Sleep(100);

                                    // A zero-timeout poll that is readable with nothing available
                                    // means the peer closed while a frame was still incomplete.
                                    if (_client.Poll(0, SelectMode.SelectRead) && _client.Available == 0)
                                    {
                                        _running = false;
                                        break;
                                    }

                                    // Preserve current reader position
                                    pos = ms.Position;
                                    // ReadStream moves the position to the end to append. Without
                                    // restoring it, the reader would skip the bytes not yet
                                    // parsed.
                                    ReadStream(stream, ms);
                                    // Restore reader position
                                    ms.Position = pos;
                                }

                                if (!_running)
                                {
                                    break;
                                }

                                // The prefix counts only the body bytes, not its own four,
                                // matching what SendMessages writes.
                                int length = dataReader.ReadInt32();

                                while (_running && length > (ms.Length - ms.Position))
                                {
                                    // Sleep a while waiting for more data...
                                    Thread.Sleep(100);

                                    if (_client.Poll(0, SelectMode.SelectRead) && _client.Available == 0)
                                    {
                                        _running = false;
                                        break;
                                    }

                                    // Queued replies keep going out while a long frame is still
                                    // arriving.
                                    SendMessages();

                                    // Preserve current reader position
                                    pos = ms.Position;
                                    ReadStream(stream, ms);
                                    // Restore reader position
                                    ms.Position = pos;
                                }

                                if (!_running)
                                {
                                    break;
                                }

                                // ReadBytes takes exactly length bytes, which leaves the position
                                // at the next frame's prefix.
                                Kernel.Message.Composite fm = MessageHandler.Unserialize(dataReader.ReadBytes(length));

                                MessageProcessor processor = new MessageProcessor(ProcessMessage);
                                // BeginInvoke runs ProcessMessage on a thread-pool thread, so slow
                                // IPC calls do not stall reading. Several messages may be in
                                // progress at once, and their replies can be queued in a different
                                // order than the requests arrived.
                                processor.BeginInvoke(fm, new AsyncCallback(ProcessorCallback), processor);
                            }
                            catch (Exception ex)
                            {
                                // A failure while handling one frame is logged and does not end
                                // the connection.
                                Logger.Instance.Publish(Priority.Critical, DateTime.UtcNow, "Win.ConnMgr", ex.Message, this._thread.Name + " " + ex.StackTrace, false, true);
                            }
                        }

                        dataReader.Close();
                        stream.Close();
                        stream.Dispose();
                    }

                    // The queue is drained on every loop pass, even when nothing was read.
                    SendMessages();

                    Thread.Sleep(50);
                }
                catch (SocketException)
                {
                    // Client disconnected, so we shall die as well.
                        
                    _running = false;
                }
                catch (IOException ex)
                {
                    _running = false;

                    // An IOException wrapping a SocketException is treated as a dropped connection
                    // and ends quietly. Other IO errors are logged.
                    if (!(ex.InnerException is SocketException))
                    {
                        Logger.Instance.Publish(Priority.Critical, DateTime.UtcNow, "Win.ConnMgr", ex.Message, this._thread.Name + " " + ex.StackTrace, false, true);
                    }
                }
                catch (ThreadInterruptedException)
                {
                    _running = false;
                }
                catch (Exception ex)
                {
                    _running = false;

                    Logger.Instance.Publish(Priority.Critical, DateTime.UtcNow, "Win.ConnMgr", ex.Message, this._thread.Name + " " + ex.StackTrace, false, true);
                }
            }

            // Once the loop ends, the socket is shut down and closed from this side. Errors are
            // ignored because Stop may already have closed it.
            try
            {
                _client.Shutdown(SocketShutdown.Both);
                _client.Close();
            } catch {}
        }

        /// <summary>
        /// Appends whatever is readable right now without waiting for more. The loop stops as soon
        /// as DataAvailable is false, so one frame can span several calls.
        /// </summary>
        private void ReadStream(NetworkStream stream, MemoryStream memoryStream)
        {
            byte[] buffer = new byte[4096];

            memoryStream.Seek(0, SeekOrigin.End);

            while (stream.DataAvailable)
            {
                int read = stream.Read(buffer, 0, buffer.Length);

                memoryStream.Write(buffer, 0, read);
            }
        }

        /// <summary>
        /// Delegate type that lets ProcessMessage be started with BeginInvoke, off the reading
        /// thread.
        /// </summary>
        private delegate void MessageProcessor(Kernel.Message.Composite message);

        /// <summary>
        /// Routes a decoded message by its name. Info requests are answered by renaming the same
        /// message, tagging its Source and attaching the returned strings. Get requests write the
        /// fetched value into Value and send the message back. Set requests forward Value and reply
        /// with nothing. Unmatched names get no reply.
        /// </summary>
        private void ProcessMessage(Kernel.Message.Composite message)
        {
            try
            {
                #region Win.Upgrader (Burners Assistant)

                // Receipt is acknowledged before the assistant channel is contacted. m is reused
                // for the follow-up status, so the client receives two UpgradeMessage notices.
                if (message.Name == "UpgradeServices")
                {
                    Kernel.Message.Composite m = new Kernel.Message.Composite("UpgradeMessage");
                    m.Properties["Message"] = "Burners Windows server: Upgrade File received.";

                    this.PostMessage(m);

                    IRemoteObj obj = null;

                    try
                    {
                        obj = Activator.GetObject(typeof(IRemoteObj), @"ipc://AssistantServiceChannel/RemoteObject") as IRemoteObj;
                    }
                    catch { }

                    if (obj != null)
                    {
                        if (message.ContainsKey("UpgradeFile"))
                        {
                            // The upgrade payload arrives as a Binary item, and its Memory bytes
                            // are passed on unchanged.
                            byte[] buffer = (message["UpgradeFile"] as Binary).Memory;

                            obj.Execute("Upgrade", buffer);
                        }
                        else
                        {
                            m.Properties["Message"] = "Burners Windows server: Upgrade data missed.";
                            this.PostMessage(m);
                        }

                        return;
                    }
                    else
                    {
                        m.Properties["Message"] = "Burners Windows server: Cannot upgrade Win/Web services, Burners Assistant is not available.";
                        this.PostMessage(m);

                        return;
                    }
                }

                #endregion

                #region Win.Assistant

                else if (message.Name == "ServicesInfoRequest")
                {
                    IRemoteObj obj = Activator.GetObject(typeof(IRemoteObj), @"ipc://AssistantServiceChannel/RemoteObject") as IRemoteObj;
                    
                    if (obj != null)
                    {
                        string[] info = (string[])obj.Query("GetServicesInfo");

                        message.Name = "ServicesInfo";
                        message.Properties.Add("Source", "Win.Assistant");

                        Kernel.Message.Collection dataArray = new Kernel.Message.Collection("Info");
                        // Example: two returned strings become items D0 and D1 in a collection
                        // named Info.
                        for (int i = 0; i < info.Length; i++)
                        {
                            dataArray.Add("D" + i, info[i]);
                        }

                        message.Add(dataArray.Name, dataArray);
                        
                        this.PostMessage(message);

                        return;
                    }
                }

                #endregion
                
                #region Win.Monitor

                else if (message.Name == "ResourcesInfoRequest")
                {
                    IRemoteObj obj = Activator.GetObject(typeof(IRemoteObj), @"ipc://MonitorServiceChannel/RemoteObject") as IRemoteObj;

                    if (obj != null)
                    {
                        string[] info = (string[])obj.Query("GetInfo");

                        message.Name = "ResourcesInfo";
                        message.Properties.Add("Source", "Win.Monitor");

                        Kernel.Message.Collection dataArray = new Kernel.Message.Collection("Info");
                        for (int i = 0; i < info.Length; i++)
                        {
                            dataArray.Add("D" + i, info[i]);
                        }

                        message.Add(dataArray.Name, dataArray);

                        this.PostMessage(message);

                        return;
                    }
                }

                #endregion

                #region Win.DataServer

                else if (message.Name == "TrendsRequest")
                {
                    IRemoteObj obj = Activator.GetObject(typeof(IRemoteObj), @"ipc://DataServerChannel/RemoteObject") as IRemoteObj;

                    // The data service returns bytes that are already serialized, so they go
                    // straight onto the queue without MessageHandler.
                    this.PostMessage((byte[])obj.Query("TrendsRequest", message.Properties["HmiTimeNow"]));

                    return;
                }

                #endregion

                #region Configuration Manager

                else if (message.Name == "SpreadMsg")
                {
                    // The broadcast reaches every connected client, including the one that sent
                    // it.
                    ConnectionManager.Instance.PostMessage(message);
                    
                    return;
                }
                if (message.Name.StartsWith("Assistant.Set"))
                {
                    IRemoteObj obj = Activator.GetObject(typeof(IRemoteObj), @"ipc://AssistantServiceChannel/RemoteObject") as IRemoteObj;

                    if (obj != null)
                    {
                        // The rest of the name after the prefix is the property, so
                        // Assistant.SetFoo calls Execute("Foo", value).
                        string propName = message.Name.Replace("Assistant.Set", "");

                        obj.Execute(propName, message.Properties["Value"]);
                    }
                }
                else if (message.Name.StartsWith("Assistant.Get"))
                {
                    IRemoteObj obj = Activator.GetObject(typeof(IRemoteObj), @"ipc://AssistantServiceChannel/RemoteObject") as IRemoteObj;

                    if (obj != null)
                    {
                        string propName = message.Name.Replace("Assistant.Get", "");

                        // The reply keeps the request's name, with Value filled in, so the client
                        // can match it by name.
                        message.Properties["Value"] = obj.Query(propName);

                        this.PostMessage(message);
                    }
                }
                else if (message.Name.StartsWith("Monitor.Set"))
                {
                    IRemoteObj obj = Activator.GetObject(typeof(IRemoteObj), @"ipc://MonitorServiceChannel/RemoteObject") as IRemoteObj;

                    if (obj != null)
                    {
                        string propName = message.Name.Replace("Monitor.Set", "");

                        obj.Execute(propName, message.Properties["Value"]);
                    }
                }
                else if (message.Name.StartsWith("Monitor.Get"))
                {
                    IRemoteObj obj = Activator.GetObject(typeof(IRemoteObj), @"ipc://MonitorServiceChannel/RemoteObject") as IRemoteObj;

                    if (obj != null)
                    {
                        string propName = message.Name.Replace("Monitor.Get", "");

                        message.Properties["Value"] = obj.Query(propName);

                        this.PostMessage(message);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Critical, DateTime.UtcNow, "Win.ConnMgr", ex.Message, this._thread.Name + " " + ex.StackTrace, false, true);
            }
        }

        /// <summary>
        /// EndInvoke completes the asynchronous call started in Process.
        /// </summary>
        private void ProcessorCallback(IAsyncResult result)
        {
            MessageProcessor processor = result.AsyncState as MessageProcessor;
            processor.EndInvoke(result);
        }

        #region Write API

        /// <summary>
        /// Serialization happens at call time, so later changes to the message object do not affect
        /// what was queued.
        /// </summary>
        public void PostMessage(Kernel.Message.Composite message)
        {
            this.PostMessage(MessageHandler.Serialize(message));
        }

        private void PostMessage(byte[] message)
        {
            lock (_queue.SyncRoot)
            {
                _queue.Enqueue(message);
            }
        }

        /// <summary>
        /// Called only from the processing thread. Each entry goes out as a 4-byte length from
        /// BitConverter followed by the body, so a 300-byte body is written as 304 bytes. The lock
        /// is held while writing, so PostMessage callers wait until the queue is drained.
        /// </summary>
        private void SendMessages()
        {
            lock (_queue.SyncRoot)
            {
                while (_queue.Count > 0)
                {
                    // This write stream does not own the socket, so closing it after each entry
                    // leaves the connection open.
                    NetworkStream stream = new NetworkStream(_client, FileAccess.Write);

                    byte[] buffer = (byte[])_queue.Dequeue();
                    
                    byte[] length = BitConverter.GetBytes(buffer.Length);
                    
                    MemoryStream ms = new MemoryStream();
                    ms.Write(length, 0, length.Length);
                    ms.Write(buffer, 0, buffer.Length);
                    
                    ms.WriteTo(stream);

                    stream.Flush();
                    stream.Close();
                    stream = null;
                }
            }
        }

        #endregion

    }
}
