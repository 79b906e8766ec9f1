// Stand-in for NModbus (Modbus.Data.ModbusDataCollection): a register table addressed from 1.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Modbus.Data
{
    /// <summary>
    /// Item 0 is never addressed; item n holds the point at protocol address n - 1.
    /// </summary>
    public class ModbusDataCollection<TData> : Collection<TData>
    {
        public ModbusDataCollection(int size)
            : base(new List<TData>(new TData[size + 1]))
        {
        }
    }
}
