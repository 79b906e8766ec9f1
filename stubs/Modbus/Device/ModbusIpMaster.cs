// Stand-in for NModbus (Modbus.Device.ModbusIpMaster): a Modbus TCP master on a connected TcpClient.
using System;
using System.IO;
using System.Net.Sockets;

namespace Modbus.Device
{
    public class ModbusIpMaster
    {
        private readonly TcpClient _client;
        private ushort _transactionId;

        private ModbusIpMaster(TcpClient client)
        {
            _client = client;
        }

        public static ModbusIpMaster CreateTcp(TcpClient tcpClient)
        {
            return new ModbusIpMaster(tcpClient);
        }

        /// <summary>
        /// Function code 3, unit id 0: numberOfPoints (1..125) registers from protocol address
        /// startAddress. An exception reply from the slave throws IOException.
        /// </summary>
        public ushort[] ReadHoldingRegisters(ushort startAddress, ushort numberOfPoints)
        {
            if (numberOfPoints < 1 || numberOfPoints > 125)
            {
                throw new ArgumentException("numberOfPoints must be 1 to 125.", "numberOfPoints");
            }
            byte[] pdu = new byte[5];
            pdu[0] = ModbusTcpFrame.ReadHoldingRegisters;
            ModbusTcpFrame.PutUShort(pdu, 1, startAddress);
            ModbusTcpFrame.PutUShort(pdu, 3, numberOfPoints);

            byte[] reply = Transact(pdu);
            if (reply.Length != 2 + numberOfPoints * 2 || reply[1] != numberOfPoints * 2)
            {
                throw new IOException("Wrong Modbus reply length.");
            }
            ushort[] registers = new ushort[numberOfPoints];
            for (int i = 0; i < numberOfPoints; i++)
            {
                registers[i] = ModbusTcpFrame.GetUShort(reply, 2 + i * 2);
            }
            return registers;
        }

        private byte[] Transact(byte[] pdu)
        {
            NetworkStream stream = _client.GetStream();
            ModbusTcpFrame request = new ModbusTcpFrame();
            request.TransactionId = ++_transactionId;
            request.Pdu = pdu;
            request.Write(stream);

            ModbusTcpFrame response = ModbusTcpFrame.Read(stream);
            if (response == null)
            {
                throw new IOException("Modbus slave closed the connection.");
            }
            if (response.TransactionId != request.TransactionId)
            {
                throw new IOException("Modbus reply to another transaction.");
            }
            if (response.Pdu[0] == (pdu[0] | 0x80))
            {
                // An exception reply throws IOException here, with the slave's exception code only
                // in its message; NModbus throws its SlaveException for such a reply.
                throw new IOException("Modbus slave exception code " + response.Pdu[1] + ".");
            }
            if (response.Pdu[0] != pdu[0])
            {
                throw new IOException("Modbus reply to another function.");
            }
            return response.Pdu;
        }
    }
}
