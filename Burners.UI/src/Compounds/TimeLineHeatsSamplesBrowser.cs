/*
 * Lets an operator browse heat sheets on a timeline, step between heats by time or heat number,
 * and step through the slag samples of the selected heat. Buttons and timeline selection send
 * asynchronous requests through a HeatSheetsLoader. Its HeatSheetsLoaded callback fills the
 * timeline and then asks the SlagSamplesLoader for sample tables. Its HeatSheetModelLoaded
 * callback sets _selectedHeatSheet and the sample index. Buttons that change the range disable the
 * navigation buttons, and HeatSheetsLoaded enables them again. Two data holders subscribed to
 * ModelManager react to current-heat changes while following is on, and to the
 * sample-recommendation flag by showing a blinking panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using Burners.DataClient;
using Burners.UI.Dialogs;
using Burners.UI.Model;
using Burners.UI.Properties;
using Burners.Widgets;
using Kernel.Message;
using Burners.Widgets.Data;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// An utility that uses two other controls to allow browse the 
    /// heat sheets preconfigured browsing by date and by heat number.
    /// </summary>
    public partial class TimeLineHeatsSamplesBrowser : UserControl
    {
        #region EVENTS

        /// <summary>
        /// Raised through RiseEvent for connection messages and for every message forwarded from
        /// either loader.
        /// </summary>
        public event MessageEventHandler MessageEvent;
        /// <summary>
        /// Raised at the end of the model-loaded handler with the loader's arguments. It is not
        /// raised when a heat is not found and the popup returns early.
        /// </summary>
        public event ResponseLoadedHandler HeatSheetModelLoaded;
        /// <summary>
        /// Raised only when the previous or next sample button actually moves the sample index.
        /// </summary>
        public event SlagSampleSelectHandler SlagSampleSelected;
        /// <summary>
        /// Forwarded after the timeline labels of heats with samples have been coloured.
        /// </summary>
        public event ResponseLoadedHandler SlagSamplesLoaded;

        #endregion //EVENTS

        #region PROPERTIES

        /// <summary>
        /// Set through the property in the constructor, so the handlers that use this field
        /// directly find it non-null after construction.
        /// </summary>
        private HeatSheetsLoader _heatSheetLoader;
        private SlagSamplesLoader _slagSamplesLoader;
        private HeatSheet _selectedHeatSheet;
        /// <summary>
        /// While true, each change of the current heat number reloads the current heat in
        /// dhHeatNumber_ValueChanged.
        /// </summary>
        private bool _isCurrentHeatFollowing;

        /// <summary>
        /// Gets the displayed period start date
        /// </summary>
        public DateTime TimelineFrom { get { return this.timeLine.FromDateTime; } }
        /// <summary>
        /// Gets the displayed period end date
        /// </summary>
        public DateTime TimelineTo { get { return this.timeLine.ToDateTime; } }
        /// <summary>
        /// Gets og sets the loader
        /// </summary>
        public HeatSheetsLoader HeatSheetsLoader
        {
            // Creates and wires a loader on first access if none is held, so reading the property
            // never returns null.
            get
            {
                if (_heatSheetLoader == null)
                {
                    _heatSheetLoader = new HeatSheetsLoader();
                    _heatSheetLoader.MessageEvent +=new MessageEventHandler(Loader_MessageEvent);
                    _heatSheetLoader.HeatSheetsLoaded +=new ResponseLoadedHandler(HeatSheetLoader_HeatSheetsLoaded);
                    _heatSheetLoader.HeatSheetModelLoaded +=new ResponseLoadedHandler(HeatSheetLoader_HeatSheetModelLoaded);
                }
                return _heatSheetLoader;
            }
            set
            {
                // Detaches the handlers only when the held loader equals the incoming value, so
                // reassigning the same loader does not leave its handlers attached twice.
                if (_heatSheetLoader != null && _heatSheetLoader.Equals(value))
                {
                    _heatSheetLoader.MessageEvent -= new MessageEventHandler(Loader_MessageEvent);
                    _heatSheetLoader.HeatSheetsLoaded -= new ResponseLoadedHandler(HeatSheetLoader_HeatSheetsLoaded);
                    _heatSheetLoader.HeatSheetModelLoaded -= new ResponseLoadedHandler(HeatSheetLoader_HeatSheetModelLoaded);
                }

                _heatSheetLoader = value;

                if (_heatSheetLoader != null)
                {
                    _heatSheetLoader.MessageEvent += new MessageEventHandler(Loader_MessageEvent);
                    _heatSheetLoader.HeatSheetsLoaded += new ResponseLoadedHandler(HeatSheetLoader_HeatSheetsLoaded);
                    _heatSheetLoader.HeatSheetModelLoaded += new ResponseLoadedHandler(HeatSheetLoader_HeatSheetModelLoaded);
                }
            }
        }
        /// <summary>
        /// Gets or sets the loader
        /// </summary>
        public SlagSamplesLoader SlagSamplesLoader
        {
            // Unlike HeatSheetsLoader, this getter creates nothing. It returns whatever the
            // constructor or a caller assigned.
            get { return _slagSamplesLoader; }
            set
            {
                // Same pattern as HeatSheetsLoader: handlers are removed only when the incoming
                // value equals the held loader, then attached to the new value.
                if (_slagSamplesLoader != null && _slagSamplesLoader.Equals(value))
                {
                    _slagSamplesLoader.MessageEvent -= new MessageEventHandler(Loader_MessageEvent);
                    _slagSamplesLoader.SlagSamplesLoaded -= new ResponseLoadedHandler(SlagSamplesLoader_SlagSamplesLoaded);
                }

                _slagSamplesLoader = value;
                
                if (_slagSamplesLoader != null)
                {
                    _slagSamplesLoader.MessageEvent += new MessageEventHandler(Loader_MessageEvent);
                    _slagSamplesLoader.SlagSamplesLoaded += new ResponseLoadedHandler(SlagSamplesLoader_SlagSamplesLoaded);
                }
            }
        }
        /// <summary>
        /// Gets the current loaded heat sheet or null if no heat sheet is loaded
        /// </summary>
        public HeatSheet SelectedHeatSheet { get { return _selectedHeatSheet; } }
        /// <summary>
        /// Gets the current slag sample displayed or null if actually the displayed heat don't have slag samples
        /// </summary>
        public Composite SelectedSlagSample
        {
            get
            {
                // The index starts at -1, so before any heat with samples is loaded this returns
                // null instead of indexing out of range.
                if (_selectedHeatSheet != null && _selectedHeatSheet.SlagSamples != null && _selectedSampleIndex >= 0 && _selectedSampleIndex < _selectedHeatSheet.SlagSamples.Count)
                {
                    return _selectedHeatSheet.SlagSamples[_selectedSampleIndex];
                }
                return null;
            }
        }
        /// <summary>
        /// Gets a value that indicates if the displayed heat is the current heat
        /// </summary>
        public bool IsCurrentHeat
        {
            get
            {
                // False when no sheet is loaded. Otherwise it compares the sheet header's heat
                // number with the model's current heat number.
                return (this._selectedHeatSheet != null && this._selectedHeatSheet.HeatSheetHeader.HeatNumber == ModelManager.Instance.CurrentHeatNumber);
            }
        }
        /// <summary>
        /// Gets or sets a value that indicates if the displayed heat must follow the current heat
        /// </summary>
        public bool IsCurrentHeatFollowing
        {
            get { return _isCurrentHeatFollowing; }
            set
            {
                _isCurrentHeatFollowing = value;
                // The current-heat button is highlighted while following is on, so the mode is
                // visible to the operator.
                btnCurrentHeat.VisualStyle = _isCurrentHeatFollowing ? ButtonStyle.Important : ButtonStyle.Normal;
            }
        }
        /// <summary>
        /// -1 means no sample is selected. The model-loaded handler sets it to the last sample, and
        /// the sample buttons move it, clamped to 0..Count-1.
        /// </summary>
        private int _selectedSampleIndex = -1;
        private bool _samplingNavigation = true;
        /// <summary>
        /// Blink phase, flipped on every timer tick so colours alternate between orange and white.
        /// </summary>
        private bool _isOrange = true;
        /// <summary>
        /// Gets or sets a value inddicating if should load slag samples and allow slag sampling related navigation
        /// </summary>
        public bool AllowSamplingNavigation
        {
            get { return _samplingNavigation; }
            set
            {
                _samplingNavigation = value;
                // The model-loaded handler later sets the same panel's visibility, combining this
                // flag with whether the heat is the current one.
                pnlSlagSample.Visible = _samplingNavigation;
            } 
        }

        #endregion //PROPERTIES

        #region CTORS AND DTOR

        /// <summary>
        /// Creates a new instance of TimeLineHeatsSamplesBrowser
        /// </summary>
        public TimeLineHeatsSamplesBrowser()
        {
            // Must run first: the data holders subscribed below and the controls used by the
            // handlers are created here.
            InitializeComponent();

            // Assigning through the properties attaches this control's handlers to both loaders.
            HeatSheetsLoader = new HeatSheetsLoader();
            SlagSamplesLoader = new SlagSamplesLoader();

            // The data source paths set in InitializeComponent decide which model values fire
            // dhHeatNumber_ValueChanged and dhSampleAlarmRecom_ValueChanged.
            ModelManager.Instance.Subscribe(dhHeatNumber);
            ModelManager.Instance.Subscribe(dhSampleAlarmRecom);
        }

        #endregion //CTORS AND DTOR

        #region INTERFACE METHODS

        /// <summary>
        /// Set the from - to dates to show on the time line bar
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        public void SetDateRange(DateTime from, DateTime to)
        {
            // Only moves the timeline window. No heats are requested for the new range here.
            this.timeLine.SetRange(from, to);
        }
        /// <summary>
        /// Request next loaded heat plus one, so all the times is request the next heat. If no heat is loaded, tries to fire from current heat number.
        /// </summary>
        public void PerformNextHeatRequest()
        {
            // Every request path needs a connected web client; otherwise only an info message is
            // raised.
            if (WebClient.Instance.Connected)
            {
                if (_selectedHeatSheet != null)
                {
                    // An unset end time skips time-based stepping and falls through to the
                    // heat-number requests below.
                    if (_selectedHeatSheet.HeatSheetHeader.UtcEndTime != new DateTime())
                    {
                        // The next heat should start one minute after the end time of this heat                   
                        DateTime nextStartTime = DateTime.UtcNow;
                        try
                        {
                            if (_selectedHeatSheet.HeatSheetHeader.UtcEndTime.Year > 1900)
                            {
                                nextStartTime = _selectedHeatSheet.HeatSheetHeader.UtcEndTime.AddMinutes(1);

                                // Get local time.
                                nextStartTime = Util.ToLocalTime(nextStartTime);
                            }
                        }
                        catch
                        {
                            // ignore
                        }

                        // If the next start is at or after the running heat's start, there is no
                        // finished heat after this one, so the control switches to following the
                        // current heat.
                        if (ModelManager.Instance.CurrentHeatStartTime != DateTime.MinValue && nextStartTime.ToUniversalTime() >= ModelManager.Instance.CurrentHeatStartTime)
                        {
                            IsCurrentHeatFollowing = true;
                            // Runs btnCurrentHeat_Click, which requests the current heat and
                            // resets the timeline range to the day ending at the frontier date.
                            btnCurrentHeat.PerformClick();
                        }
                        else
                        {
                            // Following stops because a past heat is being shown. The found sheet
                            // arrives later through HeatSheetModelLoaded.
                            IsCurrentHeatFollowing = false;
                            // Loading will be performed asynchronously and then the request search will perform again
                            _heatSheetLoader.RequestHeatSheetSlagSamples(nextStartTime);
                        }
                        return;
                    }
                    
                }
                // Reached when no sheet is loaded or its end time is unset. Example: a current
                // heat of 500 requests heat 501 at the present time; this branch wins over the
                // loaded sheet whenever the current number is 0 or more.
                if (ModelManager.Instance.CurrentHeatNumber >= 0)
                {
                    _heatSheetLoader.RequestHeatSheetEventsAndSamples(ModelManager.Instance.CurrentHeatNumber + 1, DateTime.UtcNow);
                    return;
                }
                else if (_selectedHeatSheet != null)
                {
                    // Used only when the model reports a negative current heat number. It steps
                    // from the loaded sheet's number and end time.
                    _heatSheetLoader.RequestHeatSheetEventsAndSamples(_selectedHeatSheet.HeatSheetHeader.HeatNumber + 1, _selectedHeatSheet.HeatSheetHeader.UtcEndTime.AddMinutes(1));
                    return;
                }
            }
            else
            {
                // With no connection, no request is made. The message goes out only if
                // MessageEvent has subscribers.
                RiseEvent(null, MessageType.Info, Messages.WebServerNotAvailable, null);
            }
        }
        /// <summary>
        /// Request previous loaded heat minus one, so all the times is request the prevous heat. If no heat is loaded, tries to fire from current heat number.
        /// </summary>
        public void PerformPrevHeatRequest()
        {
            if (WebClient.Instance.Connected)
            {
                if (_selectedHeatSheet != null)
                {
                    // An unset start time skips time-based stepping and falls through to the
                    // heat-number requests.
                    if (_selectedHeatSheet.HeatSheetHeader.UtcStartTime != new DateTime())
                    {
                        // The previous heat should end one minute before the start time of this heat
                        DateTime prevEndTime = DateTime.UtcNow;
                        try
                        {
                            if (_selectedHeatSheet.HeatSheetHeader.UtcStartTime.Year > 1900)
                            {
                                // Example: a start of 08:00 UTC gives 07:59 UTC, converted to
                                // local time because the search uses local time.
                                prevEndTime = _selectedHeatSheet.HeatSheetHeader.UtcStartTime.AddMinutes(-1);

                                // Search uses local time
                                prevEndTime = Util.ToLocalTime(prevEndTime);
                            }
                        }
                        catch
                        {
                            // ignore
                        }
                        // Stepping backwards always shows a past heat, so following is switched
                        // off before requesting.
                        IsCurrentHeatFollowing = false;
                        // Loading will be performed asynchronously and then the request search will perform again
                        _heatSheetLoader.RequestHeatSheetSlagSamples(prevEndTime);
                        return;
                    }
                }
                // Uses greater than 0 here, while the next-heat path accepts 0. Example: current
                // heat 500 with a valid start time requests 499 ending one minute before that
                // start.
                if (ModelManager.Instance.CurrentHeatNumber > 0)
                {
                    DateTime startTime = ModelManager.Instance.CurrentHeatStartTime;
                    if (startTime.Year > 1900)
                    {
                        _heatSheetLoader.RequestHeatSheetEventsAndSamples(ModelManager.Instance.CurrentHeatNumber - 1, ModelManager.Instance.CurrentHeatStartTime.AddMinutes(-1));
                    }
                    else
                    {
                        // Without a usable start time, the previous heat is requested by number
                        // alone.
                        _heatSheetLoader.RequestHeatSheetEventsAndSamples(ModelManager.Instance.CurrentHeatNumber - 1);
                    }
                    return;
                }
                else if (_selectedHeatSheet != null)
                {
                    // Used only when the model's current heat number is 0 or less. It steps from
                    // the loaded sheet's number and start time.
                    _heatSheetLoader.RequestHeatSheetEventsAndSamples(_selectedHeatSheet.HeatSheetHeader.HeatNumber - 1, _selectedHeatSheet.HeatSheetHeader.UtcStartTime.AddMinutes(-1));
                    return;
                }
            }
            else
            {
                RiseEvent(null, MessageType.Info, Messages.WebServerNotAvailable, null);
            }
        }

        #endregion //INTERFACE METHODS

        #region HANDLERS

        //Request a heat
        private void btnHeatNumber_Click(object sender, EventArgs e)
        {
            if (WebClient.Instance.Connected)
            {
                // Keypad limited to 0..1000000000 and prefilled with the current heat number.
                // Cancelling leaves everything unchanged.
                KeypadResult result = Keypad.CaptureLong(0, 1000000000, ModelManager.Instance.CurrentHeatNumber, Resources.HeatNumber);
                if (result.DialogResult == DialogResult.OK)
                {
                    long selectedHeatNumber = result.LongValue;
                    IsCurrentHeatFollowing = false;
                    // Requested by number only. The result is handled in
                    // HeatSheetLoader_HeatSheetModelLoaded.
                    _heatSheetLoader.RequestHeatSheetEventsAndSamples(selectedHeatNumber);
                }
            }
            else
            {
                RiseEvent(null, MessageType.Info, Messages.WebServerNotAvailable, null);
            }
        }
        //Requets the prev heat sheet
        private void btnPrevHeat_Click(object sender, EventArgs e)
        {
            PerformPrevHeatRequest();
        }
        //Request the next heat sheet
        private void btnNextHeat_Click(object sender, EventArgs e)
        {
            PerformNextHeatRequest();
        }
        //Request a date range
        private void btnDateRange_Click(object sender, EventArgs e)
        {
            // The heats dialog opens at the present local time. A request is made only on OK with
            // a heat chosen.
            HeatsBrowser.HeatsBrowserResult result = HeatsBrowser.Browse(DateTime.Now);

            if (result.DialogResult == DialogResult.OK && result.SelectedHeat != null)
            {
                // These stay disabled until HeatSheetsLoaded re-enables them, which prevents
                // overlapping range requests.
                btnNavLeft.Enabled = false;
                btnNavRight.Enabled = false;
                btnDateRange.Enabled = false;
                btnCurrentHeat.Enabled = false;
                timeLine.ClearHeats();

                // A 48-hour window centred on the chosen heat's end time. Example: an end of 12:00
                // UTC gives 12:00 the day before to 12:00 the day after, in local time.
                DateTime from = result.SelectedHeat.UtcEndTime.AddHours(-24).ToLocalTime();
                DateTime to = result.SelectedHeat.UtcEndTime.AddHours(24).ToLocalTime();

                this.timeLine.SetRange(from, to);
                // Fills the timeline for the window. The chosen heat's own sheet and samples are
                // requested separately by its start time.
                _heatSheetLoader.RequestHeatSheets(from, to);
                if (result.SelectedHeat != null)
                {
                    IsCurrentHeatFollowing = false;
                    // Loading will be performed asynchronously and then the request search will perform again
                    _heatSheetLoader.RequestHeatSheetSlagSamples(result.SelectedHeat.UtcStartTime);
                }
            }
        }
        //requests previous heat sheet samples range
        private void btnNavLeft_Click(object sender, EventArgs e)
        {
            btnNavLeft.Enabled = false;
            btnNavRight.Enabled = false;
            btnDateRange.Enabled = false;
            btnCurrentHeat.Enabled = false;
            // SetRange must run before the properties are read, so the request uses the new
            // window. Example: D-1 06:00 to D 06:00 becomes D-2 06:00 to D-1 06:00.
            this.timeLine.SetRange(TimelineFrom.AddHours(-24), TimelineFrom);
            _heatSheetLoader.RequestHeatSheets(TimelineFrom, TimelineTo);
        }
        //requests foward heat sheet samples range
        private void btnNavRight_Click(object sender, EventArgs e)
        {
            btnNavLeft.Enabled = false;
            btnNavRight.Enabled = false;
            btnDateRange.Enabled = false;
            btnCurrentHeat.Enabled = false;
            // Moves the window one day forward: the old end becomes the new start.
            this.timeLine.SetRange(TimelineTo, TimelineTo.AddHours(24));
            _heatSheetLoader.RequestHeatSheets(this.TimelineFrom, this.TimelineTo);
        }
        //Request a date range with current date range
        private void btnCurrentHeat_Click(object sender, EventArgs e)
        {
            btnNavLeft.Enabled = false;
            btnNavRight.Enabled = false;
            btnDateRange.Enabled = false;
            btnCurrentHeat.Enabled = false;
            // Set before the request so that the loaded current heat is shown in following mode.
            IsCurrentHeatFollowing = true;
            _heatSheetLoader.RequestHeatSheetEventsAndSamples(ModelManager.Instance.CurrentHeatNumber, DateTime.UtcNow);
            // The window is the 24 hours ending at the frontier date that Util computes for the
            // present time.
            this.timeLine.SetRange(Util.CalculateFrontierDate(DateTime.Now).AddHours(-24), Util.CalculateFrontierDate(DateTime.Now));
            _heatSheetLoader.RequestHeatSheets(this.TimelineFrom, this.TimelineTo);
        }
        //request the selected heat
        private void timeLine_HeatChanged(object sender, EventArgs e)
        {
            // Picking a heat on the timeline always stops following the current heat.
            IsCurrentHeatFollowing = false;
            _heatSheetLoader.RequestHeatSheetEventsAndSamples(timeLine.SelectedItem.HeatSheetHeader.HeatNumber, timeLine.SelectedItem.HeatSheetHeader.UtcStartTime);
        }
        // Request the next slag sample (or message if not aviable)
        private void btnNextSample_Click(object sender, EventArgs e)
        {
            // Does nothing until a heat sheet has been loaded.
            if (_selectedHeatSheet == null) return;
            int index = _selectedSampleIndex + 1;
            // Already on the last sample: beeps, hides the next button and keeps the index.
            if (index >= _selectedHeatSheet.SlagSamples.Count)
            {
                System.Media.SystemSounds.Beep.Play();
                btnNextSample.Visible = false;
            }
            else
            {
                _selectedSampleIndex = index;
                // The timestamp display and the event are updated only when SlagSampleSelected has
                // a subscriber. The sample's Timestamp property is cast to DateTime.
                if (SlagSampleSelected != null)
                {
                    dplyTimestamp.Value = ((DateTime)_selectedHeatSheet.SlagSamples[_selectedSampleIndex].Properties["Timestamp"]);
                    SlagSampleSelected.Invoke(this, _selectedHeatSheet.SlagSamples[_selectedSampleIndex]);
                }
                btnPrevSample.Visible = _selectedSampleIndex > 0;
            }
            // Clamps the index and hides the next button on the last sample. Example: with 3
            // samples, index 1 becomes 2, the label shows 3/3, and next is hidden.
            if (_selectedSampleIndex >= _selectedHeatSheet.SlagSamples.Count - 1)
            {
                _selectedSampleIndex = _selectedHeatSheet.SlagSamples.Count - 1;
                btnNextSample.Visible = false;
            }
            // Shown as one-based position over count.
            lblSampleNumber.Text = string.Format("{0}/{1}", (_selectedSampleIndex + 1), _selectedHeatSheet.SlagSamples.Count);
        }
        //Request the previous slag sample (or message if not aviable)
        private void btnPrevSample_Click(object sender, EventArgs e)
        {
            if (_selectedHeatSheet == null) return;
            int index = _selectedSampleIndex - 1;
            // Already on the first sample: beeps and hides the previous button without moving.
            if (index < 0)
            {
                System.Media.SystemSounds.Beep.Play();
                btnPrevSample.Visible = false;
            }
            else
            {
                _selectedSampleIndex = index;
                if (SlagSampleSelected != null)
                {
                    dplyTimestamp.Value = ((DateTime)_selectedHeatSheet.SlagSamples[_selectedSampleIndex].Properties["Timestamp"]);
                    SlagSampleSelected.Invoke(this, _selectedHeatSheet.SlagSamples[_selectedSampleIndex]);
                }
                // The next button is shown again only if a later sample exists.
                btnNextSample.Visible = _selectedSampleIndex + 1 < _selectedHeatSheet.SlagSamples.Count;
            }
            // Clamps at 0. Example: moving from index 1 to 0 hides the previous button and shows
            // 1/n.
            if (_selectedSampleIndex <= 0)
            {
                _selectedSampleIndex = 0;
                btnPrevSample.Visible = false;
            }
            lblSampleNumber.Text = string.Format("{0}/{1}", (_selectedSampleIndex + 1), _selectedHeatSheet.SlagSamples.Count);
        }
        //update the gui when the current heat change
        private void dhHeatNumber_ValueChanged(object sender, EventArgs e)
        {
            // Current-heat changes are ignored unless the control is following the current heat.
            if (IsCurrentHeatFollowing)
            {
                if (ModelManager.Instance.CurrentHeatNumber > 0)
                {
                    // Only positive heat numbers are requested. Loading the heat through the
                    // property also creates a loader if none exists.
                    this.HeatSheetsLoader.RequestHeatSheetEventsAndSamples(ModelManager.Instance.CurrentHeatNumber, DateTime.UtcNow);
                }
                // If the present time has left the timeline window, the window is reset to the day
                // ending at the frontier date and its heats are reloaded.
                if (DateTime.Now < this.TimelineFrom || DateTime.Now > this.TimelineTo)
                {
                    btnNavLeft.Enabled = false;
                    btnNavRight.Enabled = false;
                    btnDateRange.Enabled = false;
                    btnCurrentHeat.Enabled = false;
                    this.timeLine.SetRange(Util.CalculateFrontierDate(DateTime.Now).AddHours(-24), Util.CalculateFrontierDate(DateTime.Now));
                    _heatSheetLoader.RequestHeatSheets(this.TimelineFrom, this.TimelineTo);
                }
            }
        }
        //called when a timeline item should be updated, used to render the last sample recommendation (slag sampling)
        private void UpdateTimelineItem(CustomLabel lbl)
        {
            // Called through the delegate given to each TimelineItem. The label's Tag holds that
            // item, and its Model is the HeatSheet.
            TimelineItem item = (TimelineItem)lbl.Tag;
            if (((HeatSheet)item.Model).SlagSamples != null && ((HeatSheet)item.Model).SlagSamples.Count > 0)
            {
                // Heats that already carry slag samples are drawn yellow, matching the colouring
                // done when sample tables arrive.
                lbl.BackColor = Color.Yellow;
                lbl.BackColor2 = Color.YellowGreen;
            }
        }

        #endregion //HANDLERS

        #region HELPERS METHODS

        //renders the event
        private void RiseEvent(IRequest request, MessageType type, string message, object tag)
        {
            // With no subscribers the message is dropped.
            if (MessageEvent != null) { MessageEvent(this, new MessageEventArg(request, type, message, tag)); }
        }
        //on heat sec loaded, update the gui and request the loaded
        private void HeatSheetLoader_HeatSheetsLoaded(object sender, LoaderResponseEvenArg e)
        {
            // If the result is not a heat sheet collection, the timeline is left as it was, but
            // the buttons are still re-enabled below.
            ICollection<HeatSheet> heatSheets = e.Response.Result as ICollection<HeatSheet>;
            if (heatSheets != null)
            {
                // The date label shows the end of the timeline window.
                lblDate.Text = this.timeLine.ToDateTime.ToShortDateString();
                // The timeline is rebuilt from scratch and redrawn once after all items are added.
                timeLine.ClearHeats();
                foreach (HeatSheet item in heatSheets)
                {
                    timeLine.AddHeat(new TimelineItem(item.HeatSheetHeader, item, new CustomizeTimelineItemDelegate(UpdateTimelineItem)));
                }
                timeLine.UpdateView();
                // Sample tables are requested only when the range returned at least one heat.
                if (heatSheets.Count > 0)
                {
                    // Load the relative samples for these heats
                    _slagSamplesLoader.RequestSlagSamplesTable(heatSheets);
                }
            }
            // Always re-enabled, which pairs with the disabling done before every range request.
            btnNavLeft.Enabled = true;
            btnNavRight.Enabled = true;
            btnDateRange.Enabled = true;
            btnCurrentHeat.Enabled = true;
        }
        //on heat sheet loaded update the gui and raises the event 
        private void HeatSheetLoader_HeatSheetModelLoaded(object sender, LoaderResponseEvenArg e)
        {
            bool isCurrentHeat = false;
            ICollection<HeatSheet> heatSheets = e.Response.Result as ICollection<HeatSheet>;
            if (heatSheets != null && heatSheets.Count > 0)
            {
                // Only the first sheet of the result is used; the loop breaks after it.
                foreach (HeatSheet item in heatSheets)
                {
                    _selectedHeatSheet = item;
                    isCurrentHeat = ModelManager.Instance.CurrentHeatNumber == _selectedHeatSheet.HeatSheetHeader.HeatNumber;
                    // The heat id is formatted with the prefix and minimum digit count from user
                    // settings.
                    btnHeatNumber.Text = SYNOLIO.CommonUtilities.Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, (int)UserSettings.Default.HeatNumberMinDigits, _selectedHeatSheet.HeatSheetHeader.HeatNumber);
                    dplyStartTime.Value = _selectedHeatSheet.HeatSheetHeader.UtcStartTime;
                    dplyEndTime.Value = _selectedHeatSheet.HeatSheetHeader.UtcEndTime;
                    break;
                }
            }
            else
            {
                // An empty result still counts as the current heat if the request's HeatNumber
                // matches it. Only the button text is updated; the previous sheet is kept.
                if (e.Response.Request.Parameters.ContainsKey("HeatNumber"))
                {
                    long heatNumber = (long)e.Response.Request.Parameters["HeatNumber"];
                    if (heatNumber == ModelManager.Instance.CurrentHeatNumber)
                    {
                        btnHeatNumber.Text = SYNOLIO.CommonUtilities.Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, (int)UserSettings.Default.HeatNumberMinDigits, heatNumber);
                        // This is current heat and there is no slag samples
                        isCurrentHeat = true;
                    }
                }
                // An unknown past heat shows a popup and returns without raising
                // HeatSheetModelLoaded.
                if (!isCurrentHeat)
                {
                    MessagePopup.Show(Messages.HeatNotFound, MessagePopupIcon.Exclamation);
                    return;
                }
            }
            if (!isCurrentHeat)
            {
                // For a past heat, the newest sample is selected. Example: 4 samples gives index
                // 3, the label 4/4, next hidden and previous visible.
                if (_selectedHeatSheet != null && _selectedHeatSheet.SlagSamples != null && _selectedHeatSheet.SlagSamples.Count > 0)
                {
                    int count = _selectedHeatSheet.SlagSamples.Count;
                    _selectedSampleIndex = count - 1;
                    lblSampleNumber.Text = string.Format("{0}/{1}", (_selectedSampleIndex + 1), count);
                    btnNextSample.Visible = false;
                    btnPrevSample.Visible = (count > 1);
                }
                else
                {
                    // With no samples, both arrow buttons are hidden and a message is shown in
                    // place of the position.
                    lblSampleNumber.Text = Messages.NoSamplesFound;
                    btnNextSample.Visible = false;
                    btnPrevSample.Visible = false;
                }
            }
            // The sample panel is hidden for the current heat even when sampling navigation is
            // allowed.
            this.btnCurrentHeat.VisualStyle = isCurrentHeat ? ButtonStyle.Important : ButtonStyle.Normal;
            pnlSlagSample.Visible = (!isCurrentHeat && this.AllowSamplingNavigation);
            if (HeatSheetModelLoaded != null) { HeatSheetModelLoaded(this, e); }
        }
        //forwar the loader event
        private void Loader_MessageEvent(object sender, MessageEventArg e)
        {
            // The original request is not passed on; only type, message and tag are forwarded.
            RiseEvent(null, e.Type, e.Message, e.Tag);
        }
        //saves and set the last sample
        private void SlagSamplesLoader_SlagSamplesLoaded(object sender, LoaderResponseEvenArg e)
        {
            // The result is cast directly, so the slag loader's response must be this dictionary
            // type.
            Dictionary<HeatSheet, Table> tables = (Dictionary<HeatSheet, Table>)e.Response.Result;

            foreach (KeyValuePair<HeatSheet, Table> par in tables)
            {
                if (par.Value != null)
                {
                    // Each label's Tag is a TimelineItem. Labels whose heat number matches a heat
                    // with at least one sample row are coloured yellow.
                    foreach (CustomLabel lbl in this.timeLine.HeatControls)
                    {
                        TimelineItem x = (TimelineItem)lbl.Tag;
                        if (x.HeatSheetHeader.HeatNumber == par.Key.HeatSheetHeader.HeatNumber && par.Value.Count > 0)
                        {
                            lbl.BackColor = Color.Yellow;
                            lbl.BackColor2 = Color.YellowGreen;
                        }
                    }
                }
            }
            if (SlagSamplesLoaded != null) { SlagSamplesLoaded.Invoke(this, e); }
        }
        //toggle visibility of the date start / end
        private void lblHeat_Click(object sender, EventArgs e)
        {
            // Only a Shift-click toggles them. The start and end displays are flipped
            // independently.
            if (Control.ModifierKeys == Keys.Shift)
            {
                this.dplyStartTime.Visible = !this.dplyStartTime.Visible;
                this.dplyEndTime.Visible = !this.dplyEndTime.Visible;
            }
        }
        //toggle visibility of the timestamp date
        private void lblSample_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Shift)
            {
                // Shift-click toggles the sample timestamp display.
                this.dplyTimestamp.Visible = !this.dplyTimestamp.Visible;
            }
        }
        //update gui ads sampling alarm
        private void dhSampleAlarmRecom_ValueChanged(object sender, EventArgs e)
        {
            // The panel shows only when both the model flag behind the holder and the
            // RecommendSample setting are true; in every other case it is hidden.
            bool sampleAlarm = ModelManager.Instance.GetBoolValue("GeneralSettings.RecommendSample");
            if ((bool)dhSampleAlarmRecom.Value)
            {
                if (sampleAlarm)
                {
                    pnlSampleRecommended.Visible = true;
                    // Starts the colour blinking each time the recommendation is raised while the
                    // setting is on.
                    ReproduceBlink();
                    return;
                }
            }
            pnlSampleRecommended.Visible = false;
        }

        #endregion //HELPERS METHODS
        /// <summary>
        /// Each ReproduceBlink call creates a new timer, and this field refers to the most recent
        /// one.
        /// </summary>
        private System.Windows.Forms.Timer _blinkTimer;
        /// <summary>
        /// Used to measure how long the current blink has been running.
        /// </summary>
        private DateTime _startTime;

        private void ReproduceBlink()
        {
            // Waits half a second on the calling thread before blinking starts.
            System.Threading.Thread.Sleep(500);
            int durationSec = ModelManager.Instance.GetIntValue("GeneralSettings.RecommendSoundDuration");
            _startTime = DateTime.Now;
            _blinkTimer = new System.Windows.Forms.Timer();
            // Ticks every 400 ms. Example: a duration setting of 6 seconds gives about 15 colour
            // flips.
            _blinkTimer.Interval = 400;
            _blinkTimer.Tick += (s, e) => {
                // Stops when the configured duration has passed or the main screen's
                // ReproduceSound flag is off.
                if ((DateTime.Now - _startTime).TotalSeconds >= durationSec || !ScreenManager.Instance.MainScreen.ReproduceSound)
                {
                    _blinkTimer.Stop();
                    // The final state is a white sample panel and an orange recommendation panel.
                    lblSampleNumber.BackColor = lblSample.BackColor = lblSampleNumber.BackColor2 = lblSample.BackColor2 = pnlSlagSample.BackColor = Color.White;
                    lblSampleRecommended.BackColor = lblSampleRecommended.BackColor2 = pnlSampleRecommended.BackColor = Color.Orange;
                    return;
                }
                // Swaps the sample labels, the panel and the recommendation label together between
                // orange and white.
                lblSampleNumber.BackColor = lblSample.BackColor = lblSampleNumber.BackColor2 = lblSample.BackColor2 = lblSampleRecommended.BackColor = lblSampleRecommended.BackColor2 = pnlSlagSample.BackColor = _isOrange ? Color.Orange : Color.White;
                _isOrange = !_isOrange;
            };
            _blinkTimer.Start();
        }
    }
}
