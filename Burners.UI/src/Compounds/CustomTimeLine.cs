/*
 * Draws a horizontal time axis from TimeStarted to TimeFinished, with tick marks and date or time
 * labels. On each paint, DefineStepSize picks a tick interval in seconds. It fills the interval
 * table once through DefineIncrement, then walks that table until ticks fall more than 60 px
 * apart. The paint handler then draws ticks at whole multiples of that interval. The interval and
 * tick count are recomputed on every paint, so changing either time or resizing the control only
 * has to invalidate it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Burners.UI.Compounds
{
    using Burners.UI.Model;

    public partial class CustomTimeLine : UserControl
    {
        public const int TimeSpanInHours = 24;
        /// <summary>
        /// The default span covers today, from 1 ms after local midnight to 23:59:59.
        /// </summary>
        private DateTime _timeStarted = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day,0, 0, 0, 1, DateTimeKind.Local);
        private DateTime _timeFinished = DateTime.Today.Date.AddHours(TimeSpanInHours).AddSeconds(-1);
        /// <summary>
        /// Tick count and interval in seconds from the most recent paint; DefineStepSize overwrites
        /// the interval before each paint uses it.
        /// </summary>
        private int _numberOfSteps = 1;
        private double _stepIncrement = 60.0;

        /// <summary>
        /// Interval table, filled lazily by DefineIncrement the first time it is found empty.
        /// </summary>
        private List<TimeLineStruct> _limits = new List<TimeLineStruct>();

        public DateTime TimeStarted
        {
            get
            {
                return _timeStarted;
            }

            set
            {
                _timeStarted = value;
                // Invalidating is enough, because the step is chosen again inside the paint
                // handler.
                Invalidate();
            }
        }

        public DateTime TimeFinished
        {
            get
            {
                return _timeFinished;
            }

            set
            {
                _timeFinished = value;
                Invalidate();
            }
        }

        public CustomTimeLine()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Chooses the tick interval from the table: the first entry whose Duration covers the
        /// span, or the last entry. It keeps moving to later entries while the resulting tick
        /// spacing in pixels stays at or below 60. Because the ratio is computed in double, a zero
        /// span gives no divide exception here.
        /// </summary>
        private void DefineStepSize()
        {
            DefineIncrement();
            double duration = (_timeFinished - _timeStarted).TotalSeconds;
            double resultStepIncrement = 0.0;
            int x;
            for (x = 0; x < _limits.Count; x++)
            {
                if (duration <= _limits[x].Duration || (_limits.Count - 1) == x)
                {
                    resultStepIncrement = _limits[x].Increment;
                    // The ratio is the pixel distance between neighbouring ticks. For example, a
                    // span of 86399 s on a 150 px control gives 3600 * 150 / 86399 ≈ 6.25 px, too
                    // close, so the scan continues.
                    if (((_limits[x].Increment * Width) / duration) > 60.0)
                    {
                        break;
                    }
                    else if ((_limits.Count - 1) == x)
                    {
                        // With the table exhausted, whole days are added until the spacing reaches
                        // 60 px. For example, a span of 30 days (2592000 s) at 150 px needs an
                        // interval of at least 1036800 s.
                        bool stepFound = false;
                        // The duration > 0 test keeps a zero or negative span from looping
                        // forever, since adding days could never raise its ratio to 60.
                        while (!stepFound && duration > 0)
                        {
                            if (((resultStepIncrement * Width) / duration) < 60.0)
                            {
                                resultStepIncrement = resultStepIncrement + 86400.0;
                            }
                            else
                            {
                                stepFound = true;
                                break;
                            }
                        }
                    }
                }
            }
            _stepIncrement = resultStepIncrement;
        }

        private void DefineIncrement()
        {
            // Built only once; later calls reuse the existing list.
            if (_limits.Count == 0)
            {
                _limits = new List<TimeLineStruct>();
                TimeLineStruct oneSecondStep = new TimeLineStruct(
                    10,
                    1,
                    "{0:mm:ss tt}",
                    "{0:dd/MM/yyyy}");
                _limits.Add(oneSecondStep);

                oneSecondStep = new TimeLineStruct(
                    30,
                    5,
                    "{0:mm:ss tt}",
                    "{0:dd/MM/yyyy}");
                _limits.Add(oneSecondStep);

                oneSecondStep = new TimeLineStruct(
                    60,
                    10,
                    "{0:mm:ss tt}",
                    "{0:dd/MM/yyyy}");
                _limits.Add(oneSecondStep);

                oneSecondStep = new TimeLineStruct(
                    180,
                    15,
                    "{0:mm:ss tt}",
                    "{0:dd/MM/yyyy}");
                _limits.Add(oneSecondStep);

                oneSecondStep = new TimeLineStruct(
                    600,
                    30,
                    "{0:mm:ss tt}",
                    "{0:dd/MM/yyyy}");
                _limits.Add(oneSecondStep);

                oneSecondStep = new TimeLineStruct(
                    900,
                    60,
                    "{0:mm:ss tt}",
                    "{0:dd/MM/yyyy}");
                _limits.Add(oneSecondStep);

                oneSecondStep = new TimeLineStruct(
                    1800,
                    300,
                    "{0:mm:ss tt}",
                    "{0:dd/MM/yyyy}");
                _limits.Add(oneSecondStep);

                oneSecondStep = new TimeLineStruct(
                    7200,
                    600,
                    "{0:mm:ss tt}",
                    "{0:dd/MM/yyyy}");
                _limits.Add(oneSecondStep);

                oneSecondStep = new TimeLineStruct(
                    28800,
                    1800,
                    "{0:mm:ss tt}",
                    "{0:dd/MM/yyyy}");
                _limits.Add(oneSecondStep);

                oneSecondStep = new TimeLineStruct(
                    86400,
                    3600,
                    "{0:mm:ss tt}",
                    "{0:dd/MM/yyyy}");
                _limits.Add(oneSecondStep);

                oneSecondStep = new TimeLineStruct(
                    259200,
                    10800,
                    "{0:mm:ss tt}",
                    "{0:dd/MM/yyyy}");
                _limits.Add(oneSecondStep);

                oneSecondStep = new TimeLineStruct(
                    518400,
                    28800,
                    "{0:mm:ss tt}",
                    "{0:dd/MM/yyyy}");
                _limits.Add(oneSecondStep);

                oneSecondStep = new TimeLineStruct(
                    691200,
                    43200,
                    "{0:mm:ss tt}",
                    "{0:dd/MM/yyyy}");
                _limits.Add(oneSecondStep);

                oneSecondStep = new TimeLineStruct(
                    864000,
                    86400,
                    "{0:mm:ss tt}",
                    "{0:dd/MM/yyyy}");
                _limits.Add(oneSecondStep);
                // DefineStepSize takes the first matching entry, so it depends on the order this
                // sort leaves, which comes from TimeLineStruct's own comparison.
                _limits.Sort();
            }
        }

        private void TimeLineDisplay_Paint(object sender, PaintEventArgs e)
        {
            DefineStepSize();
            
            Brush textBrush = new SolidBrush(Color.Black);
            Pen drawPen = new Pen(textBrush);
            using (Font timeLineFont = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular))
            {
                // Two end markers and the baseline are drawn before any ticks.
                e.Graphics.DrawLine(drawPen, new Point(0, 1), new Point(0, 9));
                e.Graphics.DrawLine(drawPen, new Point(Width - 1, 1), new Point(Width - 1, 9));
                e.Graphics.DrawLine(drawPen, new Point(0, 4), new Point(Width, 4));

                double firstHour;
                // Adding the start's own ticks and then subtracting the start leaves a span equal
                // to its Ticks. The result is the start time in seconds since 0001-01-01.
                double secondsStarted = _timeStarted.AddTicks(_timeStarted.Ticks).Subtract(_timeStarted).TotalSeconds;
                // This rounds down to a multiple of the step and adds one step, so the first tick
                // falls strictly after the start. For example, a start of 00:00:00.001 with a 3600
                // s step gives 01:00.
                firstHour = secondsStarted - (secondsStarted % _stepIncrement) + _stepIncrement;
                DateTime firstHourDate = new DateTime();
                // Because the count runs from year 1, adding it to a default DateTime rebuilds
                // that tick as a date. Its Kind is Unspecified, which DateTime subtraction
                // ignores.
                firstHourDate = firstHourDate.AddSeconds(firstHour);

                // This scales the start's distance from itself, so it evaluates to 0 whether or
                // not the span is empty.
                int beginingSpace = (_timeFinished - _timeStarted).TotalSeconds == 0 ? 0 : Convert.ToInt32(_timeStarted.Subtract(_timeStarted).TotalSeconds * Width / (_timeFinished - _timeStarted).TotalSeconds);
                int endingSpace = Width;
                DateTime previousDate = firstHourDate.Date;
                // Convert.ToInt32 rounds to the nearest integer. For example, with a first tick at
                // 01:00, a finish at 23:59:59 and a 3600 s step, 82799 / 3600 ≈ 22.9997 gives 23
                // ticks, 01:00 through 23:00.
                _numberOfSteps = Convert.ToInt32((_timeFinished - firstHourDate).TotalSeconds / _stepIncrement);
                for (int x = 0; x < _numberOfSteps; x++)
                {
                    // The tick's share of the whole span is scaled to the width. For example,
                    // 12:00 on the default day at 150 px lands near 43200 * 150 / 86399 ≈ 75.
                    int intervalSpot = Convert.ToInt32((firstHourDate.AddSeconds(x * _stepIncrement) - _timeStarted).TotalSeconds * this.Width / (_timeFinished - _timeStarted).TotalSeconds);
                    e.Graphics.DrawLine(drawPen, new Point(intervalSpot, 1), new Point(intervalSpot, 9));
                    // Every tick is drawn, but only ticks more than 20 px inside both edges are
                    // labelled. Labels start 22 px left of their tick.
                    if (intervalSpot > beginingSpace + 20 && intervalSpot < endingSpace - 20)
                    {
                        // This marks a change of day. The first tick never counts as one, because
                        // previousDate starts at that tick's own date.
                        if (previousDate.Date != firstHourDate.AddSeconds(x * _stepIncrement).Date)
                        {
                            e.Graphics.DrawString(String.Format("{0:dd/MM/yyyy}", firstHourDate.AddSeconds(x * _stepIncrement)), timeLineFont, textBrush, new Point(intervalSpot - 22, 11));
                            // On a new day, steps shorter than a day add the time on a second row
                            // at y 25, with seconds when the step is under a minute.
                            if (_stepIncrement < 86400)
                            {
                                if (_stepIncrement >= 60)
                                {
                                    e.Graphics.DrawString(String.Format("{0:hh:mm tt}", firstHourDate.AddSeconds(x * _stepIncrement)), timeLineFont, textBrush, new Point(intervalSpot - 22, 25));
                                }
                                else
                                {
                                    e.Graphics.DrawString(String.Format("{0:hh:mm:ss tt}", firstHourDate.AddSeconds(x * _stepIncrement)), timeLineFont, textBrush, new Point(intervalSpot - 22, 25));
                                }
                            }
                        }
                        else
                        {
                            if (_stepIncrement < 86400)
                            {
                                if (_stepIncrement >= 60)
                                {
                                    e.Graphics.DrawString(String.Format("{0:hh:mm tt}", firstHourDate.AddSeconds(x * _stepIncrement)), timeLineFont, textBrush, new Point(intervalSpot - 22, 11));
                                }
                                else
                                {
                                    e.Graphics.DrawString(String.Format("{0:hh:mm:ss tt}", firstHourDate.AddSeconds(x * _stepIncrement)), timeLineFont, textBrush, new Point(intervalSpot - 22, 11));
                                }
                            }
                            else
                            {
                                // Steps of a day or more show only the date.
                                e.Graphics.DrawString(String.Format("{0:dd/MM/yyyy}", firstHourDate.AddSeconds(x * _stepIncrement)), timeLineFont, textBrush, new Point(intervalSpot - 22, 11));
                            }
                        }
                    }
                    // This is updated for every tick, labelled or not, so a day change between
                    // unlabelled ticks is not reported later.
                    previousDate = firstHourDate.AddSeconds(x * _stepIncrement).Date;
                }
            }
        }

        private void TimeLineDisplay_SizeChanged(object sender, EventArgs e)
        {
            // The control width feeds into the step choice, so a resize forces a fresh paint.
            Invalidate();
        }
    }
}
