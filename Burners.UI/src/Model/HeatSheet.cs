/*
 * Carries one heat: its header of heat number, UTC start and end, and tap-to-tap seconds, along
 * with the source Composite, slag sample and water-leak event lists, and a time package. One
 * constructor takes a ready header, while the other parses the HeatNumber, StartTime and EndTime
 * properties of a Composite into a new header and keeps that Composite. HeatSheetHeader orders
 * headers by start time and compares them for equality by heat number and start tick.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using Kernel.Message;
using SYNOLIO.Utilities;
using Burners.LogPackage;
using Burners.Data.Entities;
using Burners.UI.Properties;

// ***************************************************************
// This is the model for a heatsheet.  It contains basic information
// about what constitutes the heatsheet, as well as the LogPackage.
//****************************************************************
namespace Burners.UI.Model
{
    [Serializable]
    public class HeatSheet
    {
        //************************** CLASS UNIQUE FIELDS ***************************
        private HeatSheetHeader _header;
        /// <summary>
        /// Stays null when the sheet is built from a header only.
        /// </summary>
        private Composite _model;
        /// <summary>
        /// Both lists start empty, and their setters may replace them.
        /// </summary>
        private IList<Composite> _slagSamples = new List<Composite>();
        private IList<Composite> _waterLeakEvents = new List<Composite>();
        private ITimePackage _package;

        //************************** CLASS PROPERTIES ***************************    
        public HeatSheetHeader HeatSheetHeader { get { return _header; } }
        public Composite Model { get { return _model; } }
        public IList<Composite> SlagSamples
        {
            get { return _slagSamples; }
            set { _slagSamples = value; }
        }
        public IList<Composite> WaterLeakEvents
        {
            get { return _waterLeakEvents; }
            set { _waterLeakEvents = value; }
        }
        public ITimePackage LogPackage
        {
            get { return _package; }
            set { _package = value; }
        }


        //*********************** CLASS CONSTRUCTORS  *************************
        public HeatSheet(HeatSheetHeader header)
        {
            _header = header;
        } //constructor

        /// <summary>
        /// Times are parsed with the invariant culture and only marked UTC, not converted; for
        /// example, a start of 10:00:00 and an end of 10:45:30 give TapToTap 2730 seconds.
        /// </summary>
        public HeatSheet(Composite model)
        {
            _header = new HeatSheetHeader();
            _header.HeatNumber = Convert.ToInt64(model.Properties["HeatNumber"], CultureInfo.InvariantCulture);
            _header.UtcStartTime = DateTime.SpecifyKind(Convert.ToDateTime(model.Properties["StartTime"],
                                                                           CultureInfo.InvariantCulture), DateTimeKind.Utc);
            _header.UtcEndTime = DateTime.SpecifyKind(Convert.ToDateTime(model.Properties["EndTime"],
                                                                         CultureInfo.InvariantCulture), DateTimeKind.Utc);
            // Becomes negative when EndTime is earlier than StartTime.
            _header.TapToTap = TimeSpan.FromTicks(_header.UtcEndTime.Ticks - _header.UtcStartTime.Ticks).TotalSeconds;
            _model = model;
        } //constructor
    }

        //******************  HEATSHEET HEADER ***************************************
        [Serializable]
        public class HeatSheetHeader : IComparable
        {
            public long HeatNumber { get; set; }
            public DateTime UtcStartTime { get; set; }
            public DateTime UtcEndTime { get; set; }
            public double TapToTap { get; set; }

            //*********************** CLASS CONSTRUCTORS  *************************
            public HeatSheetHeader()
            {
                // An unset header has heat number 0, both times at DateTime.MinValue and no
                // duration.
                HeatNumber = 0;
                UtcStartTime = DateTime.MinValue;
                UtcEndTime = DateTime.MinValue;
                TapToTap = 0;
            } //constructor

            /// <summary>
            /// The end time stays DateTime.MinValue and TapToTap stays 0.
            /// </summary>
            public HeatSheetHeader(long heatNumber, DateTime utcStartTime) : this()
            {
                HeatNumber = heatNumber;
                UtcStartTime = utcStartTime;
            } //constructor

            public HeatSheetHeader(long heatNumber, DateTime utcStartTime, DateTime utcEndTime, double tapToTap)
                : this()
            {
                HeatNumber = heatNumber;
                UtcStartTime = utcStartTime;
                UtcEndTime = utcEndTime;
                TapToTap = tapToTap;
            } //constructor

            //*********************** CLASS METHODS *********************************
            public int CompareTo(object obj)
            {
                if (obj == null) return 1;

                HeatSheetHeader heatSheetHeader = obj as HeatSheetHeader;
                if (heatSheetHeader != null)
                {
                    if (UtcStartTime.Ticks < heatSheetHeader.UtcStartTime.Ticks)
                        return 1;
                    else if (UtcStartTime.Ticks > heatSheetHeader.UtcStartTime.Ticks)
                        return -1;
                    else
                        return 0;
                }
                else
                    return -1;
            } //CompareTo

            /// <summary>
            /// Equality uses only the heat number and the start tick; the end time and TapToTap are
            /// ignored.
            /// </summary>
            public override bool Equals(Object obj)
            {
                HeatSheetHeader heatSheetHeader = obj as HeatSheetHeader;
                if (heatSheetHeader != null)
                {
                    return ((heatSheetHeader.HeatNumber == HeatNumber) && (heatSheetHeader.UtcStartTime.Ticks == UtcStartTime.Ticks));
                }
                return false;
            } //Equals

            public override int GetHashCode()
            {
                // Uses the same heat number and start tick that Equals compares.
                return HeatNumber.GetHashCode() ^ UtcStartTime.Ticks.GetHashCode();
            } //GetHashCode
        }
}
