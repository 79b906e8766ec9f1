/*
 * Shows a touch-screen dialog that creates or edits one water-leak event held in a Composite: its
 * type, the heat it was seen on and, for a fix, the heat it was fixed on, plus its severity,
 * location and affected panels. A constructor seeds Model and the titles, and the Load handler
 * then formats the heat labels, reads panel ids per location from the PanelsModel tables and
 * lights the buttons that match the stored values. The single-choice groups are dictionaries from
 * key to button, matched by string. Panel buttons are generated per location and toggle on their
 * own. Changing a heat label looks up that heat's start time, and Save writes the selections into
 * a Composite from WaterLeakEventModel.Model and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Kernel.Message;
using Burners.Model;
using SYNOLIO.CommonUtilities;
using Burners.DataClient;
using Burners.Widgets;
using System.Media;

namespace Burners.UI.Dialogs.WaterLeak
{
	/// <summary>
	/// Load reads HeatNumber, FixForHeatNumber, EventType, LeakSeverity, LeakLocation, Timestamp
	/// and LeakPanel from Model, so the form has to be built through one of the constructors that
	/// assign Model.
	/// </summary>
	public class WaterLeakEventEditor : Form
    {
        /// <summary>
        /// Holds the event being edited on entry. After a successful Save it holds the Composite
        /// the dialog filled, so callers read it back once DialogResult is OK.
        /// </summary>
        public Composite Model { get; set; }
        /// <summary>
        /// Keys must equal both the Enum.GetName text and the button Tag, because selection is
        /// matched by string. "Unknown" maps to null so that name resolves without lighting any
        /// button.
        /// </summary>
        Dictionary<string, CustomButton> btnsEventType = new Dictionary<string, CustomButton>();
        /// <summary>
        /// Follows the same string-key rule as the event-type group. Keys equal the WL_Severity
        /// names and the severity buttons' Tags.
        /// </summary>
        Dictionary<string, CustomButton> btnsLeakSeverity = new Dictionary<string, CustomButton>();
        /// <summary>
        /// Besides Unknown, Other also maps to null, so neither location has a button that can be
        /// lit.
        /// </summary>
        Dictionary<string, CustomButton> btnsLeakLocation = new Dictionary<string, CustomButton>();
        /// <summary>
        /// Holds the panel buttons generated for the current location. CreatePanelButton adds to
        /// it, ClearPanels empties it, and Save reads the Tags of its active buttons as panel ids.
        /// </summary>
        List<CustomButton> _btnsLeakPanel = new List<CustomButton>();
        /// <summary>
        /// MinValue means the event has no timestamp yet; it is read from the model in
        /// WaterLeakEventEditor_Load.
        /// </summary>
        DateTime _timestamp = DateTime.MinValue;

        /// <summary>
        /// Keys are matched against location button Tags and WL_Location names. The lists are
        /// filled from the PanelsModel tables in WaterLeakEventEditor_Load.
        /// </summary>
        Dictionary<string, List<string>> _mapPanels = new Dictionary<string, List<string>>()
        {
            {"Shell",new List<string>()},
            {"Roof",new List<string>()},
            {"Shaft",new List<string>()}
        };

        #region Constructors

        /// <summary>
        /// Create a WaterLeakEventEditor instance.
        /// </summary>
        public WaterLeakEventEditor()
        {
            // This must run first, because the dictionaries below store the designer-created
            // buttons, and those fields are null until InitializeComponent creates them.
            InitializeComponent();

            //EventType
            btnsEventType.Add("Unknown", null);
            btnsEventType.Add("FirstSight", btnFirstSight);
            btnsEventType.Add("Fix", btnFix);
            btnsEventType.Add("SeenAndFixed", btnSeenAndFixed);

            //Leak Severity
            btnsLeakSeverity.Add("Unknown", null);
            btnsLeakSeverity.Add("Small", btnSmall);
            btnsLeakSeverity.Add("Medium", btnMedium);
            btnsLeakSeverity.Add("Large", btnLarge);

            //Leak Location
            btnsLeakLocation.Add("Unknown", null);
            btnsLeakLocation.Add("Shell", btnShell);
            btnsLeakLocation.Add("Roof", btnRoof);
            btnsLeakLocation.Add("Shaft", btnShaft);
            btnsLeakLocation.Add("Other", null);
         
            // Row 2 of the table holds pnlType, so a zero height hides the event-type buttons. The
            // event type is fixed by whichever constructor is used.
            tableLayoutPanel1.RowStyles[2].Height = 0;
        }

        /// <summary>
        /// Create a WaterLeakEventEditor instance with the specified eventType.
        /// </summary>
        public WaterLeakEventEditor(WL_EventType eventType, long heatNumber)
            : this()
        {
            //Set the default values
            this.Model = WaterLeakEventModel.Model;
            // Enums are stored as boxed int. The enum unboxing casts in Load and in the editing
            // constructor accept a boxed int.
            this.Model.Properties["EventType"] = (int)eventType;
            // The long parameter makes HeatNumber a boxed long, which is what the long casts in
            // Load expect.
            this.Model.Properties["HeatNumber"] = heatNumber;
            // Medium severity and Shell location are the preselected defaults, and the operator
            // can change them before saving.
            this.Model.Properties["LeakSeverity"] = (int)WL_Severity.Medium;
            // FixForHeatNumber is not set here, yet Load still casts it to long, so it relies on
            // the value already held by the template model.
            this.Model.Properties["LeakLocation"] = (int)WL_Location.Shell;

            // Fix events are rejected here; they are opened through the overload that takes the
            // sighting's model.
            switch (eventType)
            {
                case WL_EventType.FirstSight:
                case WL_EventType.SeenAndFixed:

                    // Builds the title from the localised event name followed by the existing
                    // title text. The panel title gets the same prefix on the next line.
                    this.Text = (eventType == WL_EventType.FirstSight ? Properties.Resources.FirstSight : Properties.Resources.SeenAndFixed) + " " + this.Text;
                    this.pnlMain.Title = (eventType == WL_EventType.FirstSight ? Properties.Resources.FirstSight : Properties.Resources.SeenAndFixed) + " " + this.pnlMain.Title;
                    // Only a fix has a second heat, so the fixed-on row is hidden for sightings.
                    pnlFixedOn.Visible = false;
                    break;

                default:
                    // The exception leaves the constructor, so the caller gets no form for any
                    // type other than FirstSight or SeenAndFixed.
                    throw new ApplicationException(Properties.Messages.AbnormalVapor_NotValidEventType);
            }
        }

        /// <summary>
        /// Create a WaterLeakEventEditor instance with the specified eventType.
        /// </summary>
        public WaterLeakEventEditor(Composite model, WL_EventType eventType, long fixedOn)
            : this()
        {
            // The model is the sighting's own Composite and is changed in place. The caller's
            // object therefore carries the fix values from construction on, whatever the dialog
            // result.
            this.Model = model;
            // The sighted heat is read before HeatNumber is overwritten, and it must be a boxed
            // long. For example, a sighting on 1200 fixed on 1250 ends with FixForHeatNumber 1200
            // and HeatNumber 1250.
            long heatNumber = (long)this.Model.Properties["HeatNumber"];

            this.Model.Properties["FixForHeatNumber"] = heatNumber;
            // MinValue marks the fix as a new event, so Save stamps it with the current UTC time
            // instead of keeping the sighting's timestamp.
            this.Model.Properties["Timestamp"] = DateTime.MinValue;
            // eventType is stored as passed. Unlike the other constructors, there is no switch
            // here to reject values.
            this.Model.Properties["EventType"] = (int)eventType;
            this.Model.Properties["HeatNumber"] = fixedOn;
            // The title gets the localised fix text. The editing constructor uses a literal for
            // the same purpose.
            this.Text += " " + Properties.Resources.Fix;
            this.pnlMain.Title += " " + Properties.Resources.Fix;
       
            // The sighted heat is fixed for a Fix; only the fix heat may be changed.
            btnHeatNumberDown.Visible = btnHeatNumberUp.Visible = false;
            btnHeatNumber.Enabled = false;
        }

        /// <summary>
        /// Create a WaterLeakEventEditor instance with the specified event.
        /// </summary>
        public WaterLeakEventEditor(Composite model)
            : this()
        {
            // Only display and validation read this object. Save writes into the Composite from
            // WaterLeakEventModel.Model instead.
            this.Model = model;

            // The unboxing cast needs EventType boxed as int or WL_EventType. Any other boxed type
            // throws.
            WL_EventType waterLeakEventType = (WL_EventType)this.Model.Properties["EventType"];

            // There is no default branch, so an EventType outside the three cases opens with the
            // designer's titles and row visibility unchanged.
            switch (waterLeakEventType)
            {
                case WL_EventType.FirstSight:
                case WL_EventType.SeenAndFixed:

                    // This prefix is a literal, unlike the resource text used by the creating
                    // constructors.
                    this.Text = "EDIT " + this.Text;
                    this.pnlMain.Title = "EDIT " + this.pnlMain.Title;
                    pnlFixedOn.Visible = false;
                    break;

                case WL_EventType.Fix:

                    // A stored fix shows both heats and, as in the fix constructor, locks the
                    // sighted heat by hiding its arrows and disabling its keypad.
                    pnlFixedOn.Visible = true;
                    this.Text += " FIX"; 
                    this.pnlMain.Title += " FIX";                 
                    btnHeatNumberDown.Visible = btnHeatNumberUp.Visible = false;
                    btnHeatNumber.Enabled = false;

                    break;
            }
        }

        #endregion Constructors

        #region Private Methods
        /// <summary>
        /// Dims every generated panel button but keeps them in the panel and in _btnsLeakPanel.
        /// </summary>
        private void ClearSelectedPanels()
        {
            foreach (CustomButton btn in _btnsLeakPanel)
            {
                btn.VisualStyle = ButtonStyle.Normal;
            }
        }

        /// <summary>
        /// Lights every panel button whose Tag text equals id. It never dims the others, so it adds
        /// to the current selection rather than replacing it.
        /// </summary>
        private void SelectPanelButton(string id)
        {
            foreach (CustomButton btn in _btnsLeakPanel)
            {
                if (btn.Tag.ToString() == id)
                {
                    btn.VisualStyle = ButtonStyle.Normal_Active;
                }
            }
        }

        /// <summary>
        /// Lights only the button whose key equals value and dims the rest. A key with a null
        /// button, or a null value as Enum.GetName returns for an undefined enum, leaves the group
        /// with nothing lit.
        /// </summary>
        private void SelectButton(Dictionary<string, CustomButton> btns, string value)
        {
            // Keys are compared by ordinal string equality. A null value equals no key, so every
            // non-null button in the group is dimmed.
            foreach (var item in btns)
            {
                if (value == item.Key)
                {
                    if (item.Value != null)
                    {
                        item.Value.VisualStyle = ButtonStyle.Normal_Active;                       
                    }
                }
                else 
                {
                    if (item.Value != null)
                    {
                        item.Value.VisualStyle = ButtonStyle.Normal;
                    }                 
                }
            }
        }

        /// <summary>
        /// Returns the first lit key in insertion order, or an empty string when none is lit. Null
        /// entries are skipped, so "Unknown" and "Other" are never returned and Save then asks for
        /// all fields.
        /// </summary>
        private string GetSelectedButton(Dictionary<string, CustomButton> btns)
        {
            // Keys are returned exactly as stored, so Save can hand them straight to Enum.Parse.
            foreach (var item in btns)
            {
                if (item.Value != null && item.Value.VisualStyle == ButtonStyle.Normal_Active)
                {
                    return item.Key;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Controls.Clear only removes controls and does not dispose them, so each generated button
        /// is detached and disposed first.
        /// </summary>
        private void ClearPanels()
        {
            // Layout is suspended so removing many buttons triggers one layout pass at the end.
            pnlLeakPanels.SuspendLayout();

            foreach (CustomButton btn in _btnsLeakPanel)
            {
                // Each handler is detached before disposal, so a disposed button keeps no
                // reference back to this form.
                btn.Click -= new EventHandler(btnPanel_Click);
                btn.Dispose();
            }

            // The list is emptied so that Save and later rebuilds never see the disposed buttons.
            _btnsLeakPanel.Clear();
            pnlLeakPanels.Controls.Clear();

            pnlLeakPanels.ResumeLayout();
        }

        /// <summary>
        /// Creates a button, records it in _btnsLeakPanel and hooks btnPanel_Click, but does not
        /// add it to pnlLeakPanels; both callers do that themselves.
        /// </summary>
        private CustomButton CreatePanelButton(string id, string label)
        {
            CustomButton btn = new CustomButton();
            btn.Text = label;
            // The Tag carries the panel id that Save writes out and that Load compares with the
            // stored list.
            btn.Tag = id;
            btn.Click += new EventHandler(btnPanel_Click);
            // Generated panel buttons use a fixed size and font so they wrap evenly in the flow
            // panel.
            btn.Size = new System.Drawing.Size(100, 42);
            btn.VisualStyle = ButtonStyle.Normal;
            btn.Font = new System.Drawing.Font("Tahoma", 12.0F, System.Drawing.FontStyle.Bold);

            _btnsLeakPanel.Add(btn);

            return btn;
        }

        /// <summary>
        /// Runs once when the form loads, after the constructor has set Model, and turns the
        /// model's values into label text and lit buttons.
        /// </summary>
        private void WaterLeakEventEditor_Load(object sender, EventArgs e)
        {
            // In the designer the model lookups are skipped, but the selection code after this
            // block still runs.
            if (!this.DesignMode)
            {
                // These are unboxing casts, so both properties must be stored as boxed long. A
                // boxed int here throws InvalidCastException.
                long currentHeatNumber = (long)this.Model.Properties["HeatNumber"];
                long fixForHeatNumber = (long)this.Model.Properties["FixForHeatNumber"];

                // For a Fix, HeatNumber holds the fix heat and FixForHeatNumber the sighted heat.
                // The display swaps them so btnHeatNumber always shows the sighted heat and
                // btnFixedOn the fix heat. Save swaps them back.
                if ((int)WL_EventType.Fix == (int)this.Model.Properties["EventType"])
                {
                    // GetFormatedHeatId pads the number to at least HeatNumberMinDigits digits and
                    // adds the configured prefix. The arrow and TextChanged handlers parse this
                    // same format back.
                    btnHeatNumber.Text = Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, (int)UserSettings.Default.HeatNumberMinDigits, fixForHeatNumber);
                    btnFixedOn.Text = Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, (int)UserSettings.Default.HeatNumberMinDigits, currentHeatNumber);
                }
                else
                {
                    // Outside a fix, btnFixedOn keeps its designer text and its row is hidden by
                    // the constructor.
                    btnHeatNumber.Text = Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, (int)UserSettings.Default.HeatNumberMinDigits, currentHeatNumber);
                }

                // Each table is fetched from ModelManager by path, and the cast throws if the path
                // holds anything other than a Table.
                var shellModel = (Table)ModelManager.Instance.GetValue("PanelsModel.Shell");
                var shaftModel = (Table)ModelManager.Instance.GetValue("PanelsModel.Shaft");
                var roofModel = (Table)ModelManager.Instance.GetValue("PanelsModel.Roof");

                // A location whose table has Enabled false loses its button, but its panel ids are
                // still loaded, so a stored event can still show them.
                btnShell.Visible = (bool)shellModel.Properties["Enabled"];
                btnShaft.Visible = (bool)shaftModel.Properties["Enabled"];
                btnRoof.Visible = (bool)roofModel.Properties["Enabled"];

                foreach (DataLine line in shaftModel)
                {
                    // Each row's Id is turned into a string, the same form used in the label path
                    // and in the stored LeakPanel list.
                    _mapPanels["Shaft"].Add(line["Id"].ToString());
                }

                foreach (DataLine line in shellModel)
                {
                    _mapPanels["Shell"].Add(line["Id"].ToString());
                }

                foreach (DataLine line in roofModel)
                {
                    _mapPanels["Roof"].Add(line["Id"].ToString());
                }
            }

            // Timestamp must be a boxed DateTime. The fix constructor sets it to MinValue, which
            // Save treats as a new event.
            _timestamp = (DateTime)this.Model.Properties["Timestamp"];

            // A stored value outside the enum gives a null name, which leaves that group
            // unselected.
            SelectButton(btnsEventType, Enum.GetName(typeof(WL_EventType), (WL_EventType)this.Model.Properties["EventType"]));
            SelectButton(btnsLeakSeverity, Enum.GetName(typeof(WL_Severity), (WL_Severity)this.Model.Properties["LeakSeverity"]));
            SelectButton(btnsLeakLocation, Enum.GetName(typeof(WL_Location), (WL_Location)this.Model.Properties["LeakLocation"]));

            List<string> leakPanels = new List<string>();

            // LeakPanel is a comma-separated id list in the form Save writes. For example "3, 7, "
            // splits into "3", " 7" and " ". RemoveEmptyEntries drops nothing here because the
            // last piece is a space, so the trim check below is what reduces the list to ["3",
            // "7"].
            string[] values = this.Model.Properties["LeakPanel"].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string value in values)
            {
                if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(value.Trim()))
                {
                    leakPanels.Add(value.Trim());
                }
            }

            // The lookup below finds only Shell, Roof and Shaft, since no other names are keys of
            // _mapPanels.
            string location = Enum.GetName(typeof(WL_Location), (WL_Location)this.Model.Properties["LeakLocation"]);
            string label = string.Empty;

            foreach (string value in _mapPanels[location])
            {
                if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(value.Trim()))
                {
                    // Builds a path such as "PanelsModel.Shell.[Id=3].Label".
                    label = ModelManager.Instance.GetStringValue("PanelsModel." + location + ".[Id=" + value.Trim() + "].Label");
                    // The Tag here is the id as read from the table. The location click handler
                    // passes the trimmed id instead.
                    CustomButton btn = CreatePanelButton(value, label);

                    // Buttons start active when their id was in the stored list, which restores
                    // the saved selection.
                    if (leakPanels.Contains(value.Trim()))
                    {
                        btn.VisualStyle = ButtonStyle.Normal_Active;
                    }

                    // Each button is added in table order, so the flow panel shows panels in the
                    // order of the PanelsModel rows.
                    pnlLeakPanels.Controls.Add(btn);
                }
            }
        }

        private void btnPanel_Click(object sender, EventArgs e)
        {
            // This handler is attached only to generated panel buttons, so sender is always a
            // CustomButton.
            CustomButton btn = sender as CustomButton;

            // Panel buttons toggle independently, so several panels can be chosen, unlike the
            // single-choice groups.
            btn.VisualStyle = btn.VisualStyle == ButtonStyle.Normal ? ButtonStyle.Normal_Active : ButtonStyle.Normal;
        }

        /// <summary>
        /// Save validates the selections, then fills the model from WaterLeakEventModel.Model and
        /// returns it through Model with DialogResult.OK. The early returns leave Model and
        /// DialogResult as they were.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty result from any of the three groups means nothing is lit there.
            string eventType = GetSelectedButton(btnsEventType);
            string leakSeverity = GetSelectedButton(btnsLeakSeverity);
            string leakLocation = GetSelectedButton(btnsLeakLocation);
            // GetHeatId yields null when the text is not a heat id in the configured prefix
            // format.
            object heatNumber = Misc.GetHeatId(UserSettings.Default.HeatNumberPrefix, btnHeatNumber.Text);
            // This stays 0 for every event type except Fix.
            long fixedFor = 0;

            // The checks run in order: all three groups first, then the heat, then the panels
            // after the model is filled.
            if (string.IsNullOrEmpty(eventType) || string.IsNullOrEmpty(leakSeverity) || string.IsNullOrEmpty(leakLocation))
            {
                MessagePopup.Show(Properties.Messages.CompleteAllFields);
                return;
            }

            if (heatNumber == null)
            {
                MessagePopup.Show(Properties.Messages.AbnormalVapor_CompleteFixedIn);
                return;
            }

            // The key comes from the dictionary, whose keys match the enum names, so Enum.Parse
            // accepts it.
            WL_EventType evetype = (WL_EventType)Enum.Parse(typeof(WL_EventType), eventType);

            // Undo the display swap: the heat in btnHeatNumber becomes FixForHeatNumber and
            // btnFixedOn becomes HeatNumber. Other event types keep FixForHeatNumber at 0.
            if (evetype == WL_EventType.Fix)
            {
                // The unboxing cast assumes GetHeatId returns a boxed long, as the arrow and
                // TextChanged handlers also assume.
                fixedFor = (long)heatNumber;
                // If btnFixedOn's text is not a heat id this gives null, and Convert.ToInt64 below
                // turns null into 0.
                heatNumber = Misc.GetHeatId(UserSettings.Default.HeatNumberPrefix, btnFixedOn.Text);
            }

            // Values go into the Composite returned by WaterLeakEventModel.Model; this.Model is
            // only replaced once every check has passed.
            Composite model = WaterLeakEventModel.Model;

            // A loaded timestamp is kept so that editing an event does not move it in time. Only
            // MinValue, meaning a new event, gets DateTime.UtcNow.
            model.Properties["Timestamp"] = _timestamp == DateTime.MinValue ? DateTime.UtcNow : _timestamp;
            // Convert.ToInt64 accepts the boxed long from GetHeatId as well as null.
            model.Properties["HeatNumber"] = Convert.ToInt64(heatNumber);
            model.Properties["FixForHeatNumber"] = fixedFor;
            model.Properties["EventType"] = (int)evetype;
            // The severity and location are stored as int, the same form the creating constructor
            // writes and Load unboxes.
            model.Properties["LeakSeverity"] = (int)Enum.Parse(typeof(WL_Severity), leakSeverity);
            model.Properties["LeakLocation"] = (int)Enum.Parse(typeof(WL_Location), leakLocation);
       
            //Prepare the value
            System.Text.StringBuilder sbLeakPanel = new System.Text.StringBuilder();

            // Buttons are visited in creation order, so ids are written in table order rather than
            // click order.
            foreach (CustomButton btn in _btnsLeakPanel)
            {
                if (btn.VisualStyle == ButtonStyle.Normal_Active)
                {
                    // Every id gets a trailing ", ", so ids 3 and 7 give "3, 7, ". The load parser
                    // in WaterLeakEventEditor_Load relies on trimming and skipping blanks to read
                    // this back.
                    sbLeakPanel.AppendFormat("{0}, ", btn.Tag.ToString());
                }
            }

            //NOT PANELS SELECTED
            if (string.IsNullOrEmpty(sbLeakPanel.ToString()))
            {
                MessagePopup.Show(Properties.Messages.SelectOnePanel);
                return;
            }

            // The stored list keeps its trailing separator, which the parser in Load skips.
            model.Properties["LeakPanel"] = sbLeakPanel.ToString();

            this.Model = model;

            // Setting DialogResult on a modal form closes it, and the caller then reads Model.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel leaves Model as the constructor set it, including any in-place changes made by
        /// the fix constructor.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;            
        }

        /// <summary>
        /// Lets the operator type the sighted heat on the keypad. Setting the label fires
        /// btnHeatNumber_TextChanged, which refreshes the start time.
        /// </summary>
        private void btnHeatNumber_Click(object sender, EventArgs e)
        {
            // The keypad only opens while the web client reports a connection, because the
            // start-time lookup that follows needs the service.
            if (WebClient.Instance.Connected)
            {
                // Accepts 0 to 1,000,000,000 and defaults to the current heat. The label is
                // updated only on OK.
                KeypadResult result = Keypad.CaptureLong(0, 1000000000, ModelManager.Instance.CurrentHeatNumber, Properties.Resources.HeatNumber);

                if (result.DialogResult == DialogResult.OK)
                {
                    long heatNumber = result.LongValue;
                    btnHeatNumber.Text = Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, (int)UserSettings.Default.HeatNumberMinDigits, heatNumber);
                }
            }
            else
            {
                MessagePopup.Show(this.Text, Properties.Messages.WebServerNotAvailable);
            }
        }

        /// <summary>
        /// The event-type row has zero height, so these buttons only respond if that row is made
        /// visible again.
        /// </summary>
        private void btnEventType_Click(object sender, EventArgs e)
        {
            CustomButton btn = sender as CustomButton;

            SelectButton(btnsEventType, btn.Tag.ToString());
        }

        /// <summary>
        /// Severity is a single choice: the clicked Tag lights its button and dims the other two.
        /// </summary>
        private void btnLeakSeverity_Click(object sender, EventArgs e)
        {
            CustomButton btn = sender as CustomButton;

            SelectButton(btnsLeakSeverity, btn.Tag.ToString());
        }

        /// <summary>
        /// Changing location rebuilds the panel buttons with none active, so any earlier panel
        /// selection is discarded.
        /// </summary>
        private void btnLeakLocation_Click(object sender, EventArgs e)
        {
            // The Tag is Shell, Roof or Shaft, which are exactly the keys of _mapPanels.
            CustomButton btn = sender as CustomButton;
            string value = btn.Tag.ToString();

            SelectButton(btnsLeakLocation, value);

            // The old buttons are disposed before new ones are made, so the list holds only the
            // new location's panels.
            ClearPanels();

            string label = string.Empty;

            // Layout is suspended so the flow panel lays out once rather than once per added
            // button.
            pnlLeakPanels.SuspendLayout();

            foreach (string val in _mapPanels[value])
            {
                if (!string.IsNullOrEmpty(val) && !string.IsNullOrEmpty(val.Trim()))
                {
                    // The label is read by path, for example PanelsModel.Roof.[Id=4].Label for
                    // panel 4 on the roof.
                    label = ModelManager.Instance.GetStringValue("PanelsModel." + value + ".[Id=" + val.Trim() + "].Label");
                    
                    CustomButton btnPanel = CreatePanelButton(val.Trim(), label);
                
                    pnlLeakPanels.Controls.Add(btnPanel);
                }
            }           

            pnlLeakPanels.ResumeLayout();
        }

        /// <summary>
        /// Steps the sighted heat forward through the web service. It does nothing when the label
        /// is not a heat id.
        /// </summary>
        private void btnHeatNumberUp_Click(object sender, EventArgs e)
        {
            long heatNumber = 0;
            object heatNumberObj = Misc.GetHeatId(UserSettings.Default.HeatNumberPrefix, btnHeatNumber.Text);

            if (heatNumberObj != null)
            {
                // The next heat is found by the displayed start time in UTC, not by adding 1 to
                // the number. That time is kept current by btnHeatNumber_TextChanged. The parsed
                // number only guards that the label holds a valid heat id.
                Composite heatSheet = WebClient.Instance.GetNextHeat(dplyStartTime.Value.ToUniversalTime());

                if (heatSheet == null)
                {
                    // When there is no neighbouring heat, the operator hears a beep and the label
                    // is left unchanged.
                    SystemSounds.Asterisk.Play();
                    return;
                }

                // HeatNumber is converted rather than unboxed, so the service may return any
                // numeric type there. The new label fires TextChanged, which updates dplyStartTime
                // for the next step.
                heatNumber = Convert.ToInt64(heatSheet.Properties["HeatNumber"]);

                btnHeatNumber.Text = Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, (int)UserSettings.Default.HeatNumberMinDigits, heatNumber);
            }
        }

        /// <summary>
        /// Mirrors the up arrow but asks for the heat before the displayed start time.
        /// </summary>
        private void btnHeatNumberDown_Click(object sender, EventArgs e)
        {
            long heatNumber = 0;
            object heatNumberObj = Misc.GetHeatId(UserSettings.Default.HeatNumberPrefix, btnHeatNumber.Text);

            if (heatNumberObj != null)
            {
                Composite heatSheet = WebClient.Instance.GetPreviousHeat(dplyStartTime.Value.ToUniversalTime());

                if (heatSheet == null)
                {
                    SystemSounds.Asterisk.Play();
                    return;
                }

                heatNumber = Convert.ToInt64(heatSheet.Properties["HeatNumber"]);

                btnHeatNumber.Text = Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, (int)UserSettings.Default.HeatNumberMinDigits, heatNumber);
            }
        }

        /// <summary>
        /// Keeps the start-time display in step with the heat label. The current heat's time comes
        /// from the local model. Other heats are looked up on a thread-pool thread, with the heat
        /// number passed as state, so the service call does not block the touch screen.
        /// </summary>
        private void btnHeatNumber_TextChanged(object sender, EventArgs e)
        {
            // Only a label that parses as a heat id starts a lookup; any other text leaves the
            // display unchanged.
            long heatNumber = 0;
            object heatNumberObj = Misc.GetHeatId(UserSettings.Default.HeatNumberPrefix, btnHeatNumber.Text);

            if (heatNumberObj != null)
            {
                heatNumber = (long)heatNumberObj;

                // The current heat's start time comes from the local model and needs no service
                // call.
                if (heatNumber == ModelManager.Instance.CurrentHeatNumber)
                {
                    object obj = ModelManager.Instance.GetValue("CurrentHeat.StartTime");
                    if (obj != null)
                    {
                        // ToLocalTime treats a DateTime of Unspecified kind as UTC, so a stored
                        // UTC time shows in local time either way.
                        dplyStartTime.Value = ((DateTime)obj).ToLocalTime();
                    }
                }
                else
                {
                    // The heat number goes in as state, so the worker looks up the heat shown when
                    // the text changed, not whatever the label shows later.
                    System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(state_heatNumber =>
                    {
                        // Connected is checked on the worker. When it is false, no result is
                        // posted and the display keeps its earlier value.
                        if (WebClient.Instance.Connected)
                        {
                            Composite heatData = WebClient.Instance.GetHeatSheet((long)state_heatNumber);
                            if (heatData != null)
                            {
                                // The service's StartTime is parsed with the invariant culture and
                                // treated as UTC before being shown in local time.
                                DateTime dtStartDate = DateTime.SpecifyKind(Convert.ToDateTime(heatData.Properties["StartTime"], System.Globalization.CultureInfo.InvariantCulture), DateTimeKind.Utc);
                                // Two quick arrow presses can queue two lookups. Only the one
                                // matching the final label reaches the display.
                                SetStartTimeIfCurrent(btnHeatNumber, dplyStartTime, (long)state_heatNumber, dtStartDate.ToLocalTime());
                            }
                            else
                            {
                                // An unknown heat shows the default DateTime, year 1, rather than
                                // keeping the previous heat's time.
                                SetStartTimeIfCurrent(btnHeatNumber, dplyStartTime, (long)state_heatNumber, new DateTime());
                            }
                        }
                    }), heatNumber);
                }
            }
        }

        /// <summary>
        /// Steps the fix heat back from dplyFixedOnStartTime, which btnFixedOn_TextChanged keeps in
        /// step with the label.
        /// </summary>
        private void btnFixedOnDown_Click(object sender, EventArgs e)
        {
            long heatNumber = 0;
            object heatNumberObj = Misc.GetHeatId(UserSettings.Default.HeatNumberPrefix, btnFixedOn.Text);

            if (heatNumberObj != null)
            {
                // This is the same lookup as the sighted-heat arrows, but it steps from the fix
                // heat's start time.
                Composite heatSheet = WebClient.Instance.GetPreviousHeat(dplyFixedOnStartTime.Value.ToUniversalTime());

                if (heatSheet == null)
                {
                    SystemSounds.Asterisk.Play();
                    return;
                }

                heatNumber = Convert.ToInt64(heatSheet.Properties["HeatNumber"]);

                // As with the keypad, the fix heat must not be earlier than the sighted heat.
                object heatNumberFixedIn = Misc.GetHeatId(UserSettings.Default.HeatNumberPrefix, btnHeatNumber.Text);
                if (heatNumberFixedIn == null || heatNumber < (long)heatNumberFixedIn)
                {
                    SystemSounds.Asterisk.Play();
                    return;
                }

                btnFixedOn.Text = Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, (int)UserSettings.Default.HeatNumberMinDigits, heatNumber);
            }
        }

        /// <summary>
        /// Only the down arrow compares against the sighted heat. This one accepts whatever next
        /// heat the service returns.
        /// </summary>
        private void btnFixedOnUp_Click(object sender, EventArgs e)
        {
            long heatNumber = 0;
            object heatNumberObj = Misc.GetHeatId(UserSettings.Default.HeatNumberPrefix, btnFixedOn.Text);

            if (heatNumberObj != null)
            {
                Composite heatSheet = WebClient.Instance.GetNextHeat(dplyFixedOnStartTime.Value.ToUniversalTime());

                if (heatSheet == null)
                {
                    SystemSounds.Asterisk.Play();
                    return;
                }

                heatNumber = Convert.ToInt64(heatSheet.Properties["HeatNumber"]);

                btnFixedOn.Text = Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, (int)UserSettings.Default.HeatNumberMinDigits, heatNumber);
            }

        }

        /// <summary>
        /// Keypad entry for the fix heat. It defaults to the current heat and is checked against
        /// the sighted heat before the label changes.
        /// </summary>
        private void btnFixedOn_Click(object sender, EventArgs e)
        {
            if (WebClient.Instance.Connected)
            {
                KeypadResult result = Keypad.CaptureLong(0, 1000000000, ModelManager.Instance.CurrentHeatNumber, Properties.Resources.HeatNumber);

                if (result.DialogResult == DialogResult.OK)
                {
                    object heatNumberFixedIn = Misc.GetHeatId(UserSettings.Default.HeatNumberPrefix, btnHeatNumber.Text);
                    long heatNumber = result.LongValue;

                    // The fix heat must not be earlier than the sighted heat. With a sighting on
                    // heat 1200, entering 1199 beeps and leaves the label as it was. An unparsable
                    // sighting heat or a negative entry is rejected the same way.
                    if (heatNumber < 0 || heatNumberFixedIn == null || heatNumber < (long)heatNumberFixedIn)
                    {
                        SystemSounds.Asterisk.Play();
                        return;
                    }

                    btnFixedOn.Text = Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, (int)UserSettings.Default.HeatNumberMinDigits, heatNumber);
                }
            }
            else
            {
                MessagePopup.Show(this.Text, Properties.Messages.WebServerNotAvailable);
            }
        }

        /// <summary>
        /// This mirrors btnHeatNumber_TextChanged for the fix heat and its start-time display.
        /// </summary>
        private void btnFixedOn_TextChanged(object sender, EventArgs e)
        {
            // Setting btnFixedOn.Text, from Load, the keypad or the arrows, fires this handler and
            // refreshes dplyFixedOnStartTime.
            long heatNumber = 0;
            object heatNumberObj = Misc.GetHeatId(UserSettings.Default.HeatNumberPrefix, btnFixedOn.Text);

            if (heatNumberObj != null)
            {
                heatNumber = (long)heatNumberObj;

                if (heatNumber == ModelManager.Instance.CurrentHeatNumber)
                {
                    object obj = ModelManager.Instance.GetValue("CurrentHeat.StartTime");
                    if (obj != null)
                    {
                        dplyFixedOnStartTime.Value = ((DateTime)obj).ToLocalTime();
                    }
                }
                else
                {
                    // As with the sighted heat, the lookup runs off the UI thread, and the result
                    // is posted back only if the label still matches.
                    System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(state_heatNumber =>
                    {
                        if (WebClient.Instance.Connected)
                        {
                            Composite heatData = WebClient.Instance.GetHeatSheet((long)state_heatNumber);
                            if (heatData != null)
                            {
                                DateTime dtStartDate = DateTime.SpecifyKind(Convert.ToDateTime(heatData.Properties["StartTime"], System.Globalization.CultureInfo.InvariantCulture), DateTimeKind.Utc);
                                SetStartTimeIfCurrent(btnFixedOn, dplyFixedOnStartTime, (long)state_heatNumber, dtStartDate.ToLocalTime());
                            }
                            else
                            {
                                SetStartTimeIfCurrent(btnFixedOn, dplyFixedOnStartTime, (long)state_heatNumber, new DateTime());
                            }
                        }
                    }), heatNumber);
                }
            }
        }

        /// <summary>
        /// Sets the display on the UI thread, only if the label still shows the looked-up heat.
        /// </summary>
        private void SetStartTimeIfCurrent(CustomButton heatButton, Burners.Widgets.Data.DateTimeDisplay display, long heatNumber, DateTime value)
        {
            // A closed form or one without a window handle cannot take BeginInvoke, so the result
            // is dropped.
            if (this.IsDisposed || !this.IsHandleCreated)
            {
                return;
            }

            try
            {
                // BeginInvoke queues the update on the UI thread without blocking the worker that
                // called it.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // The label is checked again on the UI thread, because it may have changed
                    // while the service call ran.
                    object shown = Misc.GetHeatId(UserSettings.Default.HeatNumberPrefix, heatButton.Text);
                    if (shown != null && (long)shown == heatNumber)
                    {
                        display.Value = value;
                    }
                }));
            }
            catch (InvalidOperationException)
            {
                // The form was closed while the lookup ran.
            }
        }

        #endregion Private Methods

        /// <summary>
        /// Disposal also clears the editor's view-model path, so the next editor starts from a
        /// model without it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. Generated panel buttons are disposed
            // through ClearPanels or as child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The editor's view-model path is removed from the HMI model when the form is
            // disposed, if it is still loaded.
            if (ModelManager.Instance.PathExistInHMIModel("ViewModels.WaterLeak.WaterLeakEventEditor"))
            {
                ModelManager.Instance.UnloadPathInHMIModel("ViewModels.WaterLeak.WaterLeakEventEditor");
            }

            // The base call disposes the form's child controls, including any panel buttons still
            // in pnlLeakPanels.
            base.Dispose(disposing);
        }       

        #region Windows Form Designer generated code

        /// <summary>
        /// Owns the tooltip component and is disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlBottom;
        private CustomButton btnSave;
        private CustomButton btnCancel;
        private CustomGroupBox pnlMain;
        private CustomLabel lblHeat;
        private CustomButton btnSeenAndFixed;
        private CustomButton btnFix;
        private CustomLabel lblEvenType;
        private CustomButton btnFirstSight;
        private ArrowButton btnHeatNumberDown;
        private ArrowButton btnHeatNumberUp;
        private CustomButton btnHeatNumber;
        private System.Windows.Forms.FlowLayoutPanel pnlLeakPanels;
        private CustomLabel lblAwvPanel;
        private CustomButton btnShaft;
        private CustomButton btnRoof;
        private CustomButton btnShell;
        private CustomLabel lblAwvLocation;
        private CustomButton btnLarge;
        private CustomButton btnMedium;
        private CustomLabel lblAwvSeverity;
        private CustomButton btnSmall;
        /// <summary>
        /// Shows the sighted heat's start time. The arrows step from its value, so it has to be
        /// current before they are used.
        /// </summary>
        private Burners.Widgets.Data.DateTimeDisplay dplyStartTime;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlPanels;
        private System.Windows.Forms.Panel pnlLocation;
        private System.Windows.Forms.Panel pnlSeverity;
        /// <summary>
        /// Sits in table row 2, which the parameterless constructor collapses to zero height.
        /// </summary>
        private System.Windows.Forms.Panel pnlType;
        private System.Windows.Forms.Panel pnlFixedOn;
        private CustomLabel lblFixedOn;
        private CustomButton btnFixedOn;
        private ArrowButton btnFixedOnUp;
        /// <summary>
        /// Shows the fix heat's start time and is the base for the fix-heat arrows.
        /// </summary>
        private Burners.Widgets.Data.DateTimeDisplay dplyFixedOnStartTime;
        private ArrowButton btnFixedOnDown;
        private System.Windows.Forms.Panel pnlHeat;

        /// <summary>
        /// Builds the controls, lays out the six table rows and wires the handlers, including Load
        /// and both heat labels' TextChanged events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaterLeakEventEditor));
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnSave = new CustomButton();
            this.btnCancel = new CustomButton();
            this.pnlMain = new CustomGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlPanels = new System.Windows.Forms.Panel();
            this.lblAwvPanel = new CustomLabel();
            this.pnlLeakPanels = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLocation = new System.Windows.Forms.Panel();
            this.lblAwvLocation = new CustomLabel();
            this.btnShell = new CustomButton();
            this.btnRoof = new CustomButton();
            this.btnShaft = new CustomButton();
            this.pnlSeverity = new System.Windows.Forms.Panel();
            this.lblAwvSeverity = new CustomLabel();
            this.btnSmall = new CustomButton();
            this.btnMedium = new CustomButton();
            this.btnLarge = new CustomButton();
            this.pnlType = new System.Windows.Forms.Panel();
            this.lblEvenType = new CustomLabel();
            this.btnFirstSight = new CustomButton();
            this.btnFix = new CustomButton();
            this.btnSeenAndFixed = new CustomButton();
            this.pnlFixedOn = new System.Windows.Forms.Panel();
            this.lblFixedOn = new CustomLabel();
            this.btnFixedOn = new CustomButton();
            this.btnFixedOnUp = new ArrowButton();
            this.dplyFixedOnStartTime = new Burners.Widgets.Data.DateTimeDisplay();
            this.btnFixedOnDown = new ArrowButton();
            this.pnlHeat = new System.Windows.Forms.Panel();
            this.lblHeat = new CustomLabel();
            this.btnHeatNumber = new CustomButton();
            this.btnHeatNumberUp = new ArrowButton();
            this.dplyStartTime = new Burners.Widgets.Data.DateTimeDisplay();
            this.btnHeatNumberDown = new ArrowButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlBottom.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlPanels.SuspendLayout();
            this.pnlLocation.SuspendLayout();
            this.pnlSeverity.SuspendLayout();
            this.pnlType.SuspendLayout();
            this.pnlFixedOn.SuspendLayout();
            this.pnlHeat.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Name = "pnlBottom";
            this.toolTip.SetToolTip(this.pnlBottom, resources.GetString("pnlBottom.ToolTip"));
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSave.Name = "btnSave";
            this.toolTip.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
            this.btnSave.VisualStyle = ButtonStyle.Accept;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.toolTip.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.VisualStyle = ButtonStyle.Cancel;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.tableLayoutPanel1);
            this.pnlMain.Name = "pnlMain";
            this.toolTip.SetToolTip(this.pnlMain, resources.GetString("pnlMain.ToolTip"));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pnlPanels, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.pnlLocation, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.pnlSeverity, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlType, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlFixedOn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlHeat, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.toolTip.SetToolTip(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.ToolTip"));
            // 
            // pnlPanels
            // 
            resources.ApplyResources(this.pnlPanels, "pnlPanels");
            this.pnlPanels.Controls.Add(this.lblAwvPanel);
            this.pnlPanels.Controls.Add(this.pnlLeakPanels);
            this.pnlPanels.Name = "pnlPanels";
            this.toolTip.SetToolTip(this.pnlPanels, resources.GetString("pnlPanels.ToolTip"));
            // 
            // lblAwvPanel
            // 
            resources.ApplyResources(this.lblAwvPanel, "lblAwvPanel");
            this.lblAwvPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAwvPanel.Name = "lblAwvPanel";
            this.toolTip.SetToolTip(this.lblAwvPanel, resources.GetString("lblAwvPanel.ToolTip"));
            // 
            // pnlLeakPanels
            // 
            resources.ApplyResources(this.pnlLeakPanels, "pnlLeakPanels");
            this.pnlLeakPanels.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLeakPanels.Name = "pnlLeakPanels";
            this.toolTip.SetToolTip(this.pnlLeakPanels, resources.GetString("pnlLeakPanels.ToolTip"));
            // 
            // pnlLocation
            // 
            resources.ApplyResources(this.pnlLocation, "pnlLocation");
            this.pnlLocation.Controls.Add(this.lblAwvLocation);
            this.pnlLocation.Controls.Add(this.btnShell);
            this.pnlLocation.Controls.Add(this.btnRoof);
            this.pnlLocation.Controls.Add(this.btnShaft);
            this.pnlLocation.Name = "pnlLocation";
            this.toolTip.SetToolTip(this.pnlLocation, resources.GetString("pnlLocation.ToolTip"));
            // 
            // lblAwvLocation
            // 
            resources.ApplyResources(this.lblAwvLocation, "lblAwvLocation");
            this.lblAwvLocation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAwvLocation.Name = "lblAwvLocation";
            this.toolTip.SetToolTip(this.lblAwvLocation, resources.GetString("lblAwvLocation.ToolTip"));
            // 
            // btnShell
            // 
            resources.ApplyResources(this.btnShell, "btnShell");
            this.btnShell.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnShell.Name = "btnShell";
            this.btnShell.Tag = "Shell";
            this.toolTip.SetToolTip(this.btnShell, resources.GetString("btnShell.ToolTip"));
            this.btnShell.VisualStyle = ButtonStyle.Normal;
            this.btnShell.Click += new System.EventHandler(this.btnLeakLocation_Click);
            // 
            // btnRoof
            // 
            resources.ApplyResources(this.btnRoof, "btnRoof");
            this.btnRoof.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRoof.Name = "btnRoof";
            this.btnRoof.Tag = "Roof";
            this.toolTip.SetToolTip(this.btnRoof, resources.GetString("btnRoof.ToolTip"));
            this.btnRoof.VisualStyle = ButtonStyle.Normal;
            this.btnRoof.Click += new System.EventHandler(this.btnLeakLocation_Click);
            // 
            // btnShaft
            // 
            resources.ApplyResources(this.btnShaft, "btnShaft");
            this.btnShaft.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnShaft.Name = "btnShaft";
            this.btnShaft.Tag = "Shaft";
            this.toolTip.SetToolTip(this.btnShaft, resources.GetString("btnShaft.ToolTip"));
            this.btnShaft.VisualStyle = ButtonStyle.Normal;
            this.btnShaft.Click += new System.EventHandler(this.btnLeakLocation_Click);
            // 
            // pnlSeverity
            // 
            resources.ApplyResources(this.pnlSeverity, "pnlSeverity");
            this.pnlSeverity.Controls.Add(this.lblAwvSeverity);
            this.pnlSeverity.Controls.Add(this.btnSmall);
            this.pnlSeverity.Controls.Add(this.btnMedium);
            this.pnlSeverity.Controls.Add(this.btnLarge);
            this.pnlSeverity.Name = "pnlSeverity";
            this.toolTip.SetToolTip(this.pnlSeverity, resources.GetString("pnlSeverity.ToolTip"));
            // 
            // lblAwvSeverity
            // 
            resources.ApplyResources(this.lblAwvSeverity, "lblAwvSeverity");
            this.lblAwvSeverity.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAwvSeverity.Name = "lblAwvSeverity";
            this.toolTip.SetToolTip(this.lblAwvSeverity, resources.GetString("lblAwvSeverity.ToolTip"));
            // 
            // btnSmall
            // 
            resources.ApplyResources(this.btnSmall, "btnSmall");
            this.btnSmall.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSmall.Name = "btnSmall";
            this.btnSmall.Tag = "Small";
            this.toolTip.SetToolTip(this.btnSmall, resources.GetString("btnSmall.ToolTip"));
            this.btnSmall.VisualStyle = ButtonStyle.Normal;
            this.btnSmall.Click += new System.EventHandler(this.btnLeakSeverity_Click);
            // 
            // btnMedium
            // 
            resources.ApplyResources(this.btnMedium, "btnMedium");
            this.btnMedium.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMedium.Name = "btnMedium";
            this.btnMedium.Tag = "Medium";
            this.toolTip.SetToolTip(this.btnMedium, resources.GetString("btnMedium.ToolTip"));
            this.btnMedium.VisualStyle = ButtonStyle.Normal;
            this.btnMedium.Click += new System.EventHandler(this.btnLeakSeverity_Click);
            // 
            // btnLarge
            // 
            resources.ApplyResources(this.btnLarge, "btnLarge");
            this.btnLarge.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnLarge.Name = "btnLarge";
            this.btnLarge.Tag = "Large";
            this.toolTip.SetToolTip(this.btnLarge, resources.GetString("btnLarge.ToolTip"));
            this.btnLarge.VisualStyle = ButtonStyle.Normal;
            this.btnLarge.Click += new System.EventHandler(this.btnLeakSeverity_Click);
            // 
            // pnlType
            // 
            resources.ApplyResources(this.pnlType, "pnlType");
            this.pnlType.Controls.Add(this.lblEvenType);
            this.pnlType.Controls.Add(this.btnFirstSight);
            this.pnlType.Controls.Add(this.btnFix);
            this.pnlType.Controls.Add(this.btnSeenAndFixed);
            this.pnlType.Name = "pnlType";
            this.toolTip.SetToolTip(this.pnlType, resources.GetString("pnlType.ToolTip"));
            // 
            // lblEvenType
            // 
            resources.ApplyResources(this.lblEvenType, "lblEvenType");
            this.lblEvenType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblEvenType.Name = "lblEvenType";
            this.toolTip.SetToolTip(this.lblEvenType, resources.GetString("lblEvenType.ToolTip"));
            // 
            // btnFirstSight
            // 
            resources.ApplyResources(this.btnFirstSight, "btnFirstSight");
            this.btnFirstSight.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFirstSight.Name = "btnFirstSight";
            this.btnFirstSight.Tag = "FirstSight";
            this.toolTip.SetToolTip(this.btnFirstSight, resources.GetString("btnFirstSight.ToolTip"));
            this.btnFirstSight.VisualStyle = ButtonStyle.Normal;
            this.btnFirstSight.Click += new System.EventHandler(this.btnEventType_Click);
            // 
            // btnFix
            // 
            resources.ApplyResources(this.btnFix, "btnFix");
            this.btnFix.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFix.Name = "btnFix";
            this.btnFix.Tag = "Fix";
            this.toolTip.SetToolTip(this.btnFix, resources.GetString("btnFix.ToolTip"));
            this.btnFix.VisualStyle = ButtonStyle.Normal;
            this.btnFix.Click += new System.EventHandler(this.btnEventType_Click);
            // 
            // btnSeenAndFixed
            // 
            resources.ApplyResources(this.btnSeenAndFixed, "btnSeenAndFixed");
            this.btnSeenAndFixed.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSeenAndFixed.Name = "btnSeenAndFixed";
            this.btnSeenAndFixed.Tag = "SeenAndFixed";
            this.toolTip.SetToolTip(this.btnSeenAndFixed, resources.GetString("btnSeenAndFixed.ToolTip"));
            this.btnSeenAndFixed.VisualStyle = ButtonStyle.Normal;
            this.btnSeenAndFixed.Click += new System.EventHandler(this.btnEventType_Click);
            // 
            // pnlFixedOn
            // 
            resources.ApplyResources(this.pnlFixedOn, "pnlFixedOn");
            this.pnlFixedOn.Controls.Add(this.lblFixedOn);
            this.pnlFixedOn.Controls.Add(this.btnFixedOn);
            this.pnlFixedOn.Controls.Add(this.btnFixedOnUp);
            this.pnlFixedOn.Controls.Add(this.dplyFixedOnStartTime);
            this.pnlFixedOn.Controls.Add(this.btnFixedOnDown);
            this.pnlFixedOn.Name = "pnlFixedOn";
            this.toolTip.SetToolTip(this.pnlFixedOn, resources.GetString("pnlFixedOn.ToolTip"));
            // 
            // lblFixedOn
            // 
            resources.ApplyResources(this.lblFixedOn, "lblFixedOn");
            this.lblFixedOn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblFixedOn.Name = "lblFixedOn";
            this.toolTip.SetToolTip(this.lblFixedOn, resources.GetString("lblFixedOn.ToolTip"));
            // 
            // btnFixedOn
            // 
            resources.ApplyResources(this.btnFixedOn, "btnFixedOn");
            this.btnFixedOn.Name = "btnFixedOn";
            this.toolTip.SetToolTip(this.btnFixedOn, resources.GetString("btnFixedOn.ToolTip"));
            this.btnFixedOn.TextChanged += new System.EventHandler(this.btnFixedOn_TextChanged);
            this.btnFixedOn.Click += new System.EventHandler(this.btnFixedOn_Click);
            // 
            // btnFixedOnUp
            // 
            resources.ApplyResources(this.btnFixedOnUp, "btnFixedOnUp");
            this.btnFixedOnUp.Name = "btnFixedOnUp";
            this.toolTip.SetToolTip(this.btnFixedOnUp, resources.GetString("btnFixedOnUp.ToolTip"));
            this.btnFixedOnUp.Click += new System.EventHandler(this.btnFixedOnUp_Click);
            // 
            // dplyFixedOnStartTime
            // 
            resources.ApplyResources(this.dplyFixedOnStartTime, "dplyFixedOnStartTime");
            this.dplyFixedOnStartTime.Format = "MMMM dd, hh:mm:ss tt";
            this.dplyFixedOnStartTime.Name = "dplyFixedOnStartTime";
            this.dplyFixedOnStartTime.Value = new System.DateTime(0L);
            // 
            // btnFixedOnDown
            // 
            resources.ApplyResources(this.btnFixedOnDown, "btnFixedOnDown");
            this.btnFixedOnDown.Direction = ArrowButtonDirection.Down;
            this.btnFixedOnDown.Name = "btnFixedOnDown";
            this.toolTip.SetToolTip(this.btnFixedOnDown, resources.GetString("btnFixedOnDown.ToolTip"));
            this.btnFixedOnDown.Click += new System.EventHandler(this.btnFixedOnDown_Click);
            // 
            // pnlHeat
            // 
            resources.ApplyResources(this.pnlHeat, "pnlHeat");
            this.pnlHeat.Controls.Add(this.lblHeat);
            this.pnlHeat.Controls.Add(this.btnHeatNumber);
            this.pnlHeat.Controls.Add(this.btnHeatNumberUp);
            this.pnlHeat.Controls.Add(this.dplyStartTime);
            this.pnlHeat.Controls.Add(this.btnHeatNumberDown);
            this.pnlHeat.Name = "pnlHeat";
            this.toolTip.SetToolTip(this.pnlHeat, resources.GetString("pnlHeat.ToolTip"));
            // 
            // lblHeat
            // 
            resources.ApplyResources(this.lblHeat, "lblHeat");
            this.lblHeat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblHeat.Name = "lblHeat";
            this.toolTip.SetToolTip(this.lblHeat, resources.GetString("lblHeat.ToolTip"));
            // 
            // btnHeatNumber
            // 
            resources.ApplyResources(this.btnHeatNumber, "btnHeatNumber");
            this.btnHeatNumber.Name = "btnHeatNumber";
            this.toolTip.SetToolTip(this.btnHeatNumber, resources.GetString("btnHeatNumber.ToolTip"));
            this.btnHeatNumber.TextChanged += new System.EventHandler(this.btnHeatNumber_TextChanged);
            this.btnHeatNumber.Click += new System.EventHandler(this.btnHeatNumber_Click);
            // 
            // btnHeatNumberUp
            // 
            resources.ApplyResources(this.btnHeatNumberUp, "btnHeatNumberUp");
            this.btnHeatNumberUp.Name = "btnHeatNumberUp";
            this.toolTip.SetToolTip(this.btnHeatNumberUp, resources.GetString("btnHeatNumberUp.ToolTip"));
            this.btnHeatNumberUp.Click += new System.EventHandler(this.btnHeatNumberUp_Click);
            // 
            // dplyStartTime
            // 
            resources.ApplyResources(this.dplyStartTime, "dplyStartTime");
            this.dplyStartTime.Format = "MMMM dd, hh:mm:ss tt";
            this.dplyStartTime.Name = "dplyStartTime";
            this.dplyStartTime.Value = new System.DateTime(0L);
            // 
            // btnHeatNumberDown
            // 
            resources.ApplyResources(this.btnHeatNumberDown, "btnHeatNumberDown");
            this.btnHeatNumberDown.Direction = ArrowButtonDirection.Down;
            this.btnHeatNumberDown.Name = "btnHeatNumberDown";
            this.toolTip.SetToolTip(this.btnHeatNumberDown, resources.GetString("btnHeatNumberDown.ToolTip"));
            this.btnHeatNumberDown.Click += new System.EventHandler(this.btnHeatNumberDown_Click);
            // 
            // WaterLeakEventEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WaterLeakEventEditor";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.WaterLeakEventEditor_Load);
            this.pnlBottom.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlPanels.ResumeLayout(false);
            this.pnlPanels.PerformLayout();
            this.pnlLocation.ResumeLayout(false);
            this.pnlLocation.PerformLayout();
            this.pnlSeverity.ResumeLayout(false);
            this.pnlSeverity.PerformLayout();
            this.pnlType.ResumeLayout(false);
            this.pnlType.PerformLayout();
            this.pnlFixedOn.ResumeLayout(false);
            this.pnlFixedOn.PerformLayout();
            this.pnlHeat.ResumeLayout(false);
            this.pnlHeat.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
