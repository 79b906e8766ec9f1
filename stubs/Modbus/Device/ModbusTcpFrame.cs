// Stand-in for NModbus: Modbus TCP framing (MBAP header + PDU) shared by the slave and the master.
using System;
using System.IO;

namespace Modbus.Device
{
    /// <summary>
    /// One Modbus TCP application data unit: transaction id, protocol id 0, length (unit id + PDU),
    /// unit id, then the PDU (function code and data). All words are big-endian.
    /// </summary>
    internal sealed class ModbusTcpFrame
    {
        public const byte ReadHoldingRegisters = 3;
        public const byte WriteMultipleRegisters = 16;

        public const byte IllegalFunction = 1;
        public const byte IllegalDataAddress = 2;
        public const byte IllegalDataValue = 3;

        public ushort TransactionId;
        public byte UnitId;
        public byte[] Pdu;

        /// <summary>
        /// Reads one frame; null when the peer closed the connection before a new frame began.
        /// </summary>
        public static ModbusTcpFrame Read(Stream stream)
        {
            byte[] header = new byte[7];
            if (!ReadAll(stream, header, true))
            {
                return null;
            }
            int length = GetUShort(header, 4);
            if (GetUShort(header, 2) != 0 || length < 2)
            {
                throw new IOException("Not a Modbus TCP frame.");
            }
            ModbusTcpFrame frame = new ModbusTcpFrame();
            frame.TransactionId = GetUShort(header, 0);
            frame.UnitId = header[6];
            frame.Pdu = new byte[length - 1];
            ReadAll(stream, frame.Pdu, false);
            return frame;
        }

        public void Write(Stream stream)
        {
            byte[] adu = new byte[7 + Pdu.Length];
            PutUShort(adu, 0, TransactionId);
            PutUShort(adu, 2, 0);
            PutUShort(adu, 4, (ushort)(Pdu.Length + 1));
            adu[6] = UnitId;
            Array.Copy(Pdu, 0, adu, 7, Pdu.Length);
            stream.Write(adu, 0, adu.Length);
            stream.Flush();
        }

        public static ushort GetUShort(byte[] buffer, int offset)
        {
            return (ushort)((buffer[offset] << 8) | buffer[offset + 1]);
        }

        public static void PutUShort(byte[] buffer, int offset, ushort value)
        {
            buffer[offset] = (byte)(value >> 8);
            buffer[offset + 1] = (byte)value;
        }

        private static bool ReadAll(Stream stream, byte[] buffer, bool endAllowed)
        {
            int done = 0;
            while (done < buffer.Length)
            {
                int n = stream.Read(buffer, done, buffer.Length - done);
                if (n <= 0)
                {
                    if (done == 0 && endAllowed)
                    {
                        return false;
                    }
                    throw new EndOfStreamException("Modbus TCP connection closed within a frame.");
                }
                done += n;
            }
            return true;
        }
    }
}
