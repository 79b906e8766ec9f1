/*
 * Lets the user edit a variable's display settings: value range and auto mode, frequency filter,
 * alarm limits, units and format. The Config setter wraps the given variable and fills the form
 * from it. Each control's handler then writes straight into that wrapper, so changes build up
 * while the dialog is open. Numeric fields are entered through a keypad whose bounds keep each
 * pair of limits ordered. OK or Cancel only sets DialogResult; reading Config back is left to the
 * caller.
 */
namespace Burners.UI.Dialogs {
        using System;
        using System.Windows.Forms;
        using Burners.LogPackage;
        using Burners.Data.Entities;
        using Burners.Widgets;        
        using Burners.Widgets.Data;
        using System.Collections.Generic;
        using Burners.Diagnostics;
        using Util = Burners.UI.Util;
        using Burners.Model;
        using Burners.UI.Properties;


        public partial class PencilConfigOptions : Form
        {
                /// <summary>
                /// The wrapper built in the Config setter; every handler reads and writes this
                /// object, not the one the caller assigned.
                /// </summary>
                private IVarConfigurable _config;

                public PencilConfigOptions() {
                        InitializeComponent();
                }

                /// <summary>
                /// The getter returns the VarConfig wrapper, not the object that was assigned.
                /// Assigning null fails on value.Id.
                /// </summary>
                public IVarConfigurable Config
                {
                        get { return _config; }
                        set {
                          _config = new VarConfig(value.Id, value);
                          // Must run before UpdateView, which picks the combo entry by
                          // IndexOf(_config.Units); with the list not yet filled, that lookup
                          // would return -1.
                          UpdateUnits();
                          UpdateView();
                        }
                }

                private void UpdateView() {
                        
                        Text = lblName.Text = Util.Translate(Variables.ResourceManager, _config.Id);
                        btnMin.Value = _config.MinLimit;
                        btnMax.Value = _config.MaxLimit;
                        // The filter checkbox has no separate setting: it counts as on whenever
                        // FreqFilter is non-zero, which is the rule ckbFilter_Click keeps.
                        ckbFilter.Checked =_config.FreqFilter != 0;
                        btnFilter.Value = _config.FreqFilter;
                        ckbShowInAxis.Checked = _config.ShowInAxis;
                        btnLEI.Value = _config.LEI;
                        btnLES.Value = _config.LES;
                        ckbShowLimits.Checked = _config.ShowLimits;
                        cmbUnits.SelectedIndex = cmbUnits.Items.IndexOf(_config.Units);
                        btnFormat.Value = _config.Format;
                }

                /// <summary>
                /// Rebuilds the unit choices. An empty entry always comes first. A variable with
                /// units gets its own unit followed by the ones UOMManager returns for it. If that
                /// lookup throws, the error is logged and the list stays as the empty entry plus
                /// the unit. A variable without units gets every known unit.
                /// </summary>
                private void UpdateUnits() {
                        cmbUnits.Items.Clear();
                        List<string> unitsList = new List<string>();
                        unitsList.Add("");
                        if (!string.IsNullOrEmpty(_config.Units)) {
                                unitsList.Add(_config.Units);
                                try {
                                        unitsList.AddRange(ScreenManager.Instance.UOMManager.GetUnits(_config.Units));
                                }
                                catch {
                                        Logger.Instance.Publish(Priority.Medium, DateTime.UtcNow, "UI.VarsConfig", string.Format(Resources.UnitIsNotDefined, _config.Units));
                                }
                        } 
                        else {
                                unitsList.AddRange(ScreenManager.Instance.UOMManager.GetAllUnits());
                        }
                        cmbUnits.Items.AddRange(unitsList.ToArray());
                }

                

