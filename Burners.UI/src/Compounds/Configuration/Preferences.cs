/*
 * Edits the user's preferences and stores them in two places. The constructor builds the form,
 * then loads UserSettings.Default into it, clamping each number into its spin box's range. Save
 * copies every field back into the settings and saves them, then rewrites UserPreferences.dat. It
 * then passes the styles, the trend interval and the display filter straight to ScreenManager and
 * NumericDisplay. A language change takes effect only after a restart, which the user is asked to
 * allow.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Burners.Diagnostics;
using Burners.UI.Properties;
using Burners.Widgets;
using Burners.Widgets.Data;

namespace Burners.UI.Compounds.Configuration
{
    /// <summary>
    /// The user's preferences: language, looks of the widgets, trend refresh, display filter,
    /// heat number format and alarm sounds. Save keeps them in the user settings and in
    /// UserPreferences.dat (which ScreenManager reads at start-up, one value per line in its
    /// order) and applies what can change without a restart.
    /// </summary>
    public class Preferences : UserControl
    {
        private TableLayoutPanel pnlFields;
        private ComboBox cmbLanguage;
        private ComboBox cmbInputsStyle;
        private ComboBox cmbOutputsStyle;
        private ComboBox cmbGroupBoxStyle;
        private ComboBox cmbChartStyle;
        private NumericUpDown nudUpdateTrendsFreq;
        private NumericUpDown nudFilterAlpha;
        private CheckBox ckbTrace;
        private TextBox txtHeatNumberPrefix;
        private NumericUpDown nudHeatNumberMinDigits;
        private CheckBox ckbSoundOnWarningLevel;
        private CheckBox ckbSoundOnHighLevel;
        private CheckBox ckbSoundOnRecommend;
        private CheckBox ckbSoundOnSmartFnotActive;
        private CustomButton btnSave;

        public Preferences()
        {
            InitializeComponent();
            // LoadSettings must run after InitializeComponent, because the clamps read the Minimum
            // and Maximum set there.
            LoadSettings();
        }

        private void LoadSettings()
        {
            UserSettings settings = UserSettings.Default;
            cmbLanguage.Text = settings.Language;
            cmbInputsStyle.Text = settings.InputsVisualStyle;
            cmbOutputsStyle.Text = settings.OutputsVisualStyle;
            cmbGroupBoxStyle.Text = settings.GroupBoxVisualStyle;
            cmbChartStyle.Text = settings.ChartVisualStyle;
            // NumericUpDown.Value throws outside Minimum..Maximum, so the stored value is clamped
            // first. For example, 0 shows as 1 and 5000 shows as 3600.
            nudUpdateTrendsFreq.Value = Math.Max(nudUpdateTrendsFreq.Minimum, Math.Min(nudUpdateTrendsFreq.Maximum, settings.UpdateTrendsFreq));
            // Alpha is clamped to 0..1 as a double before the decimal cast, so a stored 1.3 shows
            // as 1.00.
            nudFilterAlpha.Value = (decimal)Math.Max(0.0, Math.Min(1.0, settings.FilterAlpha));
            ckbTrace.Checked = settings.Trace;
            txtHeatNumberPrefix.Text = settings.HeatNumberPrefix;
            // Same clamping into 1..12, so a stored 0 shows as 1.
            nudHeatNumberMinDigits.Value = Math.Max(nudHeatNumberMinDigits.Minimum, Math.Min(nudHeatNumberMinDigits.Maximum, settings.HeatNumberMinDigits));
            ckbSoundOnWarningLevel.Checked = settings.SoundOnWarningLevel;
            ckbSoundOnHighLevel.Checked = settings.SoundOnHighLevel;
            ckbSoundOnRecommend.Checked = settings.SoundOnRecommend;
            ckbSoundOnSmartFnotActive.Checked = settings.SoundOnSmartFnotActive;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            UserSettings settings = UserSettings.Default;
            // The comparison runs before Language is overwritten and ignores case. "EN-us" against
            // "en-US" counts as unchanged, so no restart is offered.
            bool languageChanged = !string.Equals(settings.Language, cmbLanguage.Text, StringComparison.OrdinalIgnoreCase);

            settings.Language = cmbLanguage.Text;
            settings.InputsVisualStyle = cmbInputsStyle.Text;
            settings.OutputsVisualStyle = cmbOutputsStyle.Text;
            settings.GroupBoxVisualStyle = cmbGroupBoxStyle.Text;
            settings.ChartVisualStyle = cmbChartStyle.Text;
            settings.UpdateTrendsFreq = (short)nudUpdateTrendsFreq.Value;
            settings.FilterAlpha = (double)nudFilterAlpha.Value;
            settings.Trace = ckbTrace.Checked;
            settings.HeatNumberPrefix = txtHeatNumberPrefix.Text;
            settings.HeatNumberMinDigits = (short)nudHeatNumberMinDigits.Value;
            settings.SoundOnWarningLevel = ckbSoundOnWarningLevel.Checked;
            settings.SoundOnHighLevel = ckbSoundOnHighLevel.Checked;
            settings.SoundOnRecommend = ckbSoundOnRecommend.Checked;
            settings.SoundOnSmartFnotActive = ckbSoundOnSmartFnotActive.Checked;
            // The settings are saved before the file is written, so a file failure below leaves
            // them saved.
            settings.Save();

            try
            {
                // The StreamWriter replaces any existing file rather than appending to it.
                using (StreamWriter writer = new StreamWriter(Util.ApplicationDataPath + @"\UserPreferences.dat"))
                {
                    // This line order differs from the field order: UpdateTrendsFreq comes before
                    // ChartVisualStyle, and the four sound flags are not written. The reader
                    // depends on exactly this sequence.
                    writer.WriteLine(settings.Language);
                    writer.WriteLine(settings.InputsVisualStyle);
                    writer.WriteLine(settings.OutputsVisualStyle);
                    writer.WriteLine(settings.GroupBoxVisualStyle);
                    // Numbers are written in the current culture, so FilterAlpha 0.25 appears as
                    // "0,25" where the comma is the decimal separator.
                    writer.WriteLine(settings.UpdateTrendsFreq.ToString(CultureInfo.CurrentCulture));
                    writer.WriteLine(settings.ChartVisualStyle);
                    writer.WriteLine(settings.Trace.ToString(CultureInfo.CurrentCulture));
                    writer.WriteLine(settings.FilterAlpha.ToString(CultureInfo.CurrentCulture));
                    writer.WriteLine(settings.HeatNumberPrefix);
                    writer.WriteLine(settings.HeatNumberMinDigits.ToString(CultureInfo.CurrentCulture));
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.Preferences", "UserPreferences could not be saved.", ex);
            }

            // These settings apply at once and run even if writing the file failed.
            ScreenManager.Instance.SetInputsVisualStyle(settings.InputsVisualStyle);
            ScreenManager.Instance.SetOutputsVisualStyle(settings.OutputsVisualStyle);
            ScreenManager.Instance.SetGroupBoxVisualStyle(settings.GroupBoxVisualStyle);
            ScreenManager.Instance.SetChartsVisualStyle(settings.ChartVisualStyle);
            ScreenManager.Instance.SetIntervalToUpdateTrends(settings.UpdateTrendsFreq);
            NumericDisplay.Alpha = settings.FilterAlpha;

            // Only a real language change asks. Answering No keeps the running language until the
            // next start.
            if (languageChanged && MessagePopup.Ask(Text, Messages.ApplicationNeedRestartAsk) == DialogResult.Yes)
            {
                Application.Restart();
            }
        }

        private void AddField(string caption, Control input)
        {
            // The post-increment returns the old count as the new row's index: the first call uses
            // row 0 and leaves RowCount at 1.
            int row = pnlFields.RowCount++;
            pnlFields.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            Label label = new Label();
            label.Text = caption;
            label.Dock = DockStyle.Fill;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            input.Dock = DockStyle.Fill;
            pnlFields.Controls.Add(label, 0, row);
            pnlFields.Controls.Add(input, 1, row);
        }

        /// <summary>
        /// Items are the WidgetStyle enum names. DropDownList stops free text, so a user choice is
        /// always one of them.
        /// </summary>
        private static ComboBox CreateStyleCombo()
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Items.AddRange(Enum.GetNames(typeof(WidgetStyle)));
            return combo;
        }

        /// <summary>
        /// The spin box ranges are set here before LoadSettings clamps to them. RowCount starts at
        /// 0 so that AddField numbers the rows from 0. btnSave is added last, so it docks to the
        /// bottom first and pnlFields fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFields = new System.Windows.Forms.TableLayoutPanel();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.cmbInputsStyle = CreateStyleCombo();
            this.cmbOutputsStyle = CreateStyleCombo();
            this.cmbGroupBoxStyle = CreateStyleCombo();
            this.cmbChartStyle = CreateStyleCombo();
            this.nudUpdateTrendsFreq = new System.Windows.Forms.NumericUpDown();
            this.nudFilterAlpha = new System.Windows.Forms.NumericUpDown();
            this.ckbTrace = new System.Windows.Forms.CheckBox();
            this.txtHeatNumberPrefix = new System.Windows.Forms.TextBox();
            this.nudHeatNumberMinDigits = new System.Windows.Forms.NumericUpDown();
            this.ckbSoundOnWarningLevel = new System.Windows.Forms.CheckBox();
            this.ckbSoundOnHighLevel = new System.Windows.Forms.CheckBox();
            this.ckbSoundOnRecommend = new System.Windows.Forms.CheckBox();
            this.ckbSoundOnSmartFnotActive = new System.Windows.Forms.CheckBox();
            this.btnSave = new Burners.Widgets.CustomButton();
            this.SuspendLayout();
            // 
            // inputs
            // 
            this.cmbLanguage.Items.Add("en-US");
            this.nudUpdateTrendsFreq.Minimum = 1;
            this.nudUpdateTrendsFreq.Maximum = 3600;
            this.nudFilterAlpha.DecimalPlaces = 2;
            this.nudFilterAlpha.Increment = 0.05M;
            this.nudFilterAlpha.Minimum = 0;
            this.nudFilterAlpha.Maximum = 1;
            this.nudHeatNumberMinDigits.Minimum = 1;
            this.nudHeatNumberMinDigits.Maximum = 12;
            // 
            // pnlFields
            // 
            this.pnlFields.ColumnCount = 2;
            this.pnlFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.pnlFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.pnlFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFields.Name = "pnlFields";
            this.pnlFields.RowCount = 0;
            AddField("Language", this.cmbLanguage);
            AddField("Inputs style", this.cmbInputsStyle);
            AddField("Outputs style", this.cmbOutputsStyle);
            AddField("Group boxes style", this.cmbGroupBoxStyle);
            AddField("Charts style", this.cmbChartStyle);
            AddField("Trends update frequency", this.nudUpdateTrendsFreq);
            AddField("Displays filter (alpha)", this.nudFilterAlpha);
            AddField("Trace", this.ckbTrace);
            AddField("Heat number prefix", this.txtHeatNumberPrefix);
            AddField("Heat number digits", this.nudHeatNumberMinDigits);
            AddField("Sound on warning level", this.ckbSoundOnWarningLevel);
            AddField("Sound on high level", this.ckbSoundOnHighLevel);
            AddField("Sound on recommended sample", this.ckbSoundOnRecommend);
            AddField("Sound on SmartFurnace not active", this.ckbSoundOnSmartFnotActive);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(500, 40);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // Preferences
            // 
            this.Controls.Add(this.pnlFields);
            this.Controls.Add(this.btnSave);
            this.Name = "Preferences";
            this.Size = new System.Drawing.Size(520, 560);
            this.ResumeLayout(false);
        }
    }
}
