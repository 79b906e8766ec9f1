/*
 * Lets the operator browse heats and their water-leak events on a timeline. Range changes reported
 * by the timeline's DateRangeChanged event start PerformRefresh, which asks the HeatSheetsLoader
 * for heats and events in the visible range; the loader's handlers store them in _heats and
 * _events, rebuild the timeline labels and colour them through UpdateHeatItems. SelectHeat and
 * SelectEvent call each other so that the selected event stays on the selected heat. The
 * navigation methods first search the loaded lists, then query WebClient, and then move the
 * timeline range unless a refresh is still pending. Range-changing handlers disable the navigation
 * buttons, and only the heats-loaded handler enables them again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SYNOLIO.CommonUtilities;
using Burners.DataClient;
using Burners.Widgets;
using System.Globalization;
using Burners.UI.Dialogs;
using Burners.UI.Properties;
using Burners.UI.Model;

namespace Burners.UI.Compounds
{
    public partial class TimeLineHeatsEventsBrowser : UserControl
    {
        /// <summary>
        /// Raised through RiseEvent, both for messages forwarded from the loader and for the
        /// connection and heat-not-found notices raised here.
        /// </summary>
        public event MessageEventHandler MessageEvent;
        /// <summary>
        /// Forwarded with the loader's own sender and arguments after the events list has been
        /// stored and the labels repainted.
        /// </summary>
        public event ResponseLoadedHandler HeatWaterLeakEventsLoaded;
        /// <summary>
        /// Raised by SelectHeat only when a non-null heat different from the current one is
        /// selected.
        /// </summary>
        public event EventHandler HeatSheetSelected;
        /// <summary>
        /// Raised on every SelectEvent call, including a null event or the event that is already
        /// selected.
        /// </summary>
        public event EventHandler WaterLeakEventSelected;
        public event EventHandler DateRangeChanged;

        /// <summary>
        /// Bounds of the visible range, in local time; requests convert them with ToUniversalTime
        /// before sending.
        /// </summary>
        public DateTime TimelineFrom
        {
            get
            {
                return timeLine.FromDateTime;
            }
        }
        public DateTime TimelineTo
        {
            get
            {
                return timeLine.ToDateTime;
            }
        }

        HeatSheetsLoader _heatSheetLoader;
        /// <summary>
        /// The getter creates a loader and wires its three events on first use. Assigning null
        /// therefore makes the next read create and wire a fresh loader.
        /// </summary>
        public HeatSheetsLoader HeatSheetsLoader
        {
            get
            {
                if (_heatSheetLoader == null)
                {
                    _heatSheetLoader = new HeatSheetsLoader();
                    _heatSheetLoader.MessageEvent += Loader_MessageEvent;
                    _heatSheetLoader.HeatWaterLeakEventsLoaded += _heatSheetLoader_HeatWaterLeakEventsLoaded;
                    _heatSheetLoader.WaterLeakHeatsLoaded += _heatSheetLoader_WaterLeakHeatsLoaded;
                }
                return _heatSheetLoader;
            }
            set
            {
                if (_heatSheetLoader != null && _heatSheetLoader.Equals(value))
                {
                    _heatSheetLoader.MessageEvent -= Loader_MessageEvent;
                    _heatSheetLoader.HeatWaterLeakEventsLoaded -= _heatSheetLoader_HeatWaterLeakEventsLoaded;
                    _heatSheetLoader.WaterLeakHeatsLoaded -= _heatSheetLoader_WaterLeakHeatsLoaded;
                }
                _heatSheetLoader = value;
                if (_heatSheetLoader != null)
                {
                    _heatSheetLoader.MessageEvent += Loader_MessageEvent;
                    _heatSheetLoader.HeatWaterLeakEventsLoaded += _heatSheetLoader_HeatWaterLeakEventsLoaded;
                    _heatSheetLoader.WaterLeakHeatsLoaded += _heatSheetLoader_WaterLeakHeatsLoaded;
                }
            }
        }

        /// <summary>
        /// Null until the first loader response. Event navigation appends server results to
        /// _events, and the next events response replaces the whole list.
        /// </summary>
        List<HeatSheetWaterLeak> _heats;
        List<WaterLeakEvent> _events;

        /// <summary>
        /// Can be an object from _heats, or a new one built from server data or from ModelManager's
        /// current heat, so it is compared with timeline labels by heat number.
        /// </summary>
        HeatSheetWaterLeak _selectedHeat;
        public HeatSheetWaterLeak SelectedHeatSheet
        {
            get { return _selectedHeat; }
        }
        WaterLeakEvent _selectedEvent;
        public WaterLeakEvent SelectedWaterLeakEvent
        {
            get { return _selectedEvent; }
        }
        /// <summary>
        /// True when the selected heat's number matches ModelManager's current heat number; false
        /// when nothing is selected.
        /// </summary>
        public bool IsCurrentHeat
        {
            get { return _selectedHeat != null && _selectedHeat.HeatSheetHeader.HeatNumber == ModelManager.Instance.CurrentHeatNumber; }

        }
        /// <summary>
        /// In following mode a change of the bound current heat number reselects the live heat (see
        /// dhHeatNumber_ValueChanged). The button style shows the mode.
        /// </summary>
        bool _isCurrentHeatFollowing;
        public bool IsCurrentHeatFollowing
        {
            get { return _isCurrentHeatFollowing; }
            set
            {
                _isCurrentHeatFollowing = value;
                btnCurrentHeat.VisualStyle = _isCurrentHeatFollowing ? ButtonStyle.ToolBarSelected : ButtonStyle.ToolBar;
            }
        }

        /// <summary>
        /// _requesting is set by PerformRefresh and cleared only when the heats response arrives.
        /// While it is set, the navigation methods still select a heat but do not call SetRange.
        /// </summary>
        IRequest _heatsRequest, _eventsRequest;
        bool _requesting;

        /// <summary>
        /// InitializeComponent must run first because it creates dhHeatNumber. Subscribing that
        /// holder to ModelManager lets its "CurrentHeat.HeatNumber" path raise ValueChanged.
        /// </summary>
        public TimeLineHeatsEventsBrowser()
        {
            InitializeComponent();
            HeatSheetsLoader = new HeatSheetsLoader();
            ModelManager.Instance.Subscribe(dhHeatNumber);
        }

        /// <summary>
        /// Does nothing for null or for the heat already selected. Otherwise it updates the
        /// following flag, the heat button text, the label borders and the event selection.
        /// </summary>
        void SelectHeat(HeatSheetWaterLeak heat)
        {
            if (heat != null && heat != _selectedHeat)
            {
                _selectedHeat = heat;

                IsCurrentHeatFollowing = _selectedHeat.HeatSheetHeader.HeatNumber == ModelManager.Instance.CurrentHeatNumber;

                // Prefix and minimum digit count come from the user settings. The number is
                // formatted by Misc.GetFormatedHeatId.
                btnHeatNumber.Text = Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, (int)UserSettings.Default.HeatNumberMinDigits, _selectedHeat.HeatSheetHeader.HeatNumber);

                // Labels are matched by heat number, not by object, because the selected heat may
                // be a new object built from server data.
                foreach (CustomLabel hheat in timeLine.HeatControls)
                {
                    // Expects each label's Tag to be the TimelineItem attached when the
                    // heats-loaded handler built the labels.
                    TimelineItem item = hheat.Tag as TimelineItem;
                    if (item.HeatSheetHeader.HeatNumber == _selectedHeat.HeatSheetHeader.HeatNumber)
                    {
                        hheat.BorderColor = Color.White;
                    }
                    else
                    {
                        hheat.BorderColor = Color.Gray;
                    }

                }
                if (HeatSheetSelected != null)
                    HeatSheetSelected(this, EventArgs.Empty);

                // Moves the event selection onto this heat: the last loaded event with the same
                // heat number, or null when there is none, which clears the selection. SelectEvent
                // does not call back here because the heat numbers then agree.
                if (_selectedEvent == null || _selectedEvent.HeatNumber != _selectedHeat.HeatSheetHeader.HeatNumber)
                {
                    if (_events != null)
                        SelectEvent(_events.FindLast(e => e.HeatNumber == _selectedHeat.HeatSheetHeader.HeatNumber));
                }
            }
        }

        /// <summary>
        /// Accepts null. When the event lies on another heat, it selects the last loaded heat with
        /// that number. FindLast returning null makes SelectHeat do nothing.
        /// </summary>
        public void SelectEvent(WaterLeakEvent wlEvent)
        {
            _selectedEvent = wlEvent;

            if (WaterLeakEventSelected != null)
                WaterLeakEventSelected(this, EventArgs.Empty);

            // Recursion ends after one step: SelectHeat stores the new heat before it checks the
            // event, so the numbers match and SelectEvent is not called again.
            if (_selectedEvent != null && _selectedHeat != null && _selectedHeat.HeatSheetHeader.HeatNumber != _selectedEvent.HeatNumber && _heats != null)
                SelectHeat(_heats.FindLast(h => h.HeatSheetHeader.HeatNumber == _selectedEvent.HeatNumber));
        }

        void RiseEvent(IRequest request, MessageType type, string message, object tag)
        {
            if (MessageEvent != null)
                MessageEvent(this, new MessageEventArg(request, type, message, tag));
        }

        /// <summary>
        /// Callback handed to each TimelineItem. A heat whose Detected time is set gets a yellow to
        /// dark-orange label and an extra tooltip line.
        /// </summary>
        void UpdateTimelineItem(CustomLabel lbl)
        {
            TimelineItem item = lbl.Tag as TimelineItem;
            HeatSheetWaterLeak leak = (HeatSheetWaterLeak)item.Model;
            if (leak.Detected != DateTime.MinValue)
            {
                lbl.BackColor = Color.Yellow;
                lbl.BackColor2 = Color.DarkOrange;

                String tTip = timeLine.toolTip.GetToolTip(lbl);
                // The format puts a line break first and shows the detected time in local time
                // with the "G" general pattern of the current culture.
                tTip += String.Format(CultureInfo.CurrentCulture, "{1}abnormal vapor Detected:{0:G}", leak.Detected.ToLocalTime(), Environment.NewLine);
                timeLine.toolTip.SetToolTip(lbl, tTip);
            }
        }

        /// <summary>
        /// The search point is one minute after the selected heat's UTC end, for example 10:40
        /// becomes 10:41. If the end's year is 1900 or earlier, it stays at UtcNow. The catch also
        /// keeps UtcNow when AddMinutes would go past DateTime.MaxValue.
        /// </summary>
        public void PerformNextHeatRequest()
        {
            if (WebClient.Instance.Connected)
            {
                if (_selectedHeat != null)
                {
                    // A selected heat whose end time is still the default DateTime leaves this
                    // method without any action.
                    if (_selectedHeat.HeatSheetHeader.UtcEndTime != new DateTime())
                    {
                        DateTime now = DateTime.UtcNow;
                        try
                        {
                            if (_selectedHeat.HeatSheetHeader.UtcEndTime.Year > 1900) now = _selectedHeat.HeatSheetHeader.UtcEndTime.AddMinutes(1);
                        }
                        catch
                        { }

                        // Once the search point reaches the live heat's start, "next" means the
                        // current heat, so the method hands over to PerformCurrentHeatRequest.
                        if (ModelManager.Instance.CurrentHeatStartTime != DateTime.MinValue && now >= ModelManager.Instance.CurrentHeatStartTime)
                        {
                            PerformCurrentHeatRequest();
                            return;
                        }
                        IsCurrentHeatFollowing = false;
                        // Prefers a loaded heat whose half-open span [start, end) contains the
                        // search point. The first match in list order wins.
                        if (_heats != null)
                            foreach (HeatSheetWaterLeak heat in _heats)
                            {
                                if (now >= heat.HeatSheetHeader.UtcStartTime && now < heat.HeatSheetHeader.UtcEndTime)
                                {
                                    SelectHeat(heat);
                                    return;
                                }
                            }

                        // The server is asked for the first heat that starts after the selected
                        // heat's start, which is the heat that follows it whatever the gap between.
                        Kernel.Message.Composite comp = WebClient.Instance.GetNextHeat(_selectedHeat.HeatSheetHeader.UtcStartTime);
                        if (comp != null)
                        {
                            // Server times are tagged as UTC before they are compared or converted
                            // to local time.
                            DateTime start = DateTime.SpecifyKind((DateTime)comp.Properties["StartTime"], DateTimeKind.Utc);
                            DateTime end = DateTime.SpecifyKind((DateTime)comp.Properties["EndTime"], DateTimeKind.Utc);

                            SelectHeat(new HeatSheetWaterLeak(new HeatSheetHeader((long)comp.Properties["HeatNumber"], start, end, (end - start).Minutes)));

                            // Shows the 24 hours starting at the new heat's local start time.
                            if (!_requesting)
                            {
                                start = start.ToLocalTime();
                                timeLine.SetRange(start, start.AddHours(24));
                            }
                        }
                    }
                }
            }
            else
            {
                RiseEvent(null, MessageType.Info, Messages.WebServerNotAvailable, null);
            }
        }

        /// <summary>
        /// Mirrors PerformNextHeatRequest but searches one minute before the selected heat's start,
        /// for example 08:00 becomes 07:59. There is no jump to the current heat.
        /// </summary>
        public void PerformPrevHeatRequest()
        {
            if (WebClient.Instance.Connected)
            {
                if (_selectedHeat != null)
                {
                    if (_selectedHeat.HeatSheetHeader.UtcStartTime != new DateTime())
                    {
                        DateTime now = DateTime.UtcNow;
                        try
                        {
                            if (_selectedHeat.HeatSheetHeader.UtcStartTime.Year > 1900) now = _selectedHeat.HeatSheetHeader.UtcStartTime.AddMinutes(-1);
                        }
                        catch
                        { }

                        IsCurrentHeatFollowing = false;
                        if (_heats != null)
                            foreach (HeatSheetWaterLeak heat in _heats)
                            {
                                if (now >= heat.HeatSheetHeader.UtcStartTime && now < heat.HeatSheetHeader.UtcEndTime)
                                {
                                    SelectHeat(heat);
                                    return;
                                }
                            }

                        Kernel.Message.Composite comp = WebClient.Instance.GetPreviousHeat(now.ToUniversalTime());
                        if (comp != null)
                        {
                            DateTime start = DateTime.SpecifyKind((DateTime)comp.Properties["StartTime"], DateTimeKind.Utc);
                            DateTime end = DateTime.SpecifyKind((DateTime)comp.Properties["EndTime"], DateTimeKind.Utc);

                            SelectHeat(new HeatSheetWaterLeak(new HeatSheetHeader((long)comp.Properties["HeatNumber"], start, end, (end - start).Minutes)));

                            // Shows the 24 hours ending at the found heat's local end. The window
                            // is skipped when the server reports no end.
                            if (!_requesting && end != DateTime.MinValue)
                            {
                                end = end.ToLocalTime();
                                timeLine.SetRange(end.AddHours(-24), end);
                            }
                        }
                    }
                }
            }
            else
            {
                RiseEvent(null, MessageType.Info, Messages.WebServerNotAvailable, null);
            }
        }

        /// <summary>
        /// Disables navigation until the heats response arrives. Selects a heat built from
        /// ModelManager's current number and start time; SelectHeat then turns following mode on
        /// because the numbers match.
        /// </summary>
        public void PerformCurrentHeatRequest()
        {
            btnNavLeft.Enabled = btnNavRight.Enabled = btnDateRange.Enabled = btnCurrentHeat.Enabled = false;

            SelectHeat(new HeatSheetWaterLeak(new HeatSheetHeader(ModelManager.Instance.CurrentHeatNumber, ModelManager.Instance.CurrentHeatStartTime)));

            // The range is the 24 hours ending at the instant Util.CalculateFrontierDate derives
            // from the local now.
            DateTime now = Util.CalculateFrontierDate(DateTime.Now);
            timeLine.SetRange(now.AddHours(-24), now);
        }

        /// <summary>
        /// Cancels any request still busy so that an older range's response cannot arrive after the
        /// new one. Both requests use the visible range converted to UTC, and their results come
        /// back through the loader handlers.
        /// </summary>
        public void PerformRefresh()
        {
            if (_heatsRequest != null && _heatsRequest.IsBusy)
                _heatsRequest.Cancel();

            _requesting = true;

            _heatsRequest = HeatSheetsLoader.RequestWaterLeakHeats(timeLine.FromDateTime.ToUniversalTime(), timeLine.ToDateTime.ToUniversalTime());

            if (_eventsRequest != null && _eventsRequest.IsBusy)
                _eventsRequest.Cancel();

            _eventsRequest = HeatSheetsLoader.RequestWaterLeakEvents(timeLine.FromDateTime.ToUniversalTime(), timeLine.ToDateTime.ToUniversalTime());
        }

        /// <summary>
        /// Checks the live heat first, then the loaded heats, and only then the server. A missing
        /// heat raises a HeatNotFound info message.
        /// </summary>
        public void PerformSelectHeat(long heatNumber)
        {
            if (heatNumber == ModelManager.Instance.CurrentHeatNumber)
            {
                SelectHeat(new HeatSheetWaterLeak(new HeatSheetHeader(ModelManager.Instance.CurrentHeatNumber, ModelManager.Instance.CurrentHeatStartTime)));
                return;
            }
            if (_heats != null)
                foreach (HeatSheetWaterLeak heat in _heats)
                {
                    if (heat.HeatSheetHeader.HeatNumber == heatNumber)
                    {
                        SelectHeat(heat);
                        return;
                    }
                }

            Kernel.Message.Composite comp = WebClient.Instance.GetHeatSheet(heatNumber);
            if (comp == null)
            {
                RiseEvent(null, MessageType.Info, Messages.HeatNotFound, null);
                return;
            }
            else
            {
                DateTime start = DateTime.SpecifyKind((DateTime)comp.Properties["StartTime"], DateTimeKind.Utc);
                DateTime end = DateTime.SpecifyKind((DateTime)comp.Properties["EndTime"], DateTimeKind.Utc);
                SelectHeat(new HeatSheetWaterLeak(new HeatSheetHeader((long)comp.Properties["HeatNumber"], start, end, (end - start).Minutes)));
                if (!_requesting)
                {
                    start = start.ToLocalTime();
                    timeLine.SetRange(start, start.AddHours(24));
                }
            }
        }

        private void btnHeatNumber_Click(object sender, EventArgs e)
        {
            if (WebClient.Instance.Connected)
            {
                // The keypad accepts 0 to 1,000,000,000 and starts at the current heat number.
                KeypadResult result = Keypad.CaptureLong(0, 1000000000, ModelManager.Instance.CurrentHeatNumber, Resources.HeatNumber);
                if (result.DialogResult == DialogResult.OK)
                {
                    long number = result.LongValue;
                    PerformSelectHeat(number);
                }
            }
            else
            {
                RiseEvent(null, MessageType.Info, Messages.WebServerNotAvailable, null);
            }


        }
        private void btnPrevHeat_Click(object sender, EventArgs e)
        {
            PerformPrevHeatRequest();
        }
        private void btnNextHeat_Click(object sender, EventArgs e)
        {
            PerformNextHeatRequest();
        }
        /// <summary>
        /// After the dialog is confirmed, shows 48 hours centred on the chosen heat's end. For
        /// example, an end at 12:00 UTC gives 12:00 UTC the day before to 12:00 UTC the day after,
        /// both shown in local time.
        /// </summary>
        private void btnDateRange_Click(object sender, EventArgs e)
        {
            HeatsBrowser.HeatsBrowserResult result = HeatsBrowser.Browse(DateTime.Now);
            if (result.DialogResult == DialogResult.OK)
            {
                btnNavLeft.Enabled = false;
                btnNavRight.Enabled = false;
                btnDateRange.Enabled = false;
                btnCurrentHeat.Enabled = false;

                // Old labels are removed at once instead of staying visible until the new heats
                // arrive.
                timeLine.ClearHeats();

                DateTime from = result.SelectedHeat.UtcEndTime.AddHours(-24).ToLocalTime();
                DateTime to = result.SelectedHeat.UtcEndTime.AddHours(24).ToLocalTime();
                timeLine.SetRange(from, to);
            }
        }
        /// <summary>
        /// The new range is the 24 hours ending at the old start, so a 48-hour range from the date
        /// dialog becomes 24 hours wide.
        /// </summary>
        private void btnNavLeft_Click(object sender, EventArgs e)
        {
            btnNavLeft.Enabled = false;
            btnNavRight.Enabled = false;
            btnDateRange.Enabled = false;
            btnCurrentHeat.Enabled = false;

            DateTime from = TimelineFrom.AddHours(-24);
            DateTime to = TimelineFrom;
            timeLine.SetRange(from, to);
        }
        /// <summary>
        /// The new range is the 24 hours starting at the old end.
        /// </summary>
        private void btnNavRight_Click(object sender, EventArgs e)
        {
            btnNavLeft.Enabled = false;
            btnNavRight.Enabled = false;
            btnDateRange.Enabled = false;
            btnCurrentHeat.Enabled = false;

            DateTime from = TimelineTo;
            DateTime to = TimelineTo.AddHours(24);
            timeLine.SetRange(from, to);
        }
        private void btnCurrentHeat_Click(object sender, EventArgs e)
        {
            PerformCurrentHeatRequest();
        }
        /// <summary>
        /// The cast expects the selected item's model to be the HeatSheetWaterLeak passed in when
        /// the heats-loaded handler built the item.
        /// </summary>
        private void timeLine_HeatChanged(object sender, EventArgs e)
        {
            // A timeline click selects the model object already attached to that item. The click
            // lays the labels out anew, so their event colours are applied again.
            SelectHeat((HeatSheetWaterLeak)timeLine.SelectedItem.Model);
            UpdateHeatItems();
        }
        /// <summary>
        /// Refreshes before forwarding, and passes the timeline itself as the sender.
        /// </summary>
        private void timeLine_DateRangeChanged(object sender, EventArgs e)
        {
            PerformRefresh();
            if (DateRangeChanged != null)
                DateRangeChanged(sender, e);
        }

        /// <summary>
        /// The helper asks the server for the next event after ts and appends it at the end of
        /// _events. It selects that event, then fetches its heat and selects that as well, moving
        /// the timeline to 24 hours from the heat's start when no refresh is pending.
        /// </summary>
        private void btnNextEvent_Click(object sender, EventArgs e)
        {
            Action<DateTime> NextFoundWaterLeak = (ts) =>
            {
                Kernel.Message.Composite comp = WebClient.Instance.GetNextWaterLeakEvent(ts);
                if (comp != null)
                {
                    WaterLeakEvent evnt = new WaterLeakEvent(comp);
                    if (_events == null)
                        _events = new List<WaterLeakEvent>();
                    _events.Add(evnt);
                    SelectEvent(_events[_events.Count - 1]);

                    Kernel.Message.Composite c = WebClient.Instance.GetHeatSheet(evnt.HeatNumber);
                    if (c != null)
                    {
                        DateTime start = DateTime.SpecifyKind((DateTime)c.Properties["StartTime"], DateTimeKind.Utc);
                        DateTime end = DateTime.SpecifyKind((DateTime)c.Properties["EndTime"], DateTimeKind.Utc);

                        SelectHeat(new HeatSheetWaterLeak(new HeatSheetHeader((long)c.Properties["HeatNumber"], start, end, (end - start).Minutes)));

                        if (!_requesting)
                        {
                            start = start.ToLocalTime();
                            timeLine.SetRange(start, start.AddHours(24));
                        }
                    }
                }
            };

            // A selected event that is missing from the list gives index -1, so the first loaded
            // event is selected. At the end of the list the server is asked after the selected
            // heat's end. With no event selected, the search runs from the heat's end, or from now
            // if the heat has none.
            if (_selectedEvent != null)
            {
                int index = _events != null ? _events.LastIndexOf(_selectedEvent) : -1;
                if (_events != null && index + 1 < _events.Count)
                    SelectEvent(_events[index + 1]);
                else if (WebClient.Instance.Connected && _selectedHeat != null && _selectedHeat.HeatSheetHeader.UtcEndTime != DateTime.MinValue)
                    NextFoundWaterLeak(_selectedHeat.HeatSheetHeader.UtcEndTime);
            }
            else if (_selectedHeat != null)
                NextFoundWaterLeak(_selectedHeat.HeatSheetHeader.UtcEndTime == DateTime.MinValue ? DateTime.UtcNow : _selectedHeat.HeatSheetHeader.UtcEndTime);
            else if (_events != null && _events.Count > 0)
                SelectEvent(_events[0]);
        }
        /// <summary>
        /// Same shape as the next-event helper, but it fetches the previous event before ts and
        /// shows the 24 hours ending at its heat's end.
        /// </summary>
        private void btnPrevEvent_Click(object sender, EventArgs e)
        {
            Action<DateTime> PreviousFoundWaterLeak = (ts) =>
            {
                Kernel.Message.Composite comp = WebClient.Instance.GetPreviousWaterLeakEvent(ts);
                if (comp != null)
                {
                    WaterLeakEvent evnt = new WaterLeakEvent(comp);
                    if (_events == null)
                        _events = new List<WaterLeakEvent>();
                    _events.Add(evnt);
                    SelectEvent(_events[_events.Count - 1]);

                    Kernel.Message.Composite c = WebClient.Instance.GetHeatSheet(evnt.HeatNumber);
                    if (c != null)
                    {
                        DateTime start = DateTime.SpecifyKind((DateTime)c.Properties["StartTime"], DateTimeKind.Utc);
                        DateTime end = DateTime.SpecifyKind((DateTime)c.Properties["EndTime"], DateTimeKind.Utc);

                        SelectHeat(new HeatSheetWaterLeak(new HeatSheetHeader((long)c.Properties["HeatNumber"], start, end, (end - start).Minutes)));

                        if (!_requesting && end != DateTime.MinValue)
                        {
                            end = end.ToLocalTime();
                            timeLine.SetRange(end.AddHours(-24), end);
                        }
                    }
                }
            };

            if (_selectedEvent != null)
            {
                // The server fallback runs from the heat's start time, so it looks before the
                // selected heat.
                int index = _events != null ? _events.LastIndexOf(_selectedEvent) : -1;
                // Index 0, or -1 for an event not in the list, falls back to the server.
                if (index - 1 >= 0)
                    SelectEvent(_events[index - 1]);
                else if (WebClient.Instance.Connected && _selectedHeat != null && _selectedHeat.HeatSheetHeader.UtcStartTime != DateTime.MinValue)
                    PreviousFoundWaterLeak(_selectedHeat.HeatSheetHeader.UtcStartTime);
            }
            else if (_selectedHeat != null)
                PreviousFoundWaterLeak(_selectedHeat.HeatSheetHeader.UtcEndTime == DateTime.MinValue ? DateTime.UtcNow : _selectedHeat.HeatSheetHeader.UtcEndTime);
            else if (_events != null && _events.Count > 0)
                SelectEvent(_events[_events.Count - 1]);
        }

        /// <summary>
        /// Keeps following mode on the live heat: each change of the bound current heat number
        /// reselects it and moves the range. Zero or negative numbers are ignored.
        /// </summary>
        private void dhHeatNumber_ValueChanged(object sender, EventArgs e)
        {
            if (IsCurrentHeatFollowing && ModelManager.Instance.CurrentHeatNumber > 0)
                PerformCurrentHeatRequest();
        }

        /// <summary>
        /// Colours each label from its heat's alarm flag and events. The active flag starts as the
        /// server's leak state at the range start and carries from label to label in HeatControls
        /// order. For example, heats A with FirstSight, B with no events and C with Fix are painted
        /// red, red and green.
        /// </summary>
        void UpdateHeatItems()
        {
            if (_heats != null)
            {
                // One server call per repaint. Nothing is coloured until a heats list has been
                // loaded.
                bool active = WebClient.Instance.IsWaterLeakActive(timeLine.FromDateTime.ToUniversalTime());

                foreach (CustomLabel lbl in timeLine.HeatControls)
                {
                    TimelineItem hheat = lbl.Tag as TimelineItem;
                    HeatSheetWaterLeak ghb = (HeatSheetWaterLeak)hheat.Model;

                    // An abnormal-vapor alarm makes both colours orange before any events are
                    // applied.
                    lbl.BackColor = ghb.AbnormalVaporAlarm ? Color.Orange : lbl.BackColor;

                    lbl.BackColor2 = ghb.AbnormalVaporAlarm ? Color.Orange : lbl.BackColor2;

                    lbl.IsGradientBackground = false;

                    // A null events list gives every label an empty set, so only the active flag
                    // and the alarm decide its colour.
                    List<WaterLeakEvent> sub = _events != null ? _events.FindAll(e => e.HeatNumber == ghb.HeatSheetHeader.HeatNumber) : new List<WaterLeakEvent>();
                    foreach (WaterLeakEvent wle in sub)
                    {
                        switch (wle.EventType)
                        {
                            case Burners.Model.WL_EventType.Fix:
                                // Fix ends the active leak for the heats that follow. It paints
                                // green, with an orange first colour when the heat also has an
                                // alarm.
                                active = false;
                                lbl.BackColor = ghb.AbnormalVaporAlarm ? Color.Orange : Color.Green;
                                lbl.BackColor2 = Color.Green;
                                break;
                            case Burners.Model.WL_EventType.FirstSight:
                            case Burners.Model.WL_EventType.SeenAndFixed:
                                // Both paint the heat red, but only FirstSight keeps the leak
                                // active for the heats that follow.
                                active = wle.EventType == Burners.Model.WL_EventType.FirstSight;
                                lbl.BackColor = ghb.AbnormalVaporAlarm ? Color.Orange : Color.IndianRed;
                                lbl.BackColor2 = Color.IndianRed;
                                break;
                        }
                        // Adds one tooltip line per event to the existing text, so each repaint
                        // appends the lines again.
                        String tTip = timeLine.toolTip.GetToolTip(lbl);
                        tTip += String.Format(CultureInfo.CurrentCulture, "{3}Event: {0} of {1} abnormal vapor in {2}", Enum.GetName(typeof(Burners.Model.WL_EventType), wle.EventType), Enum.GetName(typeof(Burners.Model.WL_Severity), wle.Severity), Enum.GetName(typeof(Burners.Model.WL_Location), wle.Location), Environment.NewLine);
                        timeLine.toolTip.SetToolTip(lbl, tTip);
                    }
                    // Labels without events show red while a leak is active; otherwise they get an
                    // orange or blue gradient.
                    if (sub.Count == 0)
                    {
                        if (active)
                        {
                            lbl.BackColor = ghb.AbnormalVaporAlarm ? Color.Orange : Color.IndianRed;
                            lbl.BackColor2 = Color.IndianRed;
                        }
                        else
                        {
                            if (ghb.AbnormalVaporAlarm)
                            {
                                lbl.BackColor = Color.Orange;
                                lbl.BackColor2 = Color.Orange;
                                lbl.IsGradientBackground = true;
                            }
                            else
                            {
                                lbl.BackColor = Color.CornflowerBlue;
                                lbl.BackColor2 = Color.RoyalBlue;
                                lbl.IsGradientBackground = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears _requesting even when the result is not a heats list, and re-enables the buttons
        /// in every case. A valid list replaces _heats and rebuilds every label, with
        /// UpdateTimelineItem as its customiser.
        /// </summary>
        void _heatSheetLoader_WaterLeakHeatsLoaded(object sender, LoaderResponseEvenArg e)
        {
            List<HeatSheetWaterLeak> heats = e.Response.Result as List<HeatSheetWaterLeak>;
            _requesting = false;
            if (heats != null)
            {
                _heats = heats;

                // The date label shows the short date of the range end.
                lblDate.Text = timeLine.ToDateTime.ToShortDateString();

                timeLine.ClearHeats();
                foreach (HeatSheetWaterLeak item in _heats)
                {
                    TimelineItem mdhi = new TimelineItem(item.HeatSheetHeader, item, new CustomizeTimelineItemDelegate(UpdateTimelineItem));
                    timeLine.AddHeat(mdhi);
                }

                timeLine.UpdateView();

                UpdateHeatItems();
            }
            btnNavLeft.Enabled = btnNavRight.Enabled = btnDateRange.Enabled = btnCurrentHeat.Enabled = true;
        }

        void _heatSheetLoader_HeatWaterLeakEventsLoaded(object sender, LoaderResponseEvenArg e)
        {
            List<WaterLeakEvent> events = e.Response.Result as List<WaterLeakEvent>;
            // A result that is not a List<WaterLeakEvent> leaves _events null. Events appended by
            // navigation are dropped either way.
            _events = events;
            UpdateHeatItems();
            if (HeatWaterLeakEventsLoaded != null)
                HeatWaterLeakEventsLoaded(sender, e);
        }

        /// <summary>
        /// Forwards loader messages with a null request.
        /// </summary>
        void Loader_MessageEvent(object sender, MessageEventArg e)
        {
            RiseEvent(null, e.Type, e.Message, e.Tag);
        }

        private void lblHeat_Click(object sender, EventArgs e)
        {
            // Requires Shift alone; Ctrl+Shift does not match. Toggles the start and end time
            // displays together.
            if (ModifierKeys == Keys.Shift)
            {
                dplyStartTime.Visible = !dplyStartTime.Visible;
                dplyEndTime.Visible = !dplyEndTime.Visible;
            }
        }

        private void lblEvent_Click(object sender, EventArgs e)
        {
            // Shift alone toggles the event timestamp display.
            if (ModifierKeys == Keys.Shift)
            {
                dplyTimestamp.Visible = !dplyTimestamp.Visible;
            }
        }
    }
}
