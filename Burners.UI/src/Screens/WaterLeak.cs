/*
 * Lays out the water leak screen as three stacked parts: the heats timeline, a row of four event
 * buttons, and the detection matching compound. The buttons read the timeline's selected heat or
 * water leak event and open a WaterLeakEventEditor dialog, or ask before a delete. Each save or
 * delete goes through WebClient, and Saved then refreshes both the timeline and the compound.
 * Server errors and the compound's own message requests end in one handler that shows a popup and
 * logs exceptions. View state (memento, default state, unload) is passed straight to the compound.
 */
using System;
using System.Windows.Forms;
using Burners.UI.Compounds;
using Burners.UI.Compounds.WaterLeak;
using Burners.UI.Dialogs.WaterLeak;
using Burners.DataClient;
using Burners.Model;
using Burners.UI.Model;
using Burners.Widgets;
using Burners.Diagnostics;
using Kernel.Message;

namespace Burners.UI.Screens
{
    /// <summary>
    /// The water leak screen (Menu, WaterLeak module): the abnormal water vapor events against
    /// the leak detection, held by the AwvEventDetectionMatching compound, under the heats timeline
    /// whose selected heat or event the WaterLeakEventEditor buttons open, save and delete.
    /// </summary>
    public class WaterLeak : BaseScreen, IView, IViewState
    {
        private AwvEventDetectionMatching awvEventDetectionMatching;
        private TimeLineHeatsEventsBrowser bwrHeats;
        private FlowLayoutPanel pnlEvents;
        private CustomButton btnFirstSight, btnFix, btnEdit, btnDelete;

        /// <summary>
        /// Both fields are written only by the Active setter, and IdleTime reads the stamp.
        /// </summary>
        private bool _active;
        private DateTime _activeStamp = DateTime.Now;

        public WaterLeak()
        {
            InitializeComponent();
            UpdateUOMTags(this);
        }

        /// <summary>
        /// WinForms docks the controls added last first, so bwrHeats, added last, sits on top and
        /// pnlEvents sits under it. The Fill compound then takes the rest of the screen, so
        /// changing the Add order changes the layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.awvEventDetectionMatching = new Burners.UI.Compounds.WaterLeak.AwvEventDetectionMatching();
            this.bwrHeats = new Burners.UI.Compounds.TimeLineHeatsEventsBrowser();
            this.pnlEvents = new System.Windows.Forms.FlowLayoutPanel();
            this.btnFirstSight = NewButton(Properties.Resources.FirstSight, this.btnFirstSight_Click);
            this.btnFix = NewButton(Properties.Resources.Fix, this.btnFix_Click);
            this.btnEdit = NewButton("Edit", this.btnEdit_Click);
            this.btnDelete = NewButton(Properties.Resources.Remove, this.btnDelete_Click);
            this.SuspendLayout();
            // 
            // bwrHeats
            // 
            this.bwrHeats.Dock = System.Windows.Forms.DockStyle.Top;
            this.bwrHeats.Name = "bwrHeats";
            this.bwrHeats.Size = new System.Drawing.Size(1274, 210);
            // 
            // pnlEvents
            // 
            this.pnlEvents.Controls.AddRange(new Control[] { this.btnFirstSight, this.btnFix, this.btnEdit, this.btnDelete });
            this.pnlEvents.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEvents.Name = "pnlEvents";
            this.pnlEvents.Size = new System.Drawing.Size(1274, 46);
            // 
            // awvEventDetectionMatching
            // 
            this.awvEventDetectionMatching.Dock = System.Windows.Forms.DockStyle.Fill;
            this.awvEventDetectionMatching.Name = "awvEventDetectionMatching";
            this.awvEventDetectionMatching.ShowMessageDialogRequested += new MessageDialog(this.awvEventDetectionMatching_ShowMessageDialogRequested);
            // 
            // WaterLeak
            // 
            this.Controls.Add(this.awvEventDetectionMatching);
            this.Controls.Add(this.pnlEvents);
            this.Controls.Add(this.bwrHeats);
            this.Name = "WaterLeak";
            this.Size = new System.Drawing.Size(1274, 780);
            this.Title = "Water Leak";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each button is 150 by 40 with the Normal style, and the handler is attached here, so the
        /// callers only set text and click.
        /// </summary>
        private static CustomButton NewButton(string text, EventHandler click)
        {
            CustomButton btn = new CustomButton();
            btn.Size = new System.Drawing.Size(150, 40);
            btn.Text = text;
            btn.VisualStyle = ButtonStyle.Normal;
            btn.Click += click;
            return btn;
        }

