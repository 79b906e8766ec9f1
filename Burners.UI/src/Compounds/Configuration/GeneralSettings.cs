/*
 * Edits the settings stored under the Edit.GeneralSettings model path, using data-bound widgets
 * and a list of user shortcut rows. BindData subscribes the widgets to ModelManager. When the
 * GeneralSettings holder reports a change, the shortcut rows are rebuilt from the Shortcuts node,
 * and the access privilege holder turns editing on or off. Adding or removing a row changes only
 * the panel and the row dictionary until Save, which rewrites the Shortcuts node in panel order
 * and then saves through the toolbar. Controls wired to the restart handler set a flag that Save
 * turns into a restart prompt, and Unload releases subscriptions and rows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Burners.DataClient;
using Burners.Diagnostics;
using Burners.Model;
using Burners.UI.Dialogs;
using Burners.UI.Properties;
using Burners.Widgets;
using Burners.Widgets.Data;

using Kernel.Message;

namespace Burners.UI.Compounds.Configuration
{
    /// <summary>
    /// User control responsible to present and change general system configurations.
    /// </summary>
    public class GeneralSettings : UserControl, IView
    {
        /// <summary>
        /// <c>true</c> to indicates a change that requires program restart.
        /// </summary>
        private bool _restartFlag;
        /// <summary>
        /// Backing field for Active. It is written only together with Visible, so the two stay in
        /// step.
        /// </summary>
        private bool _active;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is editable.
        /// </summary>
        /// <value><c>true</c> if this instance is editable; otherwise, <c>false</c>.</value>
        public bool Editable
        {
            // The toolbar holds the only copy of the edit state. The designer sets it to false, so
            // the view stays read-only until the privilege holder reports Manager or
            // Administrator.
            get { return toolBarGeneralSettings.Editable; }
            // Keeps the add button and the shortcut list in step with the toolbar's edit state.
            set
            {
                toolBarGeneralSettings.Editable = value;
                btnAddShortcut.Enabled = value;
                pnlShortcutsList.Enabled = value;
            }
        }

        /// <summary>
        /// Maps each row's model id to its row. It must hold the same rows as pnlShortcutsList, so
        /// every row is added to both and removed from both.
        /// </summary>
        private Dictionary<String, ShortcutItem> _shortcutItems = new Dictionary<string, ShortcutItem>();
        /// <summary>
        /// Set at construction, so IdleTime measures from creation until the view is first
        /// activated.
        /// </summary>
        private DateTime _activeStamp = DateTime.Now;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeneralSettings" /> class.
        /// </summary>
        public GeneralSettings()
        {
            // Builds the controls and wires their handlers. No widget receives model values until
            // BindData subscribes it.
            InitializeComponent();
        }

        /// <summary>
        /// The panel is cleared before disposing so no disposed control stays parented. The keys
        /// are copied with ToArray so the dictionary is not read while it is being changed.
        /// </summary>
        private void ClearShortcutItems()
        {
            pnlShortcutsList.Controls.Clear();
            foreach (String key in _shortcutItems.Keys.ToArray())
            {
                // Detaching here matches the attach in CreateShortcutItem, so each row's
                // subscription is released exactly once.
                _shortcutItems[key].RemoveShortcut -= item_RemoveShortcut;
                _shortcutItems[key].Dispose();
            }
            _shortcutItems.Clear();
        }

        /// <summary>
        /// Creates a row, subscribes to its remove request and registers it by model id. Callers
        /// must add it to the panel and set its stripe. If Add throws, the row is neither
        /// registered nor shown.
        /// </summary>
        private ShortcutItem CreateShortcutItem(Composite model)
        {
            ShortcutItem item = new ShortcutItem(model);
            item.RemoveShortcut += item_RemoveShortcut;
            // Keyed by model id. Dictionary.Add throws if two shortcuts share an id, both when
            // loading and when adding.
            _shortcutItems.Add(model.GetModelId(), item);
            return item;
        }

        /// <summary>
        /// Updates the shortcuts list.
        /// </summary>
        public void UpdateShortcuts()
        {
            // Starting from empty keeps rows from a previous load from piling up. It also discards
            // unsaved additions and removals.
            ClearShortcutItems();
            // When there is no Shortcuts node, the list is simply left empty.
            if (ModelManager.Instance.Contains(toolBarGeneralSettings.BasePath + ".Shortcuts"))
            {
                // The explicit cast throws InvalidCastException if the Shortcuts node holds a
                // value that is not a Composite.
                Composite userShortcuts = (Composite)ModelManager.Instance.GetValue(toolBarGeneralSettings.BasePath + ".Shortcuts");
                // Entries that are not Composite are skipped and get no row.
                foreach (FrameBase mb in userShortcuts)
                {
                    Composite model = mb as Composite;
                    if (model != null)
                    {
                        ShortcutItem item = CreateShortcutItem(model);
                        // Rows appear in the model's iteration order. Save writes them back in
                        // panel order, so an unchanged list round-trips in the same order.
                        pnlShortcutsList.Controls.Add(item);

                        // Counts after the Add, so the 1st, 3rd, 5th rows are grey. For example,
                        // three items leave Count at 1, 2 and 3, which greys rows 1 and 3. Rows
                        // are not recoloured after a removal, so the stripes can drift until the
                        // list is rebuilt.
                        if (pnlShortcutsList.Controls.Count % 2 == 1)
                        {
                            item.BackColor = Color.LightGray;
                        }
                    }
                }
            }
        }

        #region [UI events]

        /// <summary>
        /// Handler for bound controls whose change needs no restart. It only marks the toolbar
        /// modified and leaves the restart flag alone. The add and remove paths also call it
        /// directly, with this as the sender.
        /// </summary>
        private void control_ValueChangedUI(object sender, EventArgs e)
        {
            toolBarGeneralSettings.ModelModified();
        }

        /// <summary>
        /// Shared by the controls whose new value only takes effect after a restart: the DRI weight
        /// option and the module switches. Wiring a new control here makes a save offer a restart.
        /// </summary>
        private void ToRestartControl_ValueChangedUI(object sender, EventArgs e)
        {
            toolBarGeneralSettings.ModelModified();
            // Only the save handler clears this flag, so every restart-relevant change made since
            // the last save leads to a single prompt.
            _restartFlag = true;
        }

        private void btnSelectStartDataTime_Click(object sender, EventArgs e)
        {
            // The dialog opens on the value currently shown and is passed the checkbox's text. The
            // using block disposes it on every path, including the early return below.
            using (CalendarDialog dialog = new CalendarDialog(dplyStartDataTime.Value, ckbStartDataTime.Text))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Only dates strictly before now are accepted. A date equal to or after the
                    // current time is rejected, and the model is left unchanged.
                    if (dialog.Date >= DateTime.Now)
                    {
                        MessagePopup.Show("The selected date must be before current date", MessagePopupIcon.Warning);
                        return;
                    }
                    // Writes straight to the model path, not through the display control, then
                    // marks the toolbar modified so that Save picks up the new date.
                    ModelManager.Instance.SetValue(dplyStartDataTime.DataSourcePath, dialog.Date);
                    toolBarGeneralSettings.ModelModified();
                }
            }
        }

        private void dhAccessPrivilege_ValueChanged(object sender, EventArgs e)
        {
            // Only Manager and Administrator may edit. Any other privilege value, including one
            // outside the enum, turns editing off, of the toolbar and of the shortcut controls.
            AccessPrivilege privilege = (AccessPrivilege)(int)dhAccessPrivilege.Value;
            Boolean markEditable = (privilege == AccessPrivilege.Manager || privilege == AccessPrivilege.Administrator);
            // Goes through the Editable property rather than the toolbar, so the add button and
            // the shortcut panel follow the same state.
            Editable = markEditable;
        }

        private void btnAddShortcut_Click(object sender, EventArgs e)
        {
            // The new shortcut starts with an empty first argument and the default title. It joins
            // the list only when the dialog returns OK, and becomes persistent only on Save.
            using (UserHeatChartShortcutSettings form = new UserHeatChartShortcutSettings(GeneralSettingsModel.NewUserHeatChartShortcut("", Properties.Resources.MyTitleCaption)))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The row is built from form.Model, the model the dialog hands back. A new id
                    // that matches an existing row makes Dictionary.Add throw here.
                    ShortcutItem item = CreateShortcutItem(form.Model);
                    pnlShortcutsList.Controls.Add(item);

                    // Uses the same rule as UpdateShortcuts, so the new row continues the pattern.
                    // For example, with two rows already listed, Count becomes 3 and the new row
                    // is grey.
                    if (pnlShortcutsList.Controls.Count % 2 == 1)
                    {
                        item.BackColor = Color.LightGray;
                    }
                    // Reuses the plain change handler, so adding a shortcut never sets the restart
                    // flag.
                    control_ValueChangedUI(this, EventArgs.Empty);
                }
            }
        }

        private void item_RemoveShortcut(object sender, EventArgs e)
        {
            ShortcutItem item = sender as ShortcutItem;
            // The lookup key comes from the "Id" property, while items are stored under
            // GetModelId(). Removal finds an item only when both give the same string. Otherwise
            // the ContainsKey check quietly does nothing.
            String key = (String)item.Model.Properties["Id"];
            if (_shortcutItems.ContainsKey(key))
            {
                // Works on the row stored in the dictionary rather than on the sender. The steps
                // run in order: detach the handler, take the row out of the panel, dispose it,
                // then drop its key.
                _shortcutItems[key].RemoveShortcut -= item_RemoveShortcut;
                pnlShortcutsList.Controls.Remove(_shortcutItems[key]);
                _shortcutItems[key].Dispose();
                _shortcutItems.Remove(key);
                // The removal reaches the model only when Save rebuilds the Shortcuts node from
                // the panel.
                control_ValueChangedUI(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Rebuilds the shortcut rows each time the GeneralSettings model changes, which throws
        /// away any unsaved additions or removals.
        /// </summary>
        private void dhModel_ValueChanged(object sender, EventArgs e)
        {
            UpdateShortcuts();
        }

        /// <summary>
        /// Rebuilds the stored shortcut list from the panel, so the panel's order becomes the saved
        /// order. If that rebuild throws, the error is logged and shown, but the general save below
        /// still runs.
        /// </summary>
        private void toolBarGeneralSettings_SaveButtonPressed(object sender, EventArgs e)
        {
            // With no Shortcuts node, the rows are not written anywhere, but the general save
            // below still runs.
            if (ModelManager.Instance.Contains(toolBarGeneralSettings.BasePath + ".Shortcuts"))
            {
                Composite userShortcuts = (Composite)ModelManager.Instance.GetValue(toolBarGeneralSettings.BasePath + ".Shortcuts");
                try
                {
                    // Clearing first means a shortcut removed from the panel is also dropped from
                    // the model. If Add throws partway through, the model keeps only the items
                    // added before the failure.
                    userShortcuts.Clear();
                    // Only ShortcutItem children are saved. Any other control in the panel is
                    // skipped.
                    foreach (Control c in pnlShortcutsList.Controls)
                    {
                        ShortcutItem item = c as ShortcutItem;
                        if (item != null)
                        {
                            Composite model = item.Model;
                            // Keyed by GetModelId, as in the dictionary. A second row with the
                            // same id makes this Add throw, and the catch below handles it.
                            userShortcuts.Add(model.GetModelId(), model);
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Logged with a UTC timestamp under the source name UI.GeneralSettings,
                    // together with the exception.
                    Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.GeneralSettings", "Could not save GeneralSettings model.", exc);
                    MessagePopup.Show(toolBarGeneralSettings.Title, Messages.CannotSaveModel);
                }
            }
            // The save runs here, not in the toolbar, because PerformSaveButtonAction is false. It
            // has to come after the shortcut rebuild so the rebuilt list is part of what gets
            // stored.
            toolBarGeneralSettings.PerformSaveAction();
            if (_restartFlag)
            {
                // Cleared before asking, so answering No does not prompt again on the next save
                // unless a restart-relevant control changes again.
                _restartFlag = false;
                // Any answer other than Yes keeps the application running with the new settings
                // saved but not applied.
                DialogResult result = MessagePopup.Ask(toolBarGeneralSettings.Title, Messages.ApplicationNeedRestartAsk);
                if (result == DialogResult.Yes)
                {
                    // Application.Restart ends this process. Nothing after a Yes answer should
                    // expect to keep running.
                    Application.Restart();
                }
            }
        }
        #endregion

        #region [IView implementation]
        /// <summary>
        /// Inherited method <see cref="IView.BindData">IView.BindData</see>.
        /// </summary>
        public void BindData()
        {
            // Each data-bound control must be subscribed to receive its model value. A new bound
            // control needs a line here and a matching one in Unload.
            ModelManager.Instance.Subscribe(toolBarGeneralSettings);
            // The module check boxes are not subscribed one by one. Only their group box,
            // gpbModules, is passed here.
            ModelManager.Instance.Subscribe(gpbModules);
            ModelManager.Instance.Subscribe(dhModel);
            // Subscribing the privilege holder lets its ValueChanged event drive Editable. Without
            // this line the view would stay read-only.
            ModelManager.Instance.Subscribe(dhAccessPrivilege);
            ModelManager.Instance.Subscribe(btnBaseDataDirectory);
            ModelManager.Instance.Subscribe(dplyStartDataTime);
            ModelManager.Instance.Subscribe(ckbStartDataTime);
            ModelManager.Instance.Subscribe(ckbShowDRIWeight);
            ModelManager.Instance.Subscribe(ckbHmiHideOnShadow);
            ModelManager.Instance.Subscribe(ckbLedsInAlarms);
            ModelManager.Instance.Subscribe(btnSoundDuration);
            ModelManager.Instance.Subscribe(ckbRecomSample);
            ModelManager.Instance.Subscribe(btnRecomDuration);
            ModelManager.Instance.Subscribe(ckbSmartFnotActive);
            ModelManager.Instance.Subscribe(btnSmartFnotActiveDuration);
            ModelManager.Instance.Subscribe(btnSmartFnotActiveTimeout);
            ModelManager.Instance.Subscribe(ckbOffGasInAlarms);
            ModelManager.Instance.Subscribe(btnOffGasSoundDuration);
        }


        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="IView" /> is active.
        /// </summary>
        /// <value><c>true</c> if active; otherwise, <c>false</c>.</value>
        public Boolean Active
        {
            // Reflects the last value set, not whether a parent has hidden the control.
            get { return _active; }
            // Sets visibility together with the active state. The stamp resets only on activation,
            // so IdleTime counts from the most recent time the view was shown.
            set
            {
                _active = value;
                // Hiding happens on every false set, but the stamp below is left alone, so
                // IdleTime keeps growing while hidden.
                Visible = value;
                if (_active)
                {
                    _activeStamp = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Gets the amount of time since the active stamp have been updated.
        /// </summary>
        /// <value>The amount of time since the active stamp have been updated.</value>
        public TimeSpan IdleTime
        {
            // Measured with the local clock. If the system clock is set back past the stamp, the
            // result is negative.
            get { return DateTime.Now.Subtract(_activeStamp); }
        }

        /// <summary>
        /// Inherited method <see cref="IView.Unload">IView.Unload</see>.
        /// </summary>
        public void Unload()
        {
            // Releases model subscriptions and shortcut rows. The control itself stays alive for
            // the Dispose method below.
            ModelManager.Instance.Unsubscribe(this);
            // Both the view itself and its component container are also passed to Unsubscribe,
            // along with the widgets.
            ModelManager.Instance.Unsubscribe(components);
            ModelManager.Instance.Unsubscribe(toolBarGeneralSettings);
            ModelManager.Instance.Unsubscribe(gpbModules);
            ModelManager.Instance.Unsubscribe(dhModel);
            ModelManager.Instance.Unsubscribe(btnBaseDataDirectory);
            ModelManager.Instance.Unsubscribe(dplyStartDataTime);
            ModelManager.Instance.Unsubscribe(ckbStartDataTime);
            ModelManager.Instance.Unsubscribe(ckbShowDRIWeight);
            ModelManager.Instance.Unsubscribe(ckbHmiHideOnShadow);
            ModelManager.Instance.Unsubscribe(ckbLedsInAlarms);
            ModelManager.Instance.Unsubscribe(btnSoundDuration);
            ModelManager.Instance.Unsubscribe(ckbRecomSample);
            ModelManager.Instance.Unsubscribe(btnRecomDuration);
            ModelManager.Instance.Unsubscribe(ckbSmartFnotActive);
            ModelManager.Instance.Unsubscribe(btnSmartFnotActiveDuration);
            ModelManager.Instance.Unsubscribe(btnSmartFnotActiveTimeout);
            ModelManager.Instance.Unsubscribe(ckbOffGasInAlarms);
            ModelManager.Instance.Unsubscribe(btnOffGasSoundDuration);
            // Rows are cleared last. After Unload the panel is empty until the next model change
            // rebuilds it.
            ClearShortcutItems();
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip and both data holders, because they were constructed
            // with it. Child controls, including any shortcut rows still in the panel, are
            // disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Methods auto-generated by designer.")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralSettings));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.btnSystemSettings = new Burners.Widgets.CustomGroupBox();
            this.ckbHmiHideOnShadow = new Burners.Widgets.Data.CheckBoxDisplay();
            this.lblShadowMode = new Burners.Widgets.CustomLabel();
            this.ckbShowDRIWeight = new Burners.Widgets.Data.CheckBoxDisplay();
            this.customLabel1 = new Burners.Widgets.CustomLabel();
            this.ckbStartDataTime = new Burners.Widgets.Data.CheckBoxDisplay();
            this.btnSelectStartDataTime = new Burners.Widgets.CustomButton();
            this.dplyStartDataTime = new Burners.Widgets.Data.DateTimeDisplay();
            this.lblStartDataTime = new Burners.Widgets.CustomLabel();
            this.lblBaseDataDirectoryWarnning = new Burners.Widgets.BlinkingLabel();
            this.btnBaseDataDirectory = new Burners.Widgets.Data.StringInput();
            this.lblBaseDataDirectory = new Burners.Widgets.CustomLabel();
            this.tabPageMenu = new System.Windows.Forms.TabPage();
            this.gpbShortcuts = new Burners.Widgets.CustomGroupBox();
            this.pnlShortcutsList = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlShortcutsCommands = new System.Windows.Forms.Panel();
            this.btnAddShortcut = new Burners.Widgets.CustomButton();
            this.tabModules = new System.Windows.Forms.TabPage();
            this.gpbModules = new Burners.Widgets.CustomGroupBox();
            this.ckbEnergyAndMassBalance = new Burners.Widgets.Data.CheckBoxDisplay();
            this.lblEnergyAndMassBalance = new Burners.Widgets.CustomLabel();
            this.ckbAbnormalWaterVapor = new Burners.Widgets.Data.CheckBoxDisplay();
            this.lblAbnormalWaterVapor = new Burners.Widgets.CustomLabel();
            this.ckbSlagAnalysis = new Burners.Widgets.Data.CheckBoxDisplay();
            this.ckbEnergyBalance = new Burners.Widgets.Data.CheckBoxDisplay();
            this.ckbCarbonEstimation = new Burners.Widgets.Data.CheckBoxDisplay();
            this.lblSlagAnalysis = new Burners.Widgets.CustomLabel();
            this.lblEnergyBalance = new Burners.Widgets.CustomLabel();
            this.lblModulesEnabled = new Burners.Widgets.CustomLabel();
            this.lblCarbonEstimation = new Burners.Widgets.CustomLabel();
            this.tabAlarms = new System.Windows.Forms.TabPage();
            this.gpbAlarms = new Burners.Widgets.CustomGroupBox();
            this.lblOffGasSoundUnits = new Burners.Widgets.CustomLabel();
            this.btnOffGasSoundDuration = new Burners.Widgets.Data.NumericInput();
            this.ckbOffGasInAlarms = new Burners.Widgets.Data.CheckBoxDisplay();
            this.lblOffGasAlarm = new Burners.Widgets.CustomLabel();
            this.btnSmartFnotActiveTimeout = new Burners.Widgets.Data.NumericInput();
            this.lblSFDurationUnits = new Burners.Widgets.CustomLabel();
            this.btnSmartFnotActiveDuration = new Burners.Widgets.Data.NumericInput();
            this.ckbSmartFnotActive = new Burners.Widgets.Data.CheckBoxDisplay();
            this.lblSmartFnotActive = new Burners.Widgets.CustomLabel();
            this.lblTimeout = new Burners.Widgets.CustomLabel();
            this.lblDuration = new Burners.Widgets.CustomLabel();
            this.lblRecomDurationUnits = new Burners.Widgets.CustomLabel();
            this.btnRecomDuration = new Burners.Widgets.Data.NumericInput();
            this.ckbRecomSample = new Burners.Widgets.Data.CheckBoxDisplay();
            this.lblRecomSample = new Burners.Widgets.CustomLabel();
            this.lblSoundDurationUnits = new Burners.Widgets.CustomLabel();
            this.btnSoundDuration = new Burners.Widgets.Data.NumericInput();
            this.ckbLedsInAlarms = new Burners.Widgets.Data.CheckBoxDisplay();
            this.lblLedsInAlarms = new Burners.Widgets.CustomLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolBarGeneralSettings = new Burners.UI.Compounds.ModelToolBar();
            this.dhAccessPrivilege = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhModel = new Burners.Widgets.Data.DataHolder(this.components);
            this.pnlMain.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.btnSystemSettings.SuspendLayout();
            this.tabPageMenu.SuspendLayout();
            this.gpbShortcuts.SuspendLayout();
            this.pnlShortcutsCommands.SuspendLayout();
            this.tabModules.SuspendLayout();
            this.gpbModules.SuspendLayout();
            this.tabAlarms.SuspendLayout();
            this.gpbAlarms.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.tabControl);
            this.pnlMain.Name = "pnlMain";
            this.toolTip.SetToolTip(this.pnlMain, resources.GetString("pnlMain.ToolTip"));
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageGeneral);
            this.tabControl.Controls.Add(this.tabPageMenu);
            this.tabControl.Controls.Add(this.tabModules);
            this.tabControl.Controls.Add(this.tabAlarms);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.toolTip.SetToolTip(this.tabControl, resources.GetString("tabControl.ToolTip"));
            // 
            // tabPageGeneral
            // 
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Controls.Add(this.btnSystemSettings);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.toolTip.SetToolTip(this.tabPageGeneral, resources.GetString("tabPageGeneral.ToolTip"));
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // btnSystemSettings
            // 
            resources.ApplyResources(this.btnSystemSettings, "btnSystemSettings");
            this.btnSystemSettings.Controls.Add(this.ckbHmiHideOnShadow);
            this.btnSystemSettings.Controls.Add(this.lblShadowMode);
            this.btnSystemSettings.Controls.Add(this.ckbShowDRIWeight);
            this.btnSystemSettings.Controls.Add(this.customLabel1);
            this.btnSystemSettings.Controls.Add(this.ckbStartDataTime);
            this.btnSystemSettings.Controls.Add(this.btnSelectStartDataTime);
            this.btnSystemSettings.Controls.Add(this.dplyStartDataTime);
            this.btnSystemSettings.Controls.Add(this.lblStartDataTime);
            this.btnSystemSettings.Controls.Add(this.lblBaseDataDirectoryWarnning);
            this.btnSystemSettings.Controls.Add(this.btnBaseDataDirectory);
            this.btnSystemSettings.Controls.Add(this.lblBaseDataDirectory);
            this.btnSystemSettings.Name = "btnSystemSettings";
            this.toolTip.SetToolTip(this.btnSystemSettings, resources.GetString("btnSystemSettings.ToolTip"));
            // 
            // ckbHmiHideOnShadow
            // 
            resources.ApplyResources(this.ckbHmiHideOnShadow, "ckbHmiHideOnShadow");
            this.ckbHmiHideOnShadow.DataSourcePath = "Edit.GeneralSettings.HmiHideOnShadow";
            this.ckbHmiHideOnShadow.Name = "ckbHmiHideOnShadow";
            this.ckbHmiHideOnShadow.ValueChangedUI += new System.EventHandler(this.control_ValueChangedUI);
            // 
            // lblShadowMode
            // 
            resources.ApplyResources(this.lblShadowMode, "lblShadowMode");
            this.lblShadowMode.BackColor2 = System.Drawing.Color.White;
            this.lblShadowMode.Name = "lblShadowMode";
            this.toolTip.SetToolTip(this.lblShadowMode, resources.GetString("lblShadowMode.ToolTip"));
            // 
            // ckbShowDRIWeight
            // 
            resources.ApplyResources(this.ckbShowDRIWeight, "ckbShowDRIWeight");
            this.ckbShowDRIWeight.DataSourcePath = "Edit.GeneralSettings.ShowDRIWeight";
            this.ckbShowDRIWeight.Name = "ckbShowDRIWeight";
            this.ckbShowDRIWeight.ValueChangedUI += new System.EventHandler(this.ToRestartControl_ValueChangedUI);
            // 
            // customLabel1
            // 
            resources.ApplyResources(this.customLabel1, "customLabel1");
            this.customLabel1.BackColor2 = System.Drawing.Color.White;
            this.customLabel1.Name = "customLabel1";
            this.toolTip.SetToolTip(this.customLabel1, resources.GetString("customLabel1.ToolTip"));
            // 
            // ckbStartDataTime
            // 
            resources.ApplyResources(this.ckbStartDataTime, "ckbStartDataTime");
            this.ckbStartDataTime.DataSourcePath = "Edit.GeneralSettings.EnabledStartDataTime";
            this.ckbStartDataTime.Name = "ckbStartDataTime";
            this.ckbStartDataTime.ValueChangedUI += new System.EventHandler(this.control_ValueChangedUI);
            // 
            // btnSelectStartDataTime
            // 
            resources.ApplyResources(this.btnSelectStartDataTime, "btnSelectStartDataTime");
            this.btnSelectStartDataTime.Name = "btnSelectStartDataTime";
            this.toolTip.SetToolTip(this.btnSelectStartDataTime, resources.GetString("btnSelectStartDataTime.ToolTip"));
            this.btnSelectStartDataTime.VisualStyle = Burners.Widgets.ButtonStyle.SystemButton;
            this.btnSelectStartDataTime.Click += new System.EventHandler(this.btnSelectStartDataTime_Click);
            // 
            // dplyStartDataTime
            // 
            resources.ApplyResources(this.dplyStartDataTime, "dplyStartDataTime");
            this.dplyStartDataTime.DataSourcePath = "Edit.GeneralSettings.StartDataTime";
            this.dplyStartDataTime.Name = "dplyStartDataTime";
            this.dplyStartDataTime.Value = new System.DateTime(((long)(0)));
            // 
            // lblStartDataTime
            // 
            resources.ApplyResources(this.lblStartDataTime, "lblStartDataTime");
            this.lblStartDataTime.BackColor2 = System.Drawing.Color.White;
            this.lblStartDataTime.Name = "lblStartDataTime";
            this.toolTip.SetToolTip(this.lblStartDataTime, resources.GetString("lblStartDataTime.ToolTip"));
            // 
            // lblBaseDataDirectoryWarnning
            // 
            resources.ApplyResources(this.lblBaseDataDirectoryWarnning, "lblBaseDataDirectoryWarnning");
            this.lblBaseDataDirectoryWarnning.BlinkColor2 = System.Drawing.Color.DimGray;
            this.lblBaseDataDirectoryWarnning.Name = "lblBaseDataDirectoryWarnning";
            this.lblBaseDataDirectoryWarnning.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolTip.SetToolTip(this.lblBaseDataDirectoryWarnning, resources.GetString("lblBaseDataDirectoryWarnning.ToolTip"));
            // 
            // btnBaseDataDirectory
            // 
            resources.ApplyResources(this.btnBaseDataDirectory, "btnBaseDataDirectory");
            this.btnBaseDataDirectory.DataSourcePath = "Edit.GeneralSettings.BaseDataDirectory";
            this.btnBaseDataDirectory.Name = "btnBaseDataDirectory";
            this.btnBaseDataDirectory.ValueChangedUI += new System.EventHandler(this.control_ValueChangedUI);
            // 
            // lblBaseDataDirectory
            // 
            resources.ApplyResources(this.lblBaseDataDirectory, "lblBaseDataDirectory");
            this.lblBaseDataDirectory.BackColor2 = System.Drawing.Color.White;
            this.lblBaseDataDirectory.Name = "lblBaseDataDirectory";
            this.toolTip.SetToolTip(this.lblBaseDataDirectory, resources.GetString("lblBaseDataDirectory.ToolTip"));
            // 
            // tabPageMenu
            // 
            resources.ApplyResources(this.tabPageMenu, "tabPageMenu");
            this.tabPageMenu.Controls.Add(this.gpbShortcuts);
            this.tabPageMenu.Name = "tabPageMenu";
            this.toolTip.SetToolTip(this.tabPageMenu, resources.GetString("tabPageMenu.ToolTip"));
            this.tabPageMenu.UseVisualStyleBackColor = true;
            // 
            // gpbShortcuts
            // 
            resources.ApplyResources(this.gpbShortcuts, "gpbShortcuts");
            this.gpbShortcuts.Controls.Add(this.pnlShortcutsList);
            this.gpbShortcuts.Controls.Add(this.pnlShortcutsCommands);
            this.gpbShortcuts.Name = "gpbShortcuts";
            this.gpbShortcuts.TitleFadeColor = System.Drawing.Color.Gray;
            this.toolTip.SetToolTip(this.gpbShortcuts, resources.GetString("gpbShortcuts.ToolTip"));
            this.gpbShortcuts.UseVisualStyle = false;
            // 
            // pnlShortcutsList
            // 
            resources.ApplyResources(this.pnlShortcutsList, "pnlShortcutsList");
            this.pnlShortcutsList.ForeColor = System.Drawing.Color.Black;
            this.pnlShortcutsList.Name = "pnlShortcutsList";
            this.toolTip.SetToolTip(this.pnlShortcutsList, resources.GetString("pnlShortcutsList.ToolTip"));
            // 
            // pnlShortcutsCommands
            // 
            resources.ApplyResources(this.pnlShortcutsCommands, "pnlShortcutsCommands");
            this.pnlShortcutsCommands.BackColor = System.Drawing.Color.LightGray;
            this.pnlShortcutsCommands.Controls.Add(this.btnAddShortcut);
            this.pnlShortcutsCommands.Name = "pnlShortcutsCommands";
            this.toolTip.SetToolTip(this.pnlShortcutsCommands, resources.GetString("pnlShortcutsCommands.ToolTip"));
            // 
            // btnAddShortcut
            // 
            resources.ApplyResources(this.btnAddShortcut, "btnAddShortcut");
            this.btnAddShortcut.Name = "btnAddShortcut";
            this.toolTip.SetToolTip(this.btnAddShortcut, resources.GetString("btnAddShortcut.ToolTip"));
            this.btnAddShortcut.VisualStyle = Burners.Widgets.ButtonStyle.SystemButton;
            this.btnAddShortcut.Click += new System.EventHandler(this.btnAddShortcut_Click);
            // 
            // tabModules
            // 
            resources.ApplyResources(this.tabModules, "tabModules");
            this.tabModules.Controls.Add(this.gpbModules);
            this.tabModules.Name = "tabModules";
            this.toolTip.SetToolTip(this.tabModules, resources.GetString("tabModules.ToolTip"));
            this.tabModules.UseVisualStyleBackColor = true;
            // 
            // gpbModules
            // 
            resources.ApplyResources(this.gpbModules, "gpbModules");
            this.gpbModules.Controls.Add(this.ckbEnergyAndMassBalance);
            this.gpbModules.Controls.Add(this.lblEnergyAndMassBalance);
            this.gpbModules.Controls.Add(this.ckbAbnormalWaterVapor);
            this.gpbModules.Controls.Add(this.lblAbnormalWaterVapor);
            this.gpbModules.Controls.Add(this.ckbSlagAnalysis);
            this.gpbModules.Controls.Add(this.ckbEnergyBalance);
            this.gpbModules.Controls.Add(this.ckbCarbonEstimation);
            this.gpbModules.Controls.Add(this.lblSlagAnalysis);
            this.gpbModules.Controls.Add(this.lblEnergyBalance);
            this.gpbModules.Controls.Add(this.lblModulesEnabled);
            this.gpbModules.Controls.Add(this.lblCarbonEstimation);
            this.gpbModules.Name = "gpbModules";
            this.toolTip.SetToolTip(this.gpbModules, resources.GetString("gpbModules.ToolTip"));
            // 
            // ckbEnergyAndMassBalance
            // 
            resources.ApplyResources(this.ckbEnergyAndMassBalance, "ckbEnergyAndMassBalance");
            this.ckbEnergyAndMassBalance.DataSourcePath = "Edit.GeneralSettings.ModuleRules.[Name=EnergyAndMassBalance].Enabled";
            this.ckbEnergyAndMassBalance.Name = "ckbEnergyAndMassBalance";
            this.ckbEnergyAndMassBalance.ValueChangedUI += new System.EventHandler(this.ToRestartControl_ValueChangedUI);
            // 
            // lblEnergyAndMassBalance
            // 
            resources.ApplyResources(this.lblEnergyAndMassBalance, "lblEnergyAndMassBalance");
            this.lblEnergyAndMassBalance.BackColor2 = System.Drawing.Color.White;
            this.lblEnergyAndMassBalance.Name = "lblEnergyAndMassBalance";
            this.toolTip.SetToolTip(this.lblEnergyAndMassBalance, resources.GetString("lblEnergyAndMassBalance.ToolTip"));
            // 
            // ckbAbnormalWaterVapor
            // 
            resources.ApplyResources(this.ckbAbnormalWaterVapor, "ckbAbnormalWaterVapor");
            this.ckbAbnormalWaterVapor.DataSourcePath = "Edit.GeneralSettings.ModuleRules.[Name=WaterLeak].Enabled";
            this.ckbAbnormalWaterVapor.Name = "ckbAbnormalWaterVapor";
            this.ckbAbnormalWaterVapor.ValueChangedUI += new System.EventHandler(this.ToRestartControl_ValueChangedUI);
            // 
            // lblAbnormalWaterVapor
            // 
            resources.ApplyResources(this.lblAbnormalWaterVapor, "lblAbnormalWaterVapor");
            this.lblAbnormalWaterVapor.BackColor2 = System.Drawing.Color.White;
            this.lblAbnormalWaterVapor.Name = "lblAbnormalWaterVapor";
            this.toolTip.SetToolTip(this.lblAbnormalWaterVapor, resources.GetString("lblAbnormalWaterVapor.ToolTip"));
            // 
            // ckbSlagAnalysis
            // 
            resources.ApplyResources(this.ckbSlagAnalysis, "ckbSlagAnalysis");
            this.ckbSlagAnalysis.DataSourcePath = "Edit.GeneralSettings.ModuleRules.[Name=SlagAnalysis].Enabled";
            this.ckbSlagAnalysis.Name = "ckbSlagAnalysis";
            this.ckbSlagAnalysis.ValueChangedUI += new System.EventHandler(this.ToRestartControl_ValueChangedUI);
            // 
            // ckbEnergyBalance
            // 
            resources.ApplyResources(this.ckbEnergyBalance, "ckbEnergyBalance");
            this.ckbEnergyBalance.DataSourcePath = "Edit.GeneralSettings.ModuleRules.[Name=EnergyBalance].Enabled";
            this.ckbEnergyBalance.Name = "ckbEnergyBalance";
            this.ckbEnergyBalance.ValueChangedUI += new System.EventHandler(this.ToRestartControl_ValueChangedUI);
            // 
            // ckbCarbonEstimation
            // 
            resources.ApplyResources(this.ckbCarbonEstimation, "ckbCarbonEstimation");
            this.ckbCarbonEstimation.DataSourcePath = "Edit.GeneralSettings.ModuleRules.[Name=CarbonEstimation].Enabled";
            this.ckbCarbonEstimation.Name = "ckbCarbonEstimation";
            this.ckbCarbonEstimation.ValueChangedUI += new System.EventHandler(this.ToRestartControl_ValueChangedUI);
            // 
            // lblSlagAnalysis
            // 
            resources.ApplyResources(this.lblSlagAnalysis, "lblSlagAnalysis");
            this.lblSlagAnalysis.BackColor2 = System.Drawing.Color.White;
            this.lblSlagAnalysis.Name = "lblSlagAnalysis";
            this.toolTip.SetToolTip(this.lblSlagAnalysis, resources.GetString("lblSlagAnalysis.ToolTip"));
            // 
            // lblEnergyBalance
            // 
            resources.ApplyResources(this.lblEnergyBalance, "lblEnergyBalance");
            this.lblEnergyBalance.BackColor2 = System.Drawing.Color.White;
            this.lblEnergyBalance.Name = "lblEnergyBalance";
            this.toolTip.SetToolTip(this.lblEnergyBalance, resources.GetString("lblEnergyBalance.ToolTip"));
            // 
            // lblModulesEnabled
            // 
            resources.ApplyResources(this.lblModulesEnabled, "lblModulesEnabled");
            this.lblModulesEnabled.BackColor2 = System.Drawing.Color.White;
            this.lblModulesEnabled.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblModulesEnabled.Name = "lblModulesEnabled";
            this.toolTip.SetToolTip(this.lblModulesEnabled, resources.GetString("lblModulesEnabled.ToolTip"));
            // 
            // lblCarbonEstimation
            // 
            resources.ApplyResources(this.lblCarbonEstimation, "lblCarbonEstimation");
            this.lblCarbonEstimation.BackColor2 = System.Drawing.Color.White;
            this.lblCarbonEstimation.Name = "lblCarbonEstimation";
            this.toolTip.SetToolTip(this.lblCarbonEstimation, resources.GetString("lblCarbonEstimation.ToolTip"));
            // 
            // tabAlarms
            // 
            resources.ApplyResources(this.tabAlarms, "tabAlarms");
            this.tabAlarms.Controls.Add(this.gpbAlarms);
            this.tabAlarms.Name = "tabAlarms";
            this.toolTip.SetToolTip(this.tabAlarms, resources.GetString("tabAlarms.ToolTip"));
            this.tabAlarms.UseVisualStyleBackColor = true;
            // 
            // gpbAlarms
            // 
            resources.ApplyResources(this.gpbAlarms, "gpbAlarms");
            this.gpbAlarms.Controls.Add(this.lblOffGasSoundUnits);
            this.gpbAlarms.Controls.Add(this.btnOffGasSoundDuration);
            this.gpbAlarms.Controls.Add(this.ckbOffGasInAlarms);
            this.gpbAlarms.Controls.Add(this.lblOffGasAlarm);
            this.gpbAlarms.Controls.Add(this.btnSmartFnotActiveTimeout);
            this.gpbAlarms.Controls.Add(this.lblSFDurationUnits);
            this.gpbAlarms.Controls.Add(this.btnSmartFnotActiveDuration);
            this.gpbAlarms.Controls.Add(this.ckbSmartFnotActive);
            this.gpbAlarms.Controls.Add(this.lblSmartFnotActive);
            this.gpbAlarms.Controls.Add(this.lblTimeout);
            this.gpbAlarms.Controls.Add(this.lblDuration);
            this.gpbAlarms.Controls.Add(this.lblRecomDurationUnits);
            this.gpbAlarms.Controls.Add(this.btnRecomDuration);
            this.gpbAlarms.Controls.Add(this.ckbRecomSample);
            this.gpbAlarms.Controls.Add(this.lblRecomSample);
            this.gpbAlarms.Controls.Add(this.lblSoundDurationUnits);
            this.gpbAlarms.Controls.Add(this.btnSoundDuration);
            this.gpbAlarms.Controls.Add(this.ckbLedsInAlarms);
            this.gpbAlarms.Controls.Add(this.lblLedsInAlarms);
            this.gpbAlarms.Name = "gpbAlarms";
            this.toolTip.SetToolTip(this.gpbAlarms, resources.GetString("gpbAlarms.ToolTip"));
            // 
            // lblOffGasSoundUnits
            // 
            resources.ApplyResources(this.lblOffGasSoundUnits, "lblOffGasSoundUnits");
            this.lblOffGasSoundUnits.BackColor2 = System.Drawing.Color.White;
            this.lblOffGasSoundUnits.BorderColor = System.Drawing.Color.Transparent;
            this.lblOffGasSoundUnits.Name = "lblOffGasSoundUnits";
            this.toolTip.SetToolTip(this.lblOffGasSoundUnits, resources.GetString("lblOffGasSoundUnits.ToolTip"));
            // 
            // btnOffGasSoundDuration
            // 
            resources.ApplyResources(this.btnOffGasSoundDuration, "btnOffGasSoundDuration");
            this.btnOffGasSoundDuration.DataSourcePath = "Edit.GeneralSettings.OffGasAlarmSoundDuration";
            this.btnOffGasSoundDuration.Format = "0";
            this.btnOffGasSoundDuration.MaxValue = "1000";
            this.btnOffGasSoundDuration.Name = "btnOffGasSoundDuration";
            this.btnOffGasSoundDuration.NumericType = Burners.Widgets.Data.NumericType.IntegerNumeric;
            this.btnOffGasSoundDuration.ValueChangedUI += new System.EventHandler(this.control_ValueChangedUI);
            // 
            // ckbOffGasInAlarms
            // 
            resources.ApplyResources(this.ckbOffGasInAlarms, "ckbOffGasInAlarms");
            this.ckbOffGasInAlarms.DataSourcePath = "Edit.GeneralSettings.OffGasInAlarms";
            this.ckbOffGasInAlarms.Name = "ckbOffGasInAlarms";
            this.ckbOffGasInAlarms.ValueChangedUI += new System.EventHandler(this.control_ValueChangedUI);
            // 
            // lblOffGasAlarm
            // 
            resources.ApplyResources(this.lblOffGasAlarm, "lblOffGasAlarm");
            this.lblOffGasAlarm.BackColor2 = System.Drawing.Color.White;
            this.lblOffGasAlarm.Name = "lblOffGasAlarm";
            this.toolTip.SetToolTip(this.lblOffGasAlarm, resources.GetString("lblOffGasAlarm.ToolTip"));
            // 
            // btnSmartFnotActiveTimeout
            // 
            resources.ApplyResources(this.btnSmartFnotActiveTimeout, "btnSmartFnotActiveTimeout");
            this.btnSmartFnotActiveTimeout.DataSourcePath = "Edit.GeneralSettings.SmartFnotActiveTimeout";
            this.btnSmartFnotActiveTimeout.Format = "0";
            this.btnSmartFnotActiveTimeout.MaxValue = "300";
            this.btnSmartFnotActiveTimeout.MinValue = "1";
            this.btnSmartFnotActiveTimeout.Name = "btnSmartFnotActiveTimeout";
            this.btnSmartFnotActiveTimeout.NumericType = Burners.Widgets.Data.NumericType.IntegerNumeric;
            this.btnSmartFnotActiveTimeout.ValueChangedUI += new System.EventHandler(this.control_ValueChangedUI);
            // 
            // lblSFDurationUnits
            // 
            resources.ApplyResources(this.lblSFDurationUnits, "lblSFDurationUnits");
            this.lblSFDurationUnits.BackColor2 = System.Drawing.Color.White;
            this.lblSFDurationUnits.BorderColor = System.Drawing.Color.Transparent;
            this.lblSFDurationUnits.Name = "lblSFDurationUnits";
            this.toolTip.SetToolTip(this.lblSFDurationUnits, resources.GetString("lblSFDurationUnits.ToolTip"));
            // 
            // btnSmartFnotActiveDuration
            // 
            resources.ApplyResources(this.btnSmartFnotActiveDuration, "btnSmartFnotActiveDuration");
            this.btnSmartFnotActiveDuration.DataSourcePath = "Edit.GeneralSettings.SmartFnotActiveSoundDuration";
            this.btnSmartFnotActiveDuration.Format = "0";
            this.btnSmartFnotActiveDuration.MaxValue = "1000";
            this.btnSmartFnotActiveDuration.Name = "btnSmartFnotActiveDuration";
            this.btnSmartFnotActiveDuration.NumericType = Burners.Widgets.Data.NumericType.IntegerNumeric;
            this.btnSmartFnotActiveDuration.ValueChangedUI += new System.EventHandler(this.control_ValueChangedUI);
            // 
            // ckbSmartFnotActive
            // 
            resources.ApplyResources(this.ckbSmartFnotActive, "ckbSmartFnotActive");
            this.ckbSmartFnotActive.DataSourcePath = "Edit.GeneralSettings.SmartFnotActive";
            this.ckbSmartFnotActive.Name = "ckbSmartFnotActive";
            this.ckbSmartFnotActive.ValueChangedUI += new System.EventHandler(this.control_ValueChangedUI);
            // 
            // lblSmartFnotActive
            // 
            resources.ApplyResources(this.lblSmartFnotActive, "lblSmartFnotActive");
            this.lblSmartFnotActive.Name = "lblSmartFnotActive";
            this.toolTip.SetToolTip(this.lblSmartFnotActive, resources.GetString("lblSmartFnotActive.ToolTip"));
            // 
            // lblTimeout
            // 
            resources.ApplyResources(this.lblTimeout, "lblTimeout");
            this.lblTimeout.BackColor2 = System.Drawing.Color.White;
            this.lblTimeout.Name = "lblTimeout";
            this.toolTip.SetToolTip(this.lblTimeout, resources.GetString("lblTimeout.ToolTip"));
            // 
            // lblDuration
            // 
            resources.ApplyResources(this.lblDuration, "lblDuration");
            this.lblDuration.BackColor2 = System.Drawing.Color.White;
            this.lblDuration.Name = "lblDuration";
            this.toolTip.SetToolTip(this.lblDuration, resources.GetString("lblDuration.ToolTip"));
            // 
            // lblRecomDurationUnits
            // 
            resources.ApplyResources(this.lblRecomDurationUnits, "lblRecomDurationUnits");
            this.lblRecomDurationUnits.BackColor2 = System.Drawing.Color.White;
            this.lblRecomDurationUnits.BorderColor = System.Drawing.Color.Transparent;
            this.lblRecomDurationUnits.Name = "lblRecomDurationUnits";
            this.toolTip.SetToolTip(this.lblRecomDurationUnits, resources.GetString("lblRecomDurationUnits.ToolTip"));
            // 
            // btnRecomDuration
            // 
            resources.ApplyResources(this.btnRecomDuration, "btnRecomDuration");
            this.btnRecomDuration.DataSourcePath = "Edit.GeneralSettings.RecommendSoundDuration";
            this.btnRecomDuration.Format = "0";
            this.btnRecomDuration.MaxValue = "1000";
            this.btnRecomDuration.Name = "btnRecomDuration";
            this.btnRecomDuration.NumericType = Burners.Widgets.Data.NumericType.IntegerNumeric;
            this.btnRecomDuration.ValueChangedUI += new System.EventHandler(this.control_ValueChangedUI);
            // 
            // ckbRecomSample
            // 
            resources.ApplyResources(this.ckbRecomSample, "ckbRecomSample");
            this.ckbRecomSample.DataSourcePath = "Edit.GeneralSettings.RecommendSample";
            this.ckbRecomSample.Name = "ckbRecomSample";
            this.ckbRecomSample.ValueChangedUI += new System.EventHandler(this.control_ValueChangedUI);
            // 
            // lblRecomSample
            // 
            resources.ApplyResources(this.lblRecomSample, "lblRecomSample");
            this.lblRecomSample.BackColor2 = System.Drawing.Color.White;
            this.lblRecomSample.Name = "lblRecomSample";
            this.toolTip.SetToolTip(this.lblRecomSample, resources.GetString("lblRecomSample.ToolTip"));
            // 
            // lblSoundDurationUnits
            // 
            resources.ApplyResources(this.lblSoundDurationUnits, "lblSoundDurationUnits");
            this.lblSoundDurationUnits.BackColor2 = System.Drawing.Color.White;
            this.lblSoundDurationUnits.BorderColor = System.Drawing.Color.Transparent;
            this.lblSoundDurationUnits.Name = "lblSoundDurationUnits";
            this.toolTip.SetToolTip(this.lblSoundDurationUnits, resources.GetString("lblSoundDurationUnits.ToolTip"));
            // 
            // btnSoundDuration
            // 
            resources.ApplyResources(this.btnSoundDuration, "btnSoundDuration");
            this.btnSoundDuration.DataSourcePath = "Edit.GeneralSettings.SoundDuration";
            this.btnSoundDuration.Format = "0";
            this.btnSoundDuration.MaxValue = "1000";
            this.btnSoundDuration.Name = "btnSoundDuration";
            this.btnSoundDuration.NumericType = Burners.Widgets.Data.NumericType.IntegerNumeric;
            this.btnSoundDuration.ValueChangedUI += new System.EventHandler(this.control_ValueChangedUI);
            // 
            // ckbLedsInAlarms
            // 
            resources.ApplyResources(this.ckbLedsInAlarms, "ckbLedsInAlarms");
            this.ckbLedsInAlarms.DataSourcePath = "Edit.GeneralSettings.LedsInAlarms";
            this.ckbLedsInAlarms.Name = "ckbLedsInAlarms";
            this.ckbLedsInAlarms.ValueChangedUI += new System.EventHandler(this.control_ValueChangedUI);
            // 
            // lblLedsInAlarms
            // 
            resources.ApplyResources(this.lblLedsInAlarms, "lblLedsInAlarms");
            this.lblLedsInAlarms.BackColor2 = System.Drawing.Color.White;
            this.lblLedsInAlarms.Name = "lblLedsInAlarms";
            this.toolTip.SetToolTip(this.lblLedsInAlarms, resources.GetString("lblLedsInAlarms.ToolTip"));
            // 
            // toolBarGeneralSettings
            // 
            resources.ApplyResources(this.toolBarGeneralSettings, "toolBarGeneralSettings");
            this.toolBarGeneralSettings.BasePath = "Edit.GeneralSettings";
            this.toolBarGeneralSettings.Editable = false;
            this.toolBarGeneralSettings.InputStateBaseControl = null;
            this.toolBarGeneralSettings.Name = "toolBarGeneralSettings";
            this.toolBarGeneralSettings.PerformSaveButtonAction = false;
            this.toolBarGeneralSettings.Title = "General Settings";
            this.toolTip.SetToolTip(this.toolBarGeneralSettings, resources.GetString("toolBarGeneralSettings.ToolTip"));
            this.toolBarGeneralSettings.UpdateDataInputState = true;
            this.toolBarGeneralSettings.SaveButtonPressed += new System.EventHandler(this.toolBarGeneralSettings_SaveButtonPressed);
            // 
            // dhAccessPrivilege
            // 
            this.dhAccessPrivilege.DataSourcePath = "Access.Privilege";
            this.dhAccessPrivilege.ValueChanged += new System.EventHandler(this.dhAccessPrivilege_ValueChanged);
            // 
            // dhModel
            // 
            this.dhModel.DataSourcePath = "GeneralSettings";
            this.dhModel.ValueChanged += new System.EventHandler(this.dhModel_ValueChanged);
            // 
            // GeneralSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.toolBarGeneralSettings);
            this.Name = "GeneralSettings";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.pnlMain.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.btnSystemSettings.ResumeLayout(false);
            this.btnSystemSettings.PerformLayout();
            this.tabPageMenu.ResumeLayout(false);
            this.gpbShortcuts.ResumeLayout(false);
            this.pnlShortcutsCommands.ResumeLayout(false);
            this.tabModules.ResumeLayout(false);
            this.gpbModules.ResumeLayout(false);
            this.gpbModules.PerformLayout();
            this.tabAlarms.ResumeLayout(false);
            this.gpbAlarms.ResumeLayout(false);
            this.gpbAlarms.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container created first in InitializeComponent. It owns the tooltip and both data
        /// holders and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Flow panel whose child order becomes the saved shortcut order. Its rows must match the
        /// entries of _shortcutItems.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel pnlShortcutsList;
        private Burners.Widgets.CustomButton btnAddShortcut;
        private System.Windows.Forms.Panel pnlMain;
        private Burners.Widgets.CustomGroupBox gpbShortcuts;
        private System.Windows.Forms.Panel pnlShortcutsCommands;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageMenu;
        private Burners.Widgets.CustomGroupBox btnSystemSettings;
        private Burners.Widgets.Data.CheckBoxDisplay ckbStartDataTime;
        private Burners.Widgets.CustomButton btnSelectStartDataTime;
        /// <summary>
        /// Display only. The date handler writes to its DataSourcePath directly, with no direct
        /// edit from this control.
        /// </summary>
        private Burners.Widgets.Data.DateTimeDisplay dplyStartDataTime;
        private Burners.Widgets.CustomLabel lblStartDataTime;
        private Burners.Widgets.BlinkingLabel lblBaseDataDirectoryWarnning;
        private Burners.Widgets.Data.StringInput btnBaseDataDirectory;
        private Burners.Widgets.CustomLabel lblBaseDataDirectory;
        /// <summary>
        /// Its BasePath, Edit.GeneralSettings, is the prefix used for the Shortcuts node. Its
        /// PerformSaveButtonAction is false, so the save runs in this class's handler.
        /// </summary>
        private ModelToolBar toolBarGeneralSettings;
        /// <summary>
        /// Bound to Access.Privilege. Its value is read as an AccessPrivilege to turn editing on or
        /// off.
        /// </summary>
        private Burners.Widgets.Data.DataHolder dhAccessPrivilege;
        /// <summary>
        /// Bound to GeneralSettings. Each change rebuilds the shortcut rows.
        /// </summary>
        private Burners.Widgets.Data.DataHolder dhModel;
        /// <summary>
        /// Wired to the restart handler, so toggling it leads to a restart prompt on the next save.
        /// </summary>
        private Burners.Widgets.Data.CheckBoxDisplay ckbShowDRIWeight;
        private Burners.Widgets.CustomLabel customLabel1;
        private System.Windows.Forms.TabPage tabModules;
        private Burners.Widgets.CustomGroupBox gpbModules;
        /// <summary>
        /// Each module check box binds to the Enabled field of the ModuleRules entry selected by
        /// Name. All five raise the restart handler.
        /// </summary>
        private Burners.Widgets.Data.CheckBoxDisplay ckbEnergyAndMassBalance;
        private Burners.Widgets.CustomLabel lblEnergyAndMassBalance;
        private Burners.Widgets.Data.CheckBoxDisplay ckbAbnormalWaterVapor;
        private Burners.Widgets.CustomLabel lblAbnormalWaterVapor;
        private Burners.Widgets.Data.CheckBoxDisplay ckbSlagAnalysis;
        private Burners.Widgets.Data.CheckBoxDisplay ckbEnergyBalance;
        private Burners.Widgets.Data.CheckBoxDisplay ckbCarbonEstimation;
        private Burners.Widgets.CustomLabel lblSlagAnalysis;
        private Burners.Widgets.CustomLabel lblEnergyBalance;
        private Burners.Widgets.CustomLabel lblModulesEnabled;
        private Burners.Widgets.CustomLabel lblCarbonEstimation;
        private Burners.Widgets.Data.CheckBoxDisplay ckbHmiHideOnShadow;
        private Burners.Widgets.CustomLabel lblShadowMode;
        private System.Windows.Forms.TabPage tabAlarms;
        private Burners.Widgets.CustomGroupBox gpbAlarms;
        /// <summary>
        /// Integer input limited to 1 to 300. The three sound duration inputs allow up to 1000 and
        /// set no minimum.
        /// </summary>
        private Burners.Widgets.Data.NumericInput btnSmartFnotActiveTimeout;
        private Burners.Widgets.CustomLabel lblSFDurationUnits;
        private Burners.Widgets.Data.NumericInput btnSmartFnotActiveDuration;
        private Burners.Widgets.Data.CheckBoxDisplay ckbSmartFnotActive;
        private Burners.Widgets.CustomLabel lblSmartFnotActive;
        private Burners.Widgets.CustomLabel lblTimeout;
        private Burners.Widgets.CustomLabel lblDuration;
        private Burners.Widgets.CustomLabel lblRecomDurationUnits;
        private Burners.Widgets.Data.NumericInput btnRecomDuration;
        private Burners.Widgets.Data.CheckBoxDisplay ckbRecomSample;
        private Burners.Widgets.CustomLabel lblRecomSample;
        private Burners.Widgets.CustomLabel lblSoundDurationUnits;
        private Burners.Widgets.Data.NumericInput btnSoundDuration;
        private Burners.Widgets.Data.CheckBoxDisplay ckbLedsInAlarms;
        private Burners.Widgets.CustomLabel lblLedsInAlarms;
        private Burners.Widgets.CustomLabel lblOffGasSoundUnits;
        /// <summary>
        /// Integer sound duration, limited to 1000, that only marks the toolbar modified.
        /// </summary>
        private Burners.Widgets.Data.NumericInput btnOffGasSoundDuration;
        private Burners.Widgets.Data.CheckBoxDisplay ckbOffGasInAlarms;
        private Burners.Widgets.CustomLabel lblOffGasAlarm;

        #endregion

    }
}
