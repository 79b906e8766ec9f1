// Stand-in for NModbus (Modbus.Data.DataStore): the slave's holding registers.
namespace Modbus.Data
{
    public class DataStore
    {
        private readonly object _syncRoot = new object();

        internal DataStore(int size)
        {
            HoldingRegisters = new ModbusDataCollection<ushort>(size);
        }

        public ModbusDataCollection<ushort> HoldingRegisters { get; private set; }

        /// <summary>
        /// Taken by the slave while it reads or writes a block of registers for one request.
        /// </summary>
        internal object SyncRoot { get { return _syncRoot; } }
    }
}
