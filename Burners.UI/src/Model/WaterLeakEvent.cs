using System;

using Burners.Model;
using Kernel.Message;

namespace Burners.UI.Model
{
    /// <summary>
    /// Represent a Water Leak event that occurred during the processing of a heat.
    /// 
    /// This class combines an event with the id of the heat it belongs to.
    /// 
    /// Example:
    ///  [4090] HeatSheet: B2L3120, L2: 3120, ST=7/1/2012 10:52, ET=7/1/2012 11:12
    ///      Event->Severe at 7/1/2012 10:59:30
    /// HeatNumber = 4090
    /// EventType is WL_EventType.Continuous
    /// Severity is WL_Severity.Severe
    /// Location is WL_Location.Furnace
    /// FixForHeatNumber = 3120 - the water leak occured during the processing of heat 4090 but it is the result of the fix after heat 3120
    /// </summary>
    public class WaterLeakEvent
    {
        /// <summary>
        /// Reads one event from a data row. Only Timestamp is optional; the other columns must
        /// exist or the indexer lookup fails.
        /// </summary>
        public WaterLeakEvent(Kernel.Message.DataLine dl)
        {
            // A missing Timestamp becomes DateTime.MinValue tagged as UTC. The stored value is
            // treated as UTC without conversion.
            Timestamp = DateTime.SpecifyKind(dl.Columns.Contains("Timestamp") ? (DateTime)dl["Timestamp"] : DateTime.MinValue, DateTimeKind.Utc);
            HeatNumber = Convert.ToInt64(dl["HeatNumber"]);
            // The enum casts do not check range, so an unknown code becomes an undefined enum
            // value rather than an error.
            EventType = (WL_EventType)Convert.ToInt32(dl["EventType"]);
            Severity = (WL_Severity)Convert.ToInt32(dl["LeakSeverity"]);
            Location = (WL_Location)Convert.ToInt32(dl["LeakLocation"]);
            LeakPanels = Convert.ToString(dl["LeakPanel"]);
            FixForHeatNumber = Convert.ToInt64(dl["FixForHeatNumber"]);
        }

        /// <summary>
        /// Same mapping as the DataLine constructor, read from a Composite's property bag with the
        /// same keys.
        /// </summary>
        public WaterLeakEvent(Kernel.Message.Composite model)
        {
            Timestamp = DateTime.SpecifyKind(model.Properties.ContainsKey("Timestamp") ? (DateTime)model.Properties["Timestamp"] : DateTime.MinValue, DateTimeKind.Utc);
            HeatNumber = Convert.ToInt64(model.Properties["HeatNumber"]);
            EventType = (WL_EventType)Convert.ToInt32(model.Properties["EventType"]);
            Severity = (WL_Severity)Convert.ToInt32(model.Properties["LeakSeverity"]);
            Location = (WL_Location)Convert.ToInt32(model.Properties["LeakLocation"]);
            LeakPanels = Convert.ToString(model.Properties["LeakPanel"]);
            FixForHeatNumber = Convert.ToInt64(model.Properties["FixForHeatNumber"]);
        }

        public DateTime Timestamp { get; set; }
        public long HeatNumber { get; set; }
        public WL_EventType EventType { get; set; }
        public WL_Severity Severity { get; set; }
        public WL_Location Location { get; set; }
        public string LeakPanels { get; set; }
        public long FixForHeatNumber { get; set; }

        public Composite ToModel()
        {
            // All properties are overwritten below, so the instance returned by
            // WaterLeakEventModel.Model is filled in completely.
            Composite m = WaterLeakEventModel.Model;
            m.Properties["Timestamp"] = Timestamp;
            m.Properties["EventType"] = (int)EventType;
            m.Properties["HeatNumber"] = HeatNumber;
            m.Properties["LeakSeverity"] = (int)Severity;
            m.Properties["LeakLocation"] = (int)Location;
            m.Properties["FixForHeatNumber"] = FixForHeatNumber;
            m.Properties["LeakPanel"] = LeakPanels;
            return m;
        }

        /// <summary>
        /// Two events are equal when their timestamps match, whatever the heat, type or location.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            WaterLeakEvent other = obj as WaterLeakEvent;
            if (other == null)
            {
                return false;
            }
            return other.Timestamp == this.Timestamp;
        }

        public override int GetHashCode()
        {
            // The hash uses the timestamp only, matching Equals, so events that compare equal
            // hash alike.
            return Timestamp.GetHashCode();
        }
    }
}
