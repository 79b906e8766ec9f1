namespace Burners.Model
{
    using System;
    using Kernel.Message;

    /// <summary>
    /// System Monitor Model.
    /// </summary>
    public class SystemMonitorModel
    {
        #region Public constants

        /// <summary>
        /// Model version.
        /// </summary>
        public const int Version = 1;

        /// <summary>
        /// Model name.
        /// </summary>
        public const string ModelName = "SystemMonitor";

        #endregion

        #region Public methods

        /// <summary>
        /// Retrieves the system monitor model.
        /// </summary>
        /// <returns>System monitor model.</returns>
        public static Composite GetModel()
        {
            // The model carries a Version property so readers can tell which layout of
            // SystemMonitor they received; raise Version when sections change.
            Composite model = new Composite(ModelName);
            model.Properties.Add("Version", Version);
            model.Properties.Add("Timestamp", default(DateTime));

            // Modbus is the only section; its ScanRate starts at 0 until a value is set.
            model.Add("Modbus", GetModbus());

            return model;
        }

        /// <summary>
        /// Retrieves Modbus section of the system monitor model.
        /// </summary>
        /// <returns>Modbus Model.</returns>
        public static Collection GetModbus()
        {
            Collection model = new Collection("Modbus");
            // ScanRate is typed as int, so values stored here must fit in an int.
            model.Add("ScanRate", typeof(int), 0);

            return model;
        }

        #endregion
    }
}
