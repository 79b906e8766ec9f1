// Stand-in for NModbus (Modbus.Data.DataStoreFactory).
namespace Modbus.Data
{
    public static class DataStoreFactory
    {
        /// <summary>
        /// A store of 65535 holding registers (protocol addresses 0..65534), all 0.
        /// </summary>
        public static DataStore CreateDefaultDataStore()
        {
            return new DataStore(ushort.MaxValue);
        }
    }
}