                private void btnMax_Click(object sender, EventArgs e) {
                        // The lower bound stays 0.001 above the current minimum, so the range
                        // cannot invert; with a minimum of 10, the keypad accepts 10.001 to
                        // 500000.
                        KeypadResult res = Keypad.CaptureDouble((btnMin.DoubleValue + .001), 500000, btnMax.Text);
                        if (res.DialogResult == DialogResult.OK) {
                                // Notifications stay suspended while both MaxLimit and Auto change
                                // and resume only after the second write. Entering a manual limit
                                // always switches Auto off, both in the config and on the switch.
                                _config.SuspendNotifications();
                                _config.MaxLimit = res.DoubleValue;
                                btnMax.Value = _config.MaxLimit;
                                btnAuto.Value=_config.Auto = false;
                                _config.ResumeNotifications();
                        }
                }

                private void btnMin_Click(object sender, EventArgs e) {
                        // Mirrors btnMax_Click: the upper bound is the current maximum minus
                        // 0.001.
                        KeypadResult res = Keypad.CaptureDouble(-500000, (btnMax.DoubleValue - .001), btnMin.Text);
                        if (res.DialogResult == DialogResult.OK) {
                                _config.SuspendNotifications();
                                _config.MinLimit = res.DoubleValue;
                                btnMin.Value = _config.MinLimit;
                                btnAuto.Value =_config.Auto = false;
                                _config.ResumeNotifications();
                        }
                }

              

                private void btnFilter_Click(object sender, EventArgs e) {
                        // The bounds 0 to 1000 match the MaxValue set on this input.
                        KeypadResult res = Keypad.CaptureDouble(0, 1000, btnFilter.Text);
                        if (res.DialogResult == DialogResult.OK) {
                                _config.FreqFilter = res.DoubleValue;
                        }
                }
                

                private void ckbFilter_Click(object sender, EventArgs e) {
                        btnFilter.Visible = lblHz.Visible = ckbFilter.Checked;
                        // Turning the filter on starts it at 0.1 and turning it off stores 0, so
                        // the non-zero test in UpdateView still matches the checkbox.
                        btnFilter.Value = Config.FreqFilter = (ckbFilter.Checked) ? .1 : 0;
                }

                private void ckbShowInAxis_Click(object sender, EventArgs e) {
                        // Toggles the stored flag instead of reading the checkbox, which relies on
                        // UpdateView having synced the two when the dialog opened.
                        _config.ShowInAxis = !_config.ShowInAxis;
                }

                private void cmbUnits_SelectedIndexChanged(object sender, EventArgs e) {
                        _config.Units = cmbUnits.SelectedItem.ToString();
                }


                private void btnLEI_Click(object sender, EventArgs e) {
                        // The lower alarm limit must stay at least 0.001 below the upper one.
                        // Unlike the range limits, changing it leaves Auto alone.
                        KeypadResult res = Keypad.CaptureDouble(-500000, (btnLES.DoubleValue - .001), btnLEI.Text);
                        if (res.DialogResult == DialogResult.OK) {
                                _config.SuspendNotifications();
                                _config.LEI = res.DoubleValue;
                                btnLEI.Value = _config.LEI;                                
                                _config.ResumeNotifications();
                        }
                }

                private void btnLES_Click(object sender, EventArgs e) {
                        KeypadResult res = Keypad.CaptureDouble((btnLEI.DoubleValue + .001), 500000, btnLES.Text);
                        if (res.DialogResult == DialogResult.OK) {
                                _config.SuspendNotifications();
                                _config.LES = res.DoubleValue;
                                btnLES.Value = _config.LES;      
                                _config.ResumeNotifications();
                        }
                }

                private void ckbShowLimits_Click(object sender, EventArgs e) {
                        _config.ShowLimits = !_config.ShowLimits;
                }


                private void btnFormat_ValueChangedUI(object sender, EventArgs e) {
                        _config.Format = btnFormat.Value;
                }

                private void btnCancel_Click(object sender, EventArgs e) {
                        this.DialogResult = DialogResult.Cancel;
                }

                private void btnOK_Click(object sender, EventArgs e) {
                        // For a modal form, setting DialogResult closes it; no settings are
                        // applied here.
                        this.DialogResult = DialogResult.OK;
                }

                private void btnAuto_ValueChangedUI(object sender, EventArgs e) {
                  _config.Auto=btnAuto.Value;
                }
        }
}