        /// <summary>
        /// When nothing is selected on the timeline, the model's current heat is used instead, so
        /// the editor always gets a heat number.
        /// </summary>
        private long SelectedHeatNumber
        {
            get { return bwrHeats.SelectedHeatSheet != null ? bwrHeats.SelectedHeatSheet.HeatSheetHeader.HeatNumber : ModelManager.Instance.CurrentHeatNumber; }
        }

        /// <summary>
        /// A first sight creates a new event, so it needs no selected event, only the heat.
        /// </summary>
        private void btnFirstSight_Click(object sender, EventArgs e)
        {
            ShowEditor(new WaterLeakEventEditor(WL_EventType.FirstSight, SelectedHeatNumber));
        }

        /// <summary>
        /// Without a selected event the click does nothing, with no message; otherwise the selected
        /// event is opened as a Fix.
        /// </summary>
        private void btnFix_Click(object sender, EventArgs e)
        {
            if (bwrHeats.SelectedWaterLeakEvent != null)
                ShowEditor(new WaterLeakEventEditor(bwrHeats.SelectedWaterLeakEvent.ToModel(), WL_EventType.Fix, SelectedHeatNumber));
        }

        /// <summary>
        /// Opens the selected event with no event type or heat passed in.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (bwrHeats.SelectedWaterLeakEvent != null)
                ShowEditor(new WaterLeakEventEditor(bwrHeats.SelectedWaterLeakEvent.ToModel()));
        }

        /// <summary>
        /// The confirmation is only shown when an event is selected, because the &amp;&amp; stops
        /// at the null check. The server delete is keyed by the event's timestamp.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (bwrHeats.SelectedWaterLeakEvent != null && MessagePopup.Ask(Title, Properties.Resources.Remove + "?") == DialogResult.Yes)
                Saved(WebClient.Instance.DeleteWaterLeakEvent(bwrHeats.SelectedWaterLeakEvent.Timestamp));
        }

        /// <summary>
        /// Only OK saves; on Cancel nothing is sent and nothing is refreshed.
        /// </summary>
        private void ShowEditor(WaterLeakEventEditor editor)
        {
            if (editor.ShowDialog(this) == DialogResult.OK)
                Saved(WebClient.Instance.SaveWaterLeakEvent(WaterLeakEventModel.ToTable(editor.Model)));
        }

        /// <summary>
        /// The displays are refreshed even after an error, so the screen shows whatever the server
        /// now holds.
        /// </summary>
        private void Saved(WebServerResponse response)
        {
            if (response.Error != null)
                awvEventDetectionMatching_ShowMessageDialogRequested(response.Error.Message, response.Error);
            bwrHeats.PerformRefresh();
            awvEventDetectionMatching.BindData();
        }

        /// <summary>
        /// With ex null the popup uses the information icon and asterisk sound and nothing is
        /// logged. With an exception it uses the error icon and exclamation sound, and the error is
        /// logged with a UTC time.
        /// </summary>
        private void awvEventDetectionMatching_ShowMessageDialogRequested(string message, Exception ex)
        {
            MessagePopup.Show(Title, message, ex != null ? MessagePopupIcon.Error : MessagePopupIcon.Information, ex != null ? System.Media.SystemSounds.Exclamation : System.Media.SystemSounds.Asterisk);
            if (ex != null)
            {
                Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.WaterLeak", message, ex);
            }
        }

        #region IView Members

        public void BindData()
        {
            bwrHeats.PerformCurrentHeatRequest();
            awvEventDetectionMatching.BindData();
        }

        /// <summary>
        /// The stamp is reset only on activation, so while the screen is hidden IdleTime keeps
        /// growing from the last activation.
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                Visible = value;

                if (_active)
                {
                    _activeStamp = DateTime.Now;
                }
            }
        }

        public TimeSpan IdleTime
        {
            get { return DateTime.Now.Subtract(_activeStamp); }
        }

        /// <summary>
        /// Unloading, like the memento members below, is left entirely to the compound.
        /// </summary>
        public void Unload()
        {
            awvEventDetectionMatching.Unload();
        }

        #endregion

        #region IViewState Members

        public void SetMemento(Composite memento)
        {
            awvEventDetectionMatching.SetMemento(memento);
        }

        public Composite CreateMemento()
        {
            return awvEventDetectionMatching.CreateMemento();
        }

        public Composite DefaultState
        {
            get { return awvEventDetectionMatching.DefaultState; }
        }

        #endregion
    }
}
