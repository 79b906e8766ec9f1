using System;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// One entry of the time ruler's step table: up to Duration seconds of span, ticks every
    /// Increment seconds (the label formats the table gives are not kept). The table is sorted by
    /// Duration.
    /// </summary>
    public struct TimeLineStruct : IComparable<TimeLineStruct>
    {
        public TimeLineStruct(int duration, int increment, string timeFormat, string dateFormat)
            : this()
        {
            Duration = duration;
            Increment = increment;
        }

        public int Duration { get; private set; }

        public int Increment { get; private set; }

        public int CompareTo(TimeLineStruct other)
        {
            return Duration.CompareTo(other.Duration);
        }
    }
}
