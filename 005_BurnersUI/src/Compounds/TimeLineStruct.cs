using System;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// One entry of the time ruler's step table: up to Duration seconds of span, ticks every
    /// Increment seconds, labelled with TimeFormat and DateFormat (string.Format patterns). The
    /// table is sorted by Duration.
    /// </summary>
    public struct TimeLineStruct : IComparable<TimeLineStruct>
    {
        public TimeLineStruct(int duration, int increment, string timeFormat, string dateFormat)
            : this()
        {
            Duration = duration;
            Increment = increment;
            TimeFormat = timeFormat;
            DateFormat = dateFormat;
        }

        public int Duration { get; private set; }

        public int Increment { get; private set; }

        public string TimeFormat { get; private set; }

        public string DateFormat { get; private set; }

        public int CompareTo(TimeLineStruct other)
        {
            return Duration.CompareTo(other.Duration);
        }
    }
}
