/*
 * Shows the heat a chart data source is loaded from, with its heat number and local start and end
 * times, and lets the user move to the previous or next heat, pick a heat by number or from a
 * browser, and edit the filter condition and variable scales. Navigation handlers put either a
 * "Timestamp" or a "HeatNumber" property into a message composite and pass it to RequestDataAsync.
 * The labels are then refreshed by UpdateView when the data source raises DataUpdated, not by the
 * handlers themselves. The parameterless constructor leaves HeatDataSource null, so the members
 * that read it rely on the constructor taking a data source.
 */
using System;
using System.Windows.Forms;
using Burners.UI.Model;
using Burners.Data.Entities;
using Burners.Widgets;
using SYNOLIO.CommonUtilities;
using Burners.DataClient;
using Burners.Diagnostics;
using Burners.LogPackage;
using Burners.UI.Dialogs.AnalyssiProfile;

namespace Burners.UI.Compounds.ProfileAnalysis
{
    public partial class HeatDataSourceSettings : UserControl, IChartDataSourceControl
    {
        #region Properties

        public IChartDataSource DataSource
        {
            get { return this.HeatDataSource; }
        }
        public HeatChartDataSource HeatDataSource { get; private set; }

        public bool IsActualHeat
        {
            get
            {
                // True when the shown heat's number equals the model manager's current heat
                // number; UpdateView uses it to hide the next-heat arrow.
                return HeatDataSource.HeatSheetHeader.HeatNumber == Burners.DataClient.ModelManager.Instance.CurrentHeatNumber;
            }
        }

        public Control Control
        {
            get { return this; }
        }
        #endregion

        #region Constructors

        public HeatDataSourceSettings()
        {
            InitializeComponent();

            // The abbreviated month, two-digit day and four-digit year are followed by the current
            // culture's long time pattern; DisplayKind is Local because UpdateView stores values
            // already converted by Util.ToLocalTime.
            dplyStartTime.Format = "MMM dd, yyyy " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            dplyStartTime.DisplayKind = System.DateTimeKind.Local;

            dplyEndTime.Format = "MMM dd, yyyy " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            dplyEndTime.DisplayKind = System.DateTimeKind.Local;
        }
        public HeatDataSourceSettings(HeatChartDataSource ds) : this() 
        {
            // The data source must be set before UpdateView, which reads its header; the handler
            // is added after this first refresh, so later loads redraw through
            // HeatDataSource_DataUpdated.
            this.HeatDataSource = ds;
            this.UpdateView();

            this.HeatDataSource.DataUpdated += new EventHandler(HeatDataSource_DataUpdated); 
        }

        #endregion

        #region Private Methods

        private void UpdateView()
        {
            // The heat id is built from the user settings' prefix and minimum digit count.
            btnHeatNumber.Text = Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, (int)UserSettings.Default.HeatNumberMinDigits, HeatDataSource.HeatSheetHeader.HeatNumber);
            dplyStartTime.Value = Burners.UI.Util.ToLocalTime(HeatDataSource.HeatSheetHeader.UtcStartTime);
            dplyEndTime.Value = Burners.UI.Util.ToLocalTime(HeatDataSource.HeatSheetHeader.UtcEndTime);

            // Without a condition expression the filter button text and checkbox keep whatever
            // they showed before.
            if (this.HeatDataSource.ConditionExpression != null)
            {
                this.btnFilter.Text = this.HeatDataSource.ConditionExpression.ToString();
                this.ckbFiltering.Checked = this.HeatDataSource.ConditionExpression.Enabled;
            }
            // Only a heat other than the current one offers a next-heat arrow.
            this.btnNextHeat.Visible = !IsActualHeat;
        }
        #endregion

        #region Events

