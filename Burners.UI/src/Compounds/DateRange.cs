/*
 * Holds a start and end date with an optional tag, and computes a start date from an end date and
 * a period keyword. The event argument carries a chosen range to handlers.
 */
using System;

namespace Burners.UI.Compounds
{
    public sealed class DateRange
    {
        public DateRange(DateTime from, DateTime to, object tag = null)
        {
            this.From = from;
            this.To = to;
            this.Tag = tag;
        }

        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public object Tag { get; set; }

        /// <summary>
        /// Calendar keywords (Today, MTD, YTD) snap to midnight, while rolling ones keep the time
        /// of day of to; for example, OneMonth from 31 March 15:00 gives the last day of February
        /// at 15:00, because AddMonths clamps to the month's length.
        /// </summary>
        public static DateTime GetFromDate(DateTime to, string tag)
        {
            switch (tag)
            {
                case "Today":
                    return new DateTime(to.Year, to.Month, to.Day);
                case "WTD":
                    // DayOfWeek counts from Sunday as 0, so a Wednesday gives 3 and steps back to
                    // Sunday. Like "Today", this starts at midnight.
                    int dayInWeek = Math.Abs((int)to.DayOfWeek);
                    return to.Date.AddDays(-dayInWeek);
                case "MTD":
                    return new DateTime(to.Year, to.Month, 1);
                case "YTD":
                    return new DateTime(to.Year, 1, 1);
                case "OneWeek":
                    return to.AddDays(-7);
                case "TwoWeeks":
                    return to.AddDays(-14);
                case "OneMonth":
                    return to.AddMonths(-1);
                case "TwoMonths":
                    return to.AddMonths(-2);
                case "SixMonths":
                    return to.AddMonths(-6);
                case "OneYear":
                    return to.AddYears(-1);
                // Unmatched tags, null included, fall back to midnight of the same day, as Today
                // does.
                default:
                    return new DateTime(to.Year, to.Month, to.Day);
            }
        }
    }

    public sealed class DateRangeSelectedEventArg : EventArgs
    {
        /// <summary>
        /// This is a public field rather than a property, and it is filled once by the constructor.
        /// </summary>
        public DateRange DateRange;

        public DateRangeSelectedEventArg(DateRange range)
        {
            DateRange = range;
        }
    }
}
