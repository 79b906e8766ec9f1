using System;

using Burners.Model;
using Kernel.Message;
using System.Collections.Generic;

namespace Burners.UI.Model
{
    /// <summary>
    /// Represent water leak during the processing of a heat.
    /// 
    /// A HeatSheetWaterLeak is a composite of a heat sheet header and a list of WaterLeakEvents.
    /// </summary>
    public class HeatSheetWaterLeak
    {
        /// <summary>
        /// Default header used by the DataLine constructor. The other constructor replaces it with
        /// the caller's instance, which is shared rather than copied.
        /// </summary>
        private HeatSheetHeader _header = new HeatSheetHeader();

        public HeatSheetHeader HeatSheetHeader { get { return _header; } }

        public DateTime Detected
        {
            get;
            set;
        }

        /// <summary>
        /// The list of Water Leak event associated with a heat sheet
        /// </summary>
        public IList<WaterLeakEvent> Events { get; set; }

        /// <summary>
        /// Set to true when the AbnormalVapor flag is active in the source data.
        /// </summary>
        public bool AbnormalVaporAlarm { get; set; }

        public HeatSheetWaterLeak(HeatSheetHeader header)
        {
            _header = header;
        }

        /// <summary>
        /// Builds the heat and at most one event from a single joined row. Rows for the same heat
        /// with several events produce separate objects here.
        /// </summary>
        public HeatSheetWaterLeak(Kernel.Message.DataLine dl)
        {
            _header.HeatNumber = Convert.ToInt64(dl["HeatNumber"]);
            // Start, end and Detected are relabelled as UTC with no conversion, so the source must
            // already hold UTC values.
            _header.UtcStartTime = DateTime.SpecifyKind(Convert.ToDateTime(dl["StartTime"]), DateTimeKind.Utc);
            _header.UtcEndTime = DateTime.SpecifyKind(Convert.ToDateTime(dl["EndTime"]), DateTimeKind.Utc);
            _header.TapToTap = Convert.ToDouble(dl["Duration"]);
            // Older result sets without the AbnormalVapor column read as no alarm.
            AbnormalVaporAlarm = dl.Columns.Contains("AbnormalVapor") ? Convert.ToBoolean(dl["AbnormalVapor"]) : false;
            Detected = DateTime.SpecifyKind(Convert.ToDateTime(dl["Detected"]), DateTimeKind.Utc);

            Events = new List<WaterLeakEvent>();
            // A heat with no leak comes back without event columns and keeps an empty, non-null
            // Events list.
            if (dl.Columns.Contains("EventType")) // Event fields are missing if columns missing.
            {
                WaterLeakEvent e = new WaterLeakEvent(dl);
                Events.Add(e);
            }
        }
    }
}
