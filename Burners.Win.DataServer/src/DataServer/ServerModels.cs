/*
 * Runs a TCP server that accepts clients, records each under its remote endpoint text in a locked
 * dictionary, and reads length-prefixed message frames from each one. The single instance is
 * created lazily, and its constructor starts listening and begins the first accept. Each accept
 * starts the next one and wraps the client in a ClientConnection. That connection reads a 4-byte
 * size header, then that many bytes, unserializes them into a Composite and asks CreateResponse
 * for the target connections that receive the message. Close removes the endpoint under the shared
 * lock and closes the stream and client.
 */
using Burners.Data;
using Burners.Data.Messaging;
using Kernel.Message;
using System.Collections.Generic;
using System.Net.Sockets;
using System;

namespace Burners.DataServer
{
    public sealed class ServerModels
    {
        /// <summary>
        /// The TcpListener(int) constructor binds this port on any local address.
        /// </summary>
        public const int ServerPort = 11000;

        private static ServerModels _instance;

        private TcpListener _tcpListener;

        /// <summary>
        /// Keys are RemoteEndPoint.ToString(), the ip:port text of each accepted client.
        /// </summary>
        private Dictionary<string, TcpClient> _clients = new Dictionary<string, TcpClient>();

        /// <summary>
        /// ClientConnection.Close also locks this field, so adding and removing clients never
        /// overlap.
        /// </summary>
        private readonly object _clientsSyncObj = new object();

        private ServerModels()
        {
            _tcpListener = new TcpListener(ServerPort);
            _tcpListener.Start();
            _tcpListener.BeginAcceptTcpClient(TcpClientAccepted, this);
        }

        public static ServerModels Instance
        {
            get
            {
                // There is no lock here, so creation is lazy: the port opens on first access to
                // Instance.
                if (_instance == null)
                {
                    _instance = new ServerModels();
                }
                return _instance;
            }
        }

        private void TcpClientAccepted(IAsyncResult res)
        {
            ServerModels self = (ServerModels)res.AsyncState;
            // The accept is completed before the next one is started, so if EndAcceptTcpClient
            // throws, no further accept is started.
            TcpClient client = _tcpListener.EndAcceptTcpClient(res);
            _tcpListener.BeginAcceptTcpClient(TcpClientAccepted, this);
            string endPoint = client.Client.RemoteEndPoint.ToString();

            lock (_clientsSyncObj)
            {
                // Dictionary.Add throws ArgumentException if the endpoint key is already present.
                _clients.Add(endPoint, client);
            }

            // No reference is kept here; the object stays reachable through the read callback its
            // constructor registers.
            new ClientConnection(endPoint, client, this);
        }

        private bool CreateResponse(Composite request, out Composite response, out List<ClientConnection> targets)
        {
            response = new Composite();
            targets = new List<ClientConnection>();

            return true;
        }

        internal class ClientConnection
        {
            public static readonly object _streamSyncObj = new object();

            private string _endPoint;

            private ServerModels _server;

            private TcpClient _tcpClient;

            private NetworkStream _stream;

            /// <summary>
            /// Holds the frame length, which BitConverter decodes in host byte order.
            /// </summary>
            private byte[] _messageHeader = new byte[4];

            private byte[] _messageFrame;

            private int _messageSize;

            public MessageReceivedEventHandler MessageReceived;

            public ClientConnection(string endPoint, TcpClient tcpClient, ServerModels server)
            {
                _endPoint = endPoint;
                _server = server;
                _tcpClient = tcpClient;

                _stream = tcpClient.GetStream();
                _stream.BeginRead(_messageHeader, 0, 4, FrameSizeReaded, null);
            }

            /// <summary>
            /// Counts bytes received so far for the current header or frame; both phases share it
            /// and reset it to 0 when they finish.
            /// </summary>
            private int _received;

            private void FrameSizeReaded(IAsyncResult res)
            {
                int read = EndReadCount(res);
                _received += read;
                // A short read loops for the rest: if 3 header bytes arrive, _received is 3 and 1
                // more byte is requested at offset 3.
                if (read > 0 && _received < 4)
                {
                    _stream.BeginRead(_messageHeader, _received, 4 - _received, FrameSizeReaded, null);
                    return;
                }
                _received = 0;
                _messageSize = BitConverter.ToInt32(_messageHeader, 0);
                // A read of 0 means end of stream or a failed read. Sizes outside 0 to
                // MaxMessageSize close the connection before any buffer is allocated.
                if (read == 0 || _messageSize < 0 || _messageSize > PeerPointConnection.MaxMessageSize)
                {
                    Close();
                    return;
                }
                _messageFrame = new byte[_messageSize];
                _stream.BeginRead(_messageFrame, 0, _messageSize, MessageReaded, null);
            }

            private void MessageReaded(IAsyncResult res)
            {
                int read = EndReadCount(res);
                _received += read;
                // For a 1000-byte frame whose first read returns 600, the next read asks for 400
                // bytes at offset 600.
                if (_received < _messageSize)
                {
                    if (read == 0)
                    {
                        Close();
                        return;
                    }
                    _stream.BeginRead(_messageFrame, _received, _messageSize - _received, MessageReaded, null);
                    return;
                }
                // Reset before handling, so the next header read starts counting from zero.
                _received = 0;
                Composite message = MessageHandler.Unserialize(_messageFrame);
                Composite response;
                List<ClientConnection> targets;

                // The received message, not the response, is passed to each target's SendMessage.
                if (_server.CreateResponse(message, out response, out targets))
                {
                    foreach (ClientConnection conn in targets)
                    {
                        conn.SendMessage(message);
                    }
                }
            }

            /// <summary>
            /// Turns any EndRead exception into 0 so both read callbacks treat it as a disconnect.
            /// </summary>
            private int EndReadCount(IAsyncResult res)
            {
                try
                {
                    return _stream.EndRead(res);
                }
                catch (Exception)
                {
                    // A reset or closed stream counts as its end.
                    return 0;
                }
            }

            private void Close()
            {
                // Unregisters under the server lock; the stream and client are closed after the
                // lock is released.
                lock (_server._clientsSyncObj)
                {
                    _server._clients.Remove(_endPoint);
                }
                _stream.Close();
                _tcpClient.Close();
            }

            private void MessageWritten(IAsyncResult res)
            {
                // Completes the write, then starts reading the next 4-byte header.
                _stream.EndWrite(res);
                _stream.BeginRead(_messageHeader, 0, 4, FrameSizeReaded, null);
            }

            public bool SendMessage(Composite message)
            {
                return true;
            }
        }
    }
}
