/*
 * Runs a polling loop over a TCP socket supplied by the caller through Client. A 100 ms timer
 * copies waiting bytes into memory, splits them into messages that each start with a 4-byte
 * length, unserializes each one with MessageHandler and raises MessageReceived, then sends any
 * queued outgoing messages. A second timer only raises PingElapsed every 2.5 s, so the owner can
 * keep the link alive. PostMessage queues serialized messages for the next cycle when CanSend is
 * true, while PostPriorityMessage writes at once; both paths share one write lock, so frames never
 * interleave. A failure inside a cycle, or an IO failure on a priority write, stops both timers
 * and raises TcpListeningStopped.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using Burners.Diagnostics;
using Kernel.Message;

namespace Burners.DataClient
{
    #region MessageReceivedEventArgs
    /// <summary>
    /// Carries one unserialized message from the receive cycle to the MessageReceived handlers.
    /// </summary>
    public class MessageReceivedEventArgs : EventArgs
    {
        private readonly Composite _message;

        public MessageReceivedEventArgs(Composite message)
        {
            _message = message;
        }

        #region Properties
        public Composite Message
        {
            get { return _message; }
        }
        #endregion

    }
    #endregion

    /// <summary>
    /// Signature of MessageReceived; the sender is the ClientListener that decoded the message.
    /// </summary>
    public delegate void MessageReceivedEventHandler(object sender, MessageReceivedEventArgs e);

    #region ClientListener
    public class ClientListener : IDisposable
    {
        #region Private Constants
        /// <summary>
        /// Receive-cycle period in milliseconds. It is also reused as the sleep between
        /// partial-read retries and, in Ready, as a Poll timeout in microseconds.
        /// </summary>
        private const int ScanRate = 100;
        /// <summary>
        /// Ping period in milliseconds, so PingElapsed fires every 2.5 s.
        /// </summary>
        private const int SignalRate = 2500;
        #endregion

        #region Private Vars
        /// <summary>
        /// Set by the caller through Client; nothing here closes or disposes it.
        /// </summary>
        private Socket _tcpClient;
        private System.Timers.Timer _tmrTcpCycle;
        private System.Timers.Timer _tmrPing;
        #endregion

        #region Public Events
        public event
            MessageReceivedEventHandler MessageReceived;
        public event
            EventHandler TcpListeningStopped;
        public event
            EventHandler PingElapsed;
        #endregion
        #region Object

        #region Constructor/Destructor
        /// <summary>
        /// A normal Constructor
        /// </summary>
        public ClientListener()
        {
            // System.Timers.Timer raises Elapsed on thread-pool threads and repeats by default, so
            // ticks can overlap; PerformTcpCycle guards against that with _tcpCycleFree.
            _tmrTcpCycle = new System.Timers.Timer();
            _tmrTcpCycle.Elapsed += PerformTcpCycle;
            _tmrPing = new System.Timers.Timer();
            _tmrPing.Elapsed += _tmrPing_Elapsed;
        }

        /// <summary>
        /// With disposing false, Dispose skips the timers, so finalization releases nothing here.
        /// </summary>
        ~ClientListener()
        {
            Dispose(false);
        }
        #endregion
        #endregion

        #region Interface
        #region Public Methods

        #region Operations
        /// <summary>
        /// Enables both timers, and the first cycle runs about 100 ms later. Until Client holds a
        /// connected socket, each cycle skips reading and WriteTostream writes nothing.
        /// </summary>
        public void Start()
        {
            _tmrTcpCycle.Interval = ScanRate;
            _tmrTcpCycle.Enabled = true;
            _tmrPing.Interval = SignalRate;
            _tmrPing.Enabled = true;
        }
        /// <summary>
        /// Disables the timers only: a cycle already running finishes and the socket stays open. It
        /// is called from the error paths, so it can run on a timer thread.
        /// </summary>
        public void Stop()
        {
            _tmrTcpCycle.Enabled = false;
            _tmrPing.Enabled = false;
        }
        #endregion
        #endregion
        #region Properties
        /// <summary>
        /// Gates SendMessages only. While it is false, PostMessage keeps queuing but nothing is
        /// sent; PostPriorityMessage ignores it.
        /// </summary>
        public bool CanSend
        {
            get { return _canSend; }
            set { _canSend = value; }
        }
        public Socket Client
        {
            get { return _tcpClient; }
            set { _tcpClient = value; }
        }

        public bool Ready
        {
            get
            {
                // True only when bytes are waiting, or the peer has closed (which Poll also
                // reports as readable), and no error is pending. The first Poll waits up to 100
                // microseconds and the second up to 1000, so each check can block about a
                // millisecond.
                return _tcpClient != null &&
                       _tcpClient.Connected &&
                       _tcpClient.Poll(ScanRate,SelectMode.SelectRead) &&
                       !_tcpClient.Poll(1000, SelectMode.SelectError);
            }
        }
        #endregion
        #endregion
    
        #region Private Section
        #region Private Constants
        /// <summary>
        /// Values swapped into _tcpCycleFree with Interlocked.Exchange; ints are used because
        /// Interlocked.Exchange has no bool overload.
        /// </summary>
        private const int Free = 1;
        private const int Busy = 0;
        #endregion

        #region Private Vars
        private bool _canSend;
        /// <summary>
        /// Holds already-serialized byte arrays; PostMessage and SendMessages both lock its
        /// SyncRoot.
        /// </summary>
        private System.Collections.Queue _queue = new System.Collections.Queue();
        private int _tcpCycleFree=Free;
        /// <summary>
        /// Makes each whole-frame write exclusive between SendMessages and PostPriorityMessage, so
        /// another write never lands between a length prefix and its payload.
        /// </summary>
        private object _lockWrite = new object();

        #endregion
        #region Private Methods

        //Invoked by the ping timer
        void _tmrPing_Elapsed(object sender, ElapsedEventArgs e)
        {
            //Inform that the communication should ensured
            if(PingElapsed!=null)
                PingElapsed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs on each 100 ms tick. Available bytes are copied into an in-memory buffer and
        /// consumed frame by frame: an Int32 length, then that many payload bytes. When a frame is
        /// only partly in, the inner loops sleep 100 ms and append more, so one cycle can block
        /// until the frame completes or the peer closes.
        /// </summary>
        private void PerformTcpCycle(object source, ElapsedEventArgs eea)
        {
            //make sure only one thread at a time performs the tcp cycle
            if (Free == Interlocked.Exchange(ref _tcpCycleFree, Busy))
            {
                // Exchange stores Busy and returns the previous value, so only the tick that saw
                // Free gets here. A tick that arrives while a cycle runs returns at once and is
                // dropped, not queued.
                try
                {
                    //Client Ready
                    if (Ready)
                    {
                        // This constructor does not take ownership of the socket, so closing the
                        // stream in finally leaves _tcpClient open.
                        var networkStream = new NetworkStream(_tcpClient, FileAccess.Read);
                        var inStream = new MemoryStream();
                        // Reads inStream, which ReadStream appends to; closing binIn in finally
                        // also closes inStream.
                        var binIn = new BinaryReader(inStream);
                        try
                        {
                            //Read data from stream
                            ReadStream(networkStream, inStream);
                            //Go to the beginning of the input stream
                            inStream.Position = 0;
                            // Consumes frames until every buffered byte is used. Example: 14 bytes
                            // holding prefix 10 plus 10 payload bytes give one message and end the
                            // loop.
                            while (inStream.Position < inStream.Length)
                            {
                                try
                                {
                                    // The length prefix itself can arrive split, so wait for all
                                    // four bytes before reading it.
                                    while (inStream.Length - inStream.Position < sizeof(int))
                                    {
                                        Thread.Sleep(ScanRate);
                                        // ReadStream seeks to the end to append, so the read
                                        // position is saved and restored; otherwise the next
                                        // ReadInt32 would start after the new data.
                                        var lenPosn = inStream.Position;
                                        var lenReceived = inStream.Length;
                                        ReadStream(networkStream, inStream);
                                        inStream.Position = lenPosn;// restore the pre-read position
                                        // No new bytes and a closed peer mean the prefix can never
                                        // complete; the exception ends the cycle and stops the
                                        // listener through the outer catch.
                                        if (inStream.Length == lenReceived && IsPeerClosed())
                                            throw new InvalidDataException("Connection closed before the message length was complete");
                                    }
                                    //read the incoming message length(int32)
                                    var messageLength = binIn.ReadInt32();
                                    // A negative prefix means frame boundaries are lost, so the
                                    // cycle gives up instead of guessing where the next frame
                                    // starts.
                                    if (messageLength < 0)
                                        throw new InvalidDataException("Invalid message length: " + messageLength);
                                    // Example: prefix 10 with 6 payload bytes buffered sleeps 100
                                    // ms, appends and checks again until at least 10 are there. A
                                    // zero prefix skips the wait and passes an empty array to
                                    // Unserialize.
                                    while (messageLength > inStream.Length - inStream.Position)
                                    {
                                        Thread.Sleep(ScanRate);
                                        var posn = inStream.Position;
                                        var received = inStream.Length;
                                        ReadStream(networkStream, inStream);
                                        inStream.Position = posn;// restore the pre-read position
                                        if (inStream.Length == received && IsPeerClosed())
                                            throw new InvalidDataException("Connection closed before the message was complete");
                                    }

                                    //read the incoming message
                                    var message = MessageHandler.Unserialize(binIn.ReadBytes(messageLength));
                                    // Handlers run on the timer thread inside the cycle, so a slow
                                    // handler delays reading; an exception from a handler falls to
                                    // the catch-all below and is only logged.
                                    if (MessageReceived != null)
                                        MessageReceived(this, new MessageReceivedEventArgs(message));// fire an event to invoke the message handler
                                }
                                catch (InvalidDataException)
                                {
                                    // InvalidDataException does not derive from IOException, so it
                                    // reaches the outer catch-all, which logs at warning level,
                                    // stops the timers and raises TcpListeningStopped.
                                    throw; // the framing of the stream can not be recovered
                                }
                                catch (IOException ex)
                                {
                                    // A network failure ends the listener; other IO errors only
                                    // cost this one message.
                                    if (ex.InnerException is SocketException)
                                        throw;
                                    Logger.Instance.Publish(Priority.Low, DateTime.UtcNow, "UI.ClientListener", ex);
                                }
                                catch (ObjectDisposedException ex)
                                {
                                        // Only a disposed socket is fatal; other disposed objects
                                        // are logged and the loop goes on to the next frame.
                                        if (ex.ObjectName.Contains("Socket"))
                                            throw; // the socket will be disposed;
                                        Logger.Instance.Publish(Priority.Low, DateTime.UtcNow, "UI.ClientListener", ex);
                                }
                                catch (Exception ex) //Log other exceptions
                                {
                                    // Unserialize and handler failures land here; this frame's
                                    // bytes were already read, so the loop continues with the next
                                    // frame.
                                    Logger.Instance.Publish(Priority.Low, DateTime.UtcNow, "UI.ClientListener", ex);
                                }
                            }
                        }
                        finally
                        {
                            // Runs even when an exception is rethrown, before the outer catches
                            // stop the listener.
                            binIn.Close();
                            networkStream.Close();
                        }
                    }
                    // Runs on every cycle, whether or not data was read, so queued messages leave
                    // within about 100 ms while CanSend is true.
                    SendMessages(); // send queued messages                   
                }
                catch (IOException io_exc)
                {
                    // A socket-level cause is logged at highest priority and only under the debug
                    // switch; other IO errors are logged under the notice switch. Both then stop
                    // the listener.
                    if (io_exc.InnerException != null &&
                        io_exc.InnerException is SocketException)
                    {
                        if (DiagnosticsConfiguration.ArchiveDebug)
                            Logger.Instance.Publish(Priority.Highest, DateTime.UtcNow, "UI.ClientListener", io_exc.Message);
                    }
                    else
                    {
                        if (DiagnosticsConfiguration.ArchiveNotice)
                            Logger.Instance.Publish(Priority.Low, DateTime.UtcNow, "UI.ClientListener", io_exc.Message);
                    }
                    Stop(); // No more tries, this drops a serious communication problem.
                    //Inform if the client has been stopped
                    if (TcpListeningStopped != null)
                        TcpListeningStopped(this, EventArgs.Empty);
                }
                catch (SocketException sock_excep)
                {
                    if (DiagnosticsConfiguration.ArchiveDebug)
                        Logger.Instance.Publish(Priority.Highest, DateTime.UtcNow, "UI.ClientListener", sock_excep.Message);
                    Stop(); // No more tries, this drops a serious communication problem.
                    //Inform if the client has been stopped
                    if (TcpListeningStopped != null)
                        TcpListeningStopped(this, EventArgs.Empty);
                }
                catch (ObjectDisposedException obj_excep)
                {
                    if (DiagnosticsConfiguration.ArchiveDebug)
                        Logger.Instance.Publish(Priority.Highest, DateTime.UtcNow, "UI.ClientListener", obj_excep.Message);
                    Stop(); // No more tries, this drops a serious communication problem.
                    //Inform if the client has been stopped
                    if (TcpListeningStopped != null)
                        TcpListeningStopped(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    if (DiagnosticsConfiguration.ArchiveWarning)
                        Logger.Instance.Publish(Priority.Warning, DateTime.UtcNow, "UI.ClientListener", ex);
                    Stop();
                    //Inform if the client has been stopped
                    if (TcpListeningStopped != null)
                        TcpListeningStopped(this, EventArgs.Empty);
                }
                //release the flag to other thread processing ScanRate events
                Interlocked.Exchange(ref _tcpCycleFree, Free);
            }
        }

        /// <summary>
        /// A zero-timeout Poll reports readable on a graceful close, so readable with no bytes
        /// available means the peer has shut down; a socket that is no longer Connected also counts
        /// as closed.
        /// </summary>
        private bool IsPeerClosed()
        {
            return !_tcpClient.Connected ||
                   (_tcpClient.Poll(0, SelectMode.SelectRead) && _tcpClient.Available == 0);
        }

        /// <summary>
        /// Appends everything now pending to the end of memoryStream in reads of up to 4096 bytes
        /// and leaves its position at the end. It returns without blocking when nothing is pending,
        /// and callers restore the position themselves.
        /// </summary>
        private static void ReadStream(NetworkStream stream, MemoryStream memoryStream)
        {
            var data = new byte[4096];
            memoryStream.Seek(0, SeekOrigin.End);
            while (stream.DataAvailable)
            {
                var bytesRead = stream.Read(data, 0, data.Length);
                memoryStream.Write(data, 0, bytesRead);
            }
        }

        /// <summary>
        /// Serializes at once on the caller's thread, so the queued bytes reflect the message as it
        /// was at this call; they wait for the next cycle.
        /// </summary>
        public void PostMessage(Composite message)
        {
            lock (_queue.SyncRoot)
            {
                _queue.Enqueue(MessageHandler.Serialize(message));
            }
        }
        /// <summary>
        /// Lock order is queue first, then _lockWrite; PostPriorityMessage takes only _lockWrite,
        /// so the two never wait on each other in reverse order. Each item is dequeued before its
        /// write, and a write exception propagates to PerformTcpCycle, which stops the listener.
        /// </summary>
        private void SendMessages()
        {
            if (_canSend)
            {
                //With a lock on the stream create a BinaryWriter and write the messages on the stream
                lock (_queue.SyncRoot)
                {
                    while (_queue.Count > 0)
                    {
                        lock (_lockWrite)
                        {
                            WriteTostream((byte[]) _queue.Dequeue());
                        }
                    }
                }
            }
        }
        // send high priority messages
        public void PostPriorityMessage(Composite message)
        {
            // Writes on the caller's thread, bypassing both the queue and CanSend. Only
            // IOException is caught here, and it stops the listener as a failed cycle does.
            try
            {
                lock (_lockWrite)
                {
                    WriteTostream( MessageHandler.Serialize(message));
                }
            }
            //handle IO-exceptions
            catch (IOException)
            {
                
                Stop(); // No more tries, this drops a serious communication problem.
                if (TcpListeningStopped != null)
                    TcpListeningStopped(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Puts the length from BitConverter, in the machine's byte order, in front of the payload
        /// and sends both in one write. Example: a 10-byte payload goes out as 14 bytes. Nothing is
        /// written when the socket is null or not connected.
        /// </summary>
        private void WriteTostream(byte[] message)
        {
            if (_tcpClient != null&&_tcpClient.Connected )
            {
                var networkStream = new NetworkStream(_tcpClient, FileAccess.Write);
                var len = BitConverter.GetBytes(message.Length);
                var outStream = new MemoryStream();
                outStream.Write(len, 0, len.Length); // write the length to the outStream  
                outStream.Write(message, 0, message.Length);
                outStream.WriteTo(networkStream);
                networkStream.Flush();
                networkStream.Close();
            }
        }
        #endregion
        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the timers are released; the socket set through Client is left to its owner.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && _tmrTcpCycle != null)
            {
                _tmrTcpCycle.Close();
                _tmrTcpCycle.Dispose();
                _tmrPing.Dispose();
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
