// Stand-in for NModbus (Modbus.Device.ModbusTcpSlave): a Modbus TCP slave on a TcpListener.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Sockets;
using System.Threading;

namespace Modbus.Device
{
    public class ModbusTcpSlave : ModbusSlave
    {
        private static readonly List<TcpClient> _masters = new List<TcpClient>();

        private readonly TcpListener _listener;

        private ModbusTcpSlave(TcpListener listener)
        {
            _listener = listener;
        }

        /// <summary>
        /// As on Modbus TCP, requests are answered whatever unit id they carry; the reply echoes it.
        /// </summary>
        public static ModbusTcpSlave CreateTcp(byte unitId, TcpListener tcpListener)
        {
            return new ModbusTcpSlave(tcpListener);
        }

        /// <summary>
        /// The masters connected now, to all slaves of the process.
        /// </summary>
        public static ReadOnlyCollection<TcpClient> Masters
        {
            get
            {
                lock (_masters)
                {
                    return new List<TcpClient>(_masters).AsReadOnly();
                }
            }
        }

        /// <summary>
        /// Accepts masters on a background thread until the listener is stopped; each master is
        /// served on its own thread until it disconnects or sends a broken frame.
        /// </summary>
        public override void Listen()
        {
            _listener.Start();
            Thread accept = new Thread(AcceptMasters);
            accept.Name = "ModbusTcpSlave";
            accept.IsBackground = true;
            accept.Start();
        }

        private void AcceptMasters()
        {
            while (true)
            {
                TcpClient master;
                try
                {
                    master = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // listener stopped
                }
                lock (_masters)
                {
                    _masters.Add(master);
                }
                Thread serve = new Thread(ServeMaster);
                serve.Name = "ModbusTcpSlave master";
                serve.IsBackground = true;
                serve.Start(master);
            }
        }

        private void ServeMaster(object state)
        {
            TcpClient master = (TcpClient)state;
            try
            {
                NetworkStream stream = master.GetStream();
                ModbusTcpFrame request;
                while ((request = ModbusTcpFrame.Read(stream)) != null)
                {
                    ModbusTcpFrame response = new ModbusTcpFrame();
                    response.TransactionId = request.TransactionId;
                    response.UnitId = request.UnitId;
                    response.Pdu = ApplyRequest(request.Pdu);
                    response.Write(stream);
                }
            }
            catch (Exception)
            {
                // connection lost or closed by StopSlave
            }
            finally
            {
                lock (_masters)
                {
                    _masters.Remove(master);
                }
                master.Close();
            }
        }
    }
}