        private void HeatDataSource_DataUpdated(object sender, EventArgs e)
        {
            this.UpdateView();
        }
        private void btnTimeLine_Click(object sender, EventArgs e)
        {
            Burners.UI.Dialogs.HeatsBrowser.HeatsBrowserResult result = null;

            // The browser opens at the current local time; on OK the selected heat's UTC start is
            // requested with no callbacks, so the working indicator is not shown for this path.
            result = Burners.UI.Dialogs.HeatsBrowser.Browse(DateTime.Now);

            if (result.DialogResult == DialogResult.OK)
            {
                Kernel.Message.Composite args = new Kernel.Message.Composite();
                args.Properties.Add("Timestamp", result.SelectedHeat.UtcStartTime);
                HeatDataSource.RequestDataAsync(args, null, null);
            }
        }
        private void btnNextHeat_Click(object sender, EventArgs e)
        {
            if (WebClient.Instance.Connected)
            {
                DateTime day = DateTime.Now;

                try
                {
                    // The designer sets Value to DateTime(0), year 1, so the year check ignores
                    // that default and keeps DateTime.Now; SpecifyKind marks the value as local so
                    // ToUniversalTime below converts it from local time.
                    if (dplyEndTime.Value.Year > 1900) day = DateTime.SpecifyKind(dplyEndTime.Value, DateTimeKind.Local);
                }
                catch
                {
                }

                // The working indicator stays visible until either callback below hides it.
                this.wsc.Visible = true;

                Kernel.Message.Composite args = new Kernel.Message.Composite();
                // The request time is one minute past the shown heat's end, in UTC; an end of
                // 10:00:00 local gives 10:01:00 local expressed in UTC, which falls after the
                // shown heat.
                args.Properties.Add("Timestamp", day.ToUniversalTime().AddMinutes(1));
                this.HeatDataSource.RequestDataAsync(args, delegate(object senderSucceed, CallbackEventArgs eSucceed)
                {
                    this.wsc.Visible = false;
                },
                delegate(object senderError, CallbackEventArgs eError)
                {
                    this.wsc.Visible = false;
                    Burners.Widgets.MessagePopup.Show("Heat Log Data Source", Burners.UI.Properties.Messages.NotAvailableData, MessagePopupIcon.Error, System.Media.SystemSounds.Asterisk);

                    // The logged text is the MessageEventArg message when the callback carries a
                    // result, otherwise the exception message, otherwise an empty string.
                    Burners.Diagnostics.Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.AnalysisProfile", eError.Result != null ? ((MessageEventArg)eError.Result).Message : eError.Error != null ? eError.Error.Message : "");
                });
            }
            else
            {
                Burners.Widgets.MessagePopup.Show(string.Empty, Burners.UI.Properties.Messages.WebServerNotAvailable);
            }
        }
        private void btnPrevHeat_Click(object sender, EventArgs e)
        {
            if (WebClient.Instance.Connected)
            {
                DateTime day = DateTime.Now;

                try
                {
                    if (dplyStartTime.Value.Year > 1900) day = DateTime.SpecifyKind(dplyStartTime.Value, DateTimeKind.Local);
                }
                catch
                {
                }

                this.wsc.Visible = true;

                Kernel.Message.Composite args = new Kernel.Message.Composite();
                // Mirrors the next-heat handler but uses the start time and steps one minute back,
                // so the request time falls before the shown heat.
                args.Properties.Add("Timestamp", day.ToUniversalTime().AddMinutes(-1));
                this.HeatDataSource.RequestDataAsync(args, delegate(object senderSucceed, CallbackEventArgs eSucceed)
                {
                    this.wsc.Visible = false;
                },
                delegate(object senderError, CallbackEventArgs eError)
                {
                    this.wsc.Visible = false;
                    Burners.Widgets.MessagePopup.Show("Heat Log Data Source", Burners.UI.Properties.Messages.NotAvailableData, MessagePopupIcon.Error, System.Media.SystemSounds.Asterisk);

                    Burners.Diagnostics.Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.AnalysisProfile", eError.Result != null ? ((MessageEventArg)eError.Result).Message : eError.Error != null ? eError.Error.Message : "");
                });
            }
            else
            {
                Burners.Widgets.MessagePopup.Show(string.Empty, Burners.UI.Properties.Messages.WebServerNotAvailable);
            }
        }
        private void btnHeatNumber_Click(object sender, EventArgs e)
        {
            if (Burners.DataClient.WebClient.Instance.Connected)
            {
                // The keypad accepts 0 to 1,000,000,000 and starts at the shown heat number; any
                // result other than OK sends nothing.
                KeypadResult result = Burners.Widgets.Keypad.CaptureLong(0, 1000000000, HeatDataSource.HeatSheetHeader.HeatNumber, Burners.UI.Properties.Resources.HeatNumber);
                if (result.DialogResult == DialogResult.OK)
                {
                    Int64 heat_number = result.LongValue;
                    this.wsc.Visible = true;

                    Kernel.Message.Composite args = new Kernel.Message.Composite();
                    // This path asks for a heat by number rather than by timestamp.
                    args.Properties.Add("HeatNumber", heat_number);
                    this.HeatDataSource.RequestDataAsync(args, delegate(object senderSucceed, CallbackEventArgs eSucceed)
                    {
                        this.wsc.Visible = false;
                    },
                    delegate(object senderError, CallbackEventArgs eError)
                    {
                        this.wsc.Visible = false;
                        Burners.Widgets.MessagePopup.Show("Heat Log Data Source", Burners.UI.Properties.Messages.NotAvailableData, MessagePopupIcon.Error, System.Media.SystemSounds.Asterisk);

                        Burners.Diagnostics.Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.AnalysisProfile", eError.Result != null ? ((MessageEventArg)eError.Result).Message : eError.Error != null ? eError.Error.Message : "");
                    });
                }
            }
            else
            {
                Burners.Widgets.MessagePopup.Show(Burners.UI.Properties.Messages.WebServerNotAvailable);
            }
        }
        private void btnFilter_Click(object sender, EventArgs e)
        {
            // The dialog edits the data source's current expression against its variables; the
            // sigma filter option is hidden for heat data.
            using (Burners.UI.Dialogs.ConditionDialog dlg = new Burners.UI.Dialogs.ConditionDialog(HeatDataSource.ConditionExpression, HeatDataSource.VarsManager, UI.Properties.Variables.ResourceManager, new string[0]))
            {
                dlg.IsSigmaFilterVisible = false;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The new expression takes its Enabled flag from the checkbox, so switching
                    // the filter off survives editing the condition.
                    dlg.ConditionExpression.Enabled = ckbFiltering.Checked;
                    HeatDataSource.SetConditionExpression(dlg.ConditionExpression, new Burners.UI.Model.ResponseLoadedHandler(
                    delegate(object s, LoaderResponseEvenArg e2)
                    {
                        this.btnFilter.Text = HeatDataSource.ConditionExpression.ToString();
                    }), delegate(object s, MessageEventArg e2)
                    {
                        // On error the button shows whatever expression the data source still
                        // holds, or nothing when it holds none.
                        this.btnFilter.Text = this.HeatDataSource.ConditionExpression != null ? HeatDataSource.ConditionExpression.ToString() : string.Empty;
                    });
                }
            }
        }
        private void ckbFiltering_CheckedChanged(object sender, EventArgs e)
        {
            // The designer wires this to Click; it acts only when an expression exists and its
            // Enabled flag differs from the checkbox, so nothing is re-sent when they already
            // agree.
            if (this.HeatDataSource.ConditionExpression != null && this.HeatDataSource.ConditionExpression.Enabled != this.ckbFiltering.Checked)
            {
                this.HeatDataSource.ConditionExpression.Enabled = this.ckbFiltering.Checked;
                // The same expression object is set again, without callbacks, so the data source
                // applies the changed Enabled flag.
                this.HeatDataSource.SetConditionExpression(this.HeatDataSource.ConditionExpression);
                this.btnFilter.Text = this.DataSource.ConditionExpression.ToString();
            }
        }
        private void btnSacles_Click(object sender, EventArgs e)
        {
            // The array is sized from Items.Count; i starts at -1 so the pre-increment fills it
            // from index 0.
            IVarConfigurable[] pencils = new IVarConfigurable[DataSource.VarsManager.Items.Count];
            int i = -1;
            foreach (IVarConfigurable var in DataSource.VarsManager.Variables)
            {
                pencils[++i] = new PencilSet(var.Id, var);
            }

            using (Burners.UI.Dialogs.MultiScaleSelector dlg = new Burners.UI.Dialogs.MultiScaleSelector(pencils))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Scale changes reach the data source only when the selector closes with OK.
                    DataSource.SetVarsConfiguration(dlg.Variables);
                }
            }
        }
        private void btnShowData_Click(object sender, EventArgs e)
        {
            // The viewer is shown modeless, so this control stays usable while it is open.
            ChartDataSourceViewerDialog dlg = new ChartDataSourceViewerDialog(this.DataSource);
            dlg.Show();
        }
#endregion
    }
}
