using System;
using System.Linq;
using System.Windows.Forms;
using Burners.Diagnostics;
using Burners.UI.Properties;
using Burners.Widgets;
using Kernel.Message;
using Burners.DataClient;
using Burners.LogPackage;
using Burners.Data.Entities;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// Event args for SelectedHeatChanged event
    /// </summary>
    public class SelectedHeatEventArg : EventArgs
    {
        /// <summary>
        /// Heat number
        /// </summary>
        public long HeatNumber { get; protected set; }

        /// <summary>
        /// Timestamp is UTC
        /// </summary>
        public DateTime UtcTimestamp { get; protected set; }

        /// <summary>
        /// Selection type - By HeatNumber (true) or Timestamp
        /// </summary>
        public bool IsByHeatNumber { get; protected set; }

        /// <summary>
        /// Raised by heat list when a different heat is selected.
        /// </summary>
        public SelectedHeatEventArg(long heatNumber)
        {
            // Only HeatNumber is set here; UtcTimestamp keeps its default, so consumers must check
            // IsByHeatNumber before reading either value.
            this.HeatNumber = heatNumber;
            this.IsByHeatNumber = true;
        }

        /// <summary>
        /// Raised by heat list when a different heat is selected.
        /// </summary>
        public SelectedHeatEventArg(DateTime utcTs)
        {
            // Only UtcTimestamp is set here; HeatNumber stays 0, which is why IsByHeatNumber is
            // false.
            this.UtcTimestamp = utcTs;
            this.IsByHeatNumber = false;
        }
        
    }

    /// <summary>
    /// Ui to show the HeatsTrendsVarsManager in a datagrid
    /// Edit it and save values
    /// </summary>
    public partial class HeatsTrendsVarsManagerEditor : UserControl
    {
        /// <summary>
        /// HeatsTrendsVarsManagerEditor Ctor
        /// </summary>
        public HeatsTrendsVarsManagerEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// View recieved VarsManager
        /// </summary>
        public void UpdateView()
        {
            this.varsManagerTable.LoadVarsManager(ScreenManager.Instance.HeatTrendsVarsManager);
        }

        /// <summary>
        /// Show the save system configuration button
        /// </summary>
        public void ShowSaveSystem()
        {
            this.btnSaveSystem.Visible = true;
        }

        /// <summary>
        /// Hide the save system configuration button
        /// </summary>
        public void HideSaveSystem()
        {
            this.btnSaveSystem.Visible = false;
        }

        /// <summary>
        /// Save displayed VarsManager to file
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Shown before every save, whether or not units were changed.
            MessagePopup.Show(this.customGroupBox.Title, Messages.UOMChangeDisclaimer);

            IVarsManager vm = this.varsManagerTable.GetVarsManager();
           
            // Persists the local configuration only. The running configuration that Undo reloads
            // is not replaced until a restart.
            ScreenManager.Instance.SaveHeatsTrendsVarsConfig(vm.ToXML());

            System.Windows.Forms.DialogResult userChoice = MessagePopup.Ask(this.customGroupBox.Title, Messages.ApplicationNeedRestartAsk);
            if (userChoice == DialogResult.Yes)
            {
                Application.Restart();
            }

            // Reached only when the user declines the restart. The grid then counts as saved, so
            // Save and Undo are disabled.
            this.lblInfo2.Visible = false;
            this.btnSave.Enabled = false;
            this.btnUndo.Enabled = false;
            this.lblVariablesInfo.Visible = false;
        }

        /// <summary>
        /// Load VarsManager from package definition file
        /// </summary>
        private void btnSystemDefault_Click(object sender, EventArgs e)
        {
            try
            {
                IVarsManager vm = Model.HeatsTrendsVarsManager.CreateHeatsTrendsVarsManager(UIClient.Instance.PackageDefinition.VariablesName, WebClient.Instance.GetExternalVariables(), Data.DataAccess.HeatLogsUtils.DBColumns, Data.DataAccess.SlagSampleUtils.DBColumns, null);

                // A null manager leaves the grid unchanged, yet the buttons below still enable
                // Save.
                if (vm != null)
                {
                    this.varsManagerTable.LoadVarsManager(vm);
                }

                this.lblInfo2.Visible = false;
                this.btnSave.Enabled = true;
                // Loading defaults is not an edit, so Undo stays off until the user changes a
                // value.
                this.btnUndo.Enabled = false;
                this.lblVariablesInfo.Visible = true;
            }
            catch (Exception e2)
            {
                Logger.Instance.Publish(Priority.HIGH, DateTime.UtcNow, "UI.Configuration", "VarsManager could not be loaded.", e2);
            }
        }

        /// <summary>
        /// Undo any changes in datagrid
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            // Reverts to the configuration the application is running with, not to the last one
            // saved to file.
            this.varsManagerTable.LoadVarsManager(ScreenManager.Instance.HeatTrendsVarsManager);
            this.lblInfo2.Visible = false;
            this.btnSave.Enabled = false;
            this.btnUndo.Enabled = false;
            this.lblVariablesInfo.Visible = false;
        }

        /// <summary>
        /// Load saved VarsManager
        /// </summary>
        private void btnLoadSystem_Click(object sender, EventArgs e)
        {
            try
            {
                // This key must match the one written in btnSaveSystem_Click, or the shared setup
                // is never found.
                Composite systemConfigModel = WebClient.Instance.GetVarsConfigModel("BurnersHeatsTrendsVarsConfig");
                if (systemConfigModel != null)
                {
                    string xml = Convert.ToString(systemConfigModel.Properties["XML"]);
                    IVarsManager vm = new VarsManager(xml);

                    this.varsManagerTable.LoadVarsManager(vm);

                    // Warns that the grid now differs from the running configuration until it is
                    // saved.
                    this.lblInfo2.Visible = true;
                    this.btnSave.Enabled = true;
                    // Undo stays disabled because the loaded setup is not a user edit. Save is
                    // enabled to keep it.
                    this.btnUndo.Enabled = false;
                    this.lblVariablesInfo.Visible = true;
                }
                else
                {
                    // A null model means no shared setup has been saved yet.
                    MessagePopup.Show(Messages.HeatsTrendsVariableConfiguration, Messages.NoSystemConfiguration_SaveInitial);
                }
            }
            catch (Exception e2)
            {
                Logger.Instance.Publish(Priority.HIGH, DateTime.UtcNow, "UI.Configuration", "VarsManager could not be loaded.", e2);
            }
        }

        /// <summary>
        /// Save VarsManager as System Config
        /// Optionally, save it also as User Config.
        /// </summary>
        private void btnSaveSystem_Click(object sender, EventArgs e)
        {
            IVarsManager vm = this.varsManagerTable.GetVarsManager();

            // Same key that btnLoadSystem_Click reads back.
            Composite ConfigModel = new Composite("BurnersHeatsTrendsVarsConfig");
            ConfigModel.Properties.Add("XML", vm.ToXML());

            // Try to save in database.
            if (WebClient.Instance.SaveVarsConfigModel(ConfigModel.Name, ConfigModel))
            {
                // Reached only when the server save succeeded. On failure the grid and buttons
                // stay as they were, with no message.
                System.Windows.Forms.DialogResult userChoice = MessagePopup.Ask(this.customGroupBox.Title, Messages.SaveAsUserConfigurationAsk);
                if (userChoice == DialogResult.Yes)
                {
                    // The same XML is also stored as the local configuration, so both copies
                    // match.
                    ScreenManager.Instance.SaveHeatsTrendsVarsConfig(vm.ToXML());

                    // Restart application
                    userChoice = MessagePopup.Ask(this.customGroupBox.Title, Messages.ApplicationNeedRestartAsk);
                    if (userChoice == DialogResult.Yes)
                    {
                        Application.Restart();
                    }
                }
            }
        }

        /// <summary>
        /// Change undo and save buttons status
        /// </summary>
        private void varsManagerEditor_ValueChangedUI(object sender, EventArgs e)
        {
            // Any edit in the table enables both Save and Undo and shows both info labels.
            this.lblInfo2.Visible = true;
            this.btnSave.Enabled = true;
            this.btnUndo.Enabled = true;
            this.lblVariablesInfo.Visible = true;
        }

        private void bgwTrendingProcessorState_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
                // Runs on a worker thread and only fetches. The result goes to the completed
                // handler, which touches the table on the UI thread.
                e.Result = WebClient.Instance.GetGetTrendingProcessorState();
        }

        private void bgwTrendingProcessorState_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A null result leaves the table's previous processor state as it was.
            if (e.Error == null && e.Result !=null)
            {
                Composite comp = (Composite)e.Result;
                TrendingProcessorState trendingState = new TrendingProcessorState(comp);
                this.varsManagerTable.SetTrendingProcessorState(trendingState);
            }
        }

        /// <summary>
        /// After control load, register to heat seq number and start fetching stats.
        /// </summary>
        private void HeatsTrendsVarsManagerEditor_Load(object sender, EventArgs e)
        {
            // Skipped in the designer so the designer never subscribes to models or calls the
            // server.
            if(!this.DesignMode)
            {
                // This binds dhHeatSeqNo to CurrentHeat.HeatNumber. Each change of that value then
                // starts the delayed refresh.
                ModelManager.Instance.Subscribe(dhHeatSeqNo);

                // just in case there was no model change, trigger first update.
                this.bgwTrendingProcessorState.RunWorkerAsync();
            }
        }

        /// <summary>
        /// As heat sequence number changes, delay trending processing until the db manager is done,
        /// to avoid contention
        /// </summary>
        private void dhHeatSeqNo_ValueChanged(object sender, EventArgs e)
        {
            // delay current state request until database is done with new heat
            this.tmrUpdate.Start();
        }

        /// <summary>
        /// After 2 seconds, fetch the latest stats
        /// </summary>
        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer one-shot: one fetch per heat change, two seconds
            // later, rather than a fetch every two seconds.
            if (this.bgwTrendingProcessorState.IsBusy)
            {
                return;
            }
            this.tmrUpdate.Stop();
            this.bgwTrendingProcessorState.RunWorkerAsync();
        }
    }
}
