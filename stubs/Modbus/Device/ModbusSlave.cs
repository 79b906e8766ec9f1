// Stand-in for NModbus (Modbus.Device.ModbusSlave): applies requests to its DataStore.
using System;
using Modbus.Data;

namespace Modbus.Device
{
    public abstract class ModbusSlave
    {
        internal ModbusSlave()
        {
        }

        public DataStore DataStore { get; set; }

        /// <summary>
        /// Starts serving requests; returns once the slave is listening.
        /// </summary>
        public abstract void Listen();

        /// <summary>
        /// Answers one request PDU (function codes 3 and 16) from the holding registers, or with
        /// an exception PDU (function code + 0x80, exception code).
        /// </summary>
        internal byte[] ApplyRequest(byte[] request)
        {
            byte function = request[0];
            switch (function)
            {
                case ModbusTcpFrame.ReadHoldingRegisters:
                    {
                        if (request.Length != 5)
                            return Error(function, ModbusTcpFrame.IllegalDataValue);
                        int start = ModbusTcpFrame.GetUShort(request, 1);
                        int count = ModbusTcpFrame.GetUShort(request, 3);
                        if (count < 1 || count > 125)
                            return Error(function, ModbusTcpFrame.IllegalDataValue);
                        if (!InRange(start, count))
                            return Error(function, ModbusTcpFrame.IllegalDataAddress);
                        byte[] response = new byte[2 + count * 2];
                        response[0] = function;
                        response[1] = (byte)(count * 2);
                        lock (DataStore.SyncRoot)
                        {
                            for (int i = 0; i < count; i++)
                            {
                                ModbusTcpFrame.PutUShort(response, 2 + i * 2, DataStore.HoldingRegisters[start + i + 1]);
                            }
                        }
                        return response;
                    }
                case ModbusTcpFrame.WriteMultipleRegisters:
                    {
                        if (request.Length < 6)
                            return Error(function, ModbusTcpFrame.IllegalDataValue);
                        int start = ModbusTcpFrame.GetUShort(request, 1);
                        int count = ModbusTcpFrame.GetUShort(request, 3);
                        if (count < 1 || count > 123 || request[5] != count * 2 || request.Length != 6 + count * 2)
                            return Error(function, ModbusTcpFrame.IllegalDataValue);
                        if (!InRange(start, count))
                            return Error(function, ModbusTcpFrame.IllegalDataAddress);
                        lock (DataStore.SyncRoot)
                        {
                            for (int i = 0; i < count; i++)
                            {
                                DataStore.HoldingRegisters[start + i + 1] = ModbusTcpFrame.GetUShort(request, 6 + i * 2);
                            }
                        }
                        byte[] response = new byte[5];
                        Array.Copy(request, response, 5);
                        return response;
                    }
                default:
                    // Any function code other than 3 and 16 gets an illegal-function reply in this
                    // stub, whereas the NModbus slave also serves coils, discrete inputs, input
                    // registers and single-register writes.
                    return Error(function, ModbusTcpFrame.IllegalFunction);
            }
        }

        private bool InRange(int start, int count)
        {
            return start + count < DataStore.HoldingRegisters.Count;
        }

        private static byte[] Error(byte function, byte code)
        {
            return new byte[] { (byte)(function | 0x80), code };
        }
    }
}
