/*
 * Builds, checks and saves a log-processor configuration as XML. A configuration comes either from
 * an XML file chosen with Load or from columns read out of selected PX3, Burners or RPH log files;
 * both paths go through SetConfiguration, which hands it to the panel and enables Validate, Save
 * As and Preview. Checks are run by the panel, and their detail comes from a memory logger
 * registered at construction and cleared before each check. Saving writes the XML of _cfg to a
 * path chosen once through the save dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using LogProcessor.Core;
using LogProcessor.Core.Configuration;
using LogProcessor.Core.IO;

namespace LogProcessor.Tools
{
    public partial class LogProcessorSetup : Form
    {
        /// <summary>
        /// Empty until the save dialog's FileOk sets it; after that every Save As prompts to
        /// overwrite this path instead of opening the dialog again.
        /// </summary>
        private string _savePath;
        private Button[] _btnInputs;
        /// <summary>
        /// Receives the events logged through EventLogManager once the constructor registers it;
        /// the error branches read its last error entry.
        /// </summary>
        private MemoryEventLogger _logger = new MemoryEventLogger();

        public LogProcessorSetup()
        {
            InitializeComponent();
            _btnInputs = new Button[] { btnPX3Input, btnBurnersInput, btnRPHInput };
            EventLogManager.RegisterLogger(_logger);
        }

        /// <summary>
        /// The same setup around another configuration panel (PartialLogProcessorSetup), which
        /// takes the place and docking of the designer's one.
        /// </summary>
        protected LogProcessorSetup(LogProcessor.GUI.Configuration.PartialConfigurationPanel panel)
            : this()
        {
            panel.Dock = cfgPnl.Dock;
            panel.Padding = cfgPnl.Padding;
            panel.ShowOptions = cfgPnl.ShowOptions;
            Controls.Remove(cfgPnl);
            cfgPnl.Dispose();
            cfgPnl = panel;
            Controls.Add(cfgPnl);
            // Controls.Add puts the panel at the back of the z-order, where it would be docked
            // before the top panel and fill the whole client area under it; bringing it to the
            // front makes it dock last and take only the space below the top panel.
            cfgPnl.BringToFront();
        }

        /// <summary>
        /// A null configuration disables Validate, Save As and Preview; any other one is loaded
        /// into the panel and turns them on.
        /// </summary>
        private void SetConfiguration(LogProcessorConfiguration cfg)
        {
            _cfg = cfg;
            if (_cfg != null)
            {
                cfgPnl.LoadConfiguration(_cfg);
                btnValidate.Enabled = btnSaveAs.Enabled = btnPreview.Enabled = true;
                return;
            }
            btnValidate.Enabled = btnSaveAs.Enabled = btnPreview.Enabled = false;
        }

        /// <summary>
        /// Bolds the chosen input button, un-bolds the others and hides the input error icon and
        /// the Load button with its label; nothing in this form shows those two again.
        /// </summary>
        private void OnInputSelect(Button btn)
        {
            foreach (Button inputButton in _btnInputs)
            {
                inputButton.Font = new Font(inputButton.Font, FontStyle.Regular);
            }
            btn.Font = new Font(btn.Font, FontStyle.Bold);
            btnLoad.Visible = lblLoadPath.Visible = false;
            picInfoInput.Visible = false;
        }

        /// <summary>
        /// Serializes the configuration with no XML declaration, so the text starts at the root
        /// element.
        /// </summary>
        private string GetXml(LogProcessorConfiguration cfg)
        {
            var builder = new StringBuilder();
            var settings = new XmlWriterSettings();
            settings.Encoding = Encoding.ASCII;
            settings.OmitXmlDeclaration = true;
            using (XmlWriter writer = XmlWriter.Create(builder, settings))
            {
                cfg.WriteXml(writer);
            }
            // The builder holds the complete text only after the writer is disposed and flushed at
            // the end of the using block.
            return builder.ToString();
        }

        private void SaveXml()
        {
            string xml = GetXml(_cfg);
            // Needs both _savePath and _cfg set; Save As is enabled only with a configuration and
            // is the only way to reach this.
            File.WriteAllText(_savePath, xml);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDialogCfg.ShowDialog();
            if (result == DialogResult.OK)
            {
                lblLoadPath.Text = openFileDialogCfg.FileName;
                string xml = File.ReadAllText(openFileDialogCfg.FileName);
                try
                {
                    _cfg = LogProcessorConfiguration.LoadXML(xml);
                    SetConfiguration(_cfg);
                }
                catch (Exception)
                {
                    MessageBox.Show("The configuration is NOT VALID.", "Log Processor Configuration");
                    // The failure detail is the last error the registered logger recorded, shown
                    // with its inner data as the validate icon's tooltip.
                    EventLoggerItem lastError = _logger.ErrorLogs.Last();
                    toolTip.SetToolTip(picInfoValidate, lastError.Message + " " + lastError.InnerData);
                    picInfoValidate.Visible = true;
                }
            }
        }

        private void btnPX3Input_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDialogPX3Input.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    // Several files may be selected; the label shows only the first, while the
                    // reader collects columns from all of them into a new configuration.
                    lblInputPath.Text = openFileDialogPX3Input.FileNames[0];
                    var columns = new ColumnsCollection();
                    ILogInputReader reader = LogProcessor.PX3Log.PX3InputReader.NewDefault;
                    reader.PopulateColumns(openFileDialogPX3Input.FileNames, columns);
                    SetConfiguration(new LogProcessorConfiguration(columns));
                    // If PopulateColumns throws, SetConfiguration and this call are skipped, so
                    // the earlier configuration and highlighted button remain.
                    OnInputSelect(sender as Button);
                }
                catch (Exception ex)
                {
                    lblInputPath.Text = "The selected file could not be loaded. Check compatibility and file integrity.";
                    picInfoInput.Visible = true;
                    toolTip.SetToolTip(picInfoInput, ex.Message);
                }
            }
        }

        private void btnBurnersInput_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDialogBurnersInput.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    lblInputPath.Text = openFileDialogBurnersInput.FileNames[0];
                    var columns = new ColumnsCollection();
                    ILogInputReader reader = LogProcessor.Burners.BurnersInputReader.NewDefault;
                    reader.PopulateColumns(openFileDialogBurnersInput.FileNames, columns);
                    SetConfiguration(new LogProcessorConfiguration(columns));
                    OnInputSelect(sender as Button);
                }
                catch (Exception ex)
                {
                    lblInputPath.Text = "The selected file could not be loaded. Check compatibility and file integrity.";
                    picInfoInput.Visible = true;
                    toolTip.SetToolTip(picInfoInput, ex.Message);
                }
            }
        }

        private void btnRPHInput_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDialogRphInput.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    lblInputPath.Text = openFileDialogRphInput.FileNames[0];
                    var columns = new ColumnsCollection();
                    ILogInputReader reader = LogProcessor.Rph.RphInputReader.NewDefault;
                    reader.PopulateColumns(openFileDialogRphInput.FileNames, columns);
                    SetConfiguration(new LogProcessorConfiguration(columns));
                    OnInputSelect(sender as Button);
                }
                catch (Exception ex)
                {
                    lblInputPath.Text = "The selected file could not be loaded. Check compatibility and file integrity.";
                    picInfoInput.Visible = true;
                    toolTip.SetToolTip(picInfoInput, ex.Message);
                }
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (_cfg != null)
            {
                string xml = GetXml(_cfg);
                // Puts each tag on its own line for display; for example "<a><b/></a>" becomes the
                // three lines "<a>", "<b/>" and "</a>".
                xml = xml.Replace("><", string.Format(">{0}<", Environment.NewLine));
                var previewForm = new Form();
                var textBox = new RichTextBox();
                textBox.Text = xml;
                textBox.Dock = DockStyle.Fill;
                previewForm.Controls.Add(textBox);
                previewForm.Size = new Size(600, 400);
                previewForm.Show();
            }
        }

        private void btnValidate_Click(object sender, EventArgs e)
        {
            // Cleared first so that only errors logged during this validation are reported.
            _logger.Clear();
            string message;
            if (cfgPnl.FullValidation(out message))
            {
                MessageBox.Show("The configuration is OK.", "Log Processor Configuration");
                picInfoValidate.Visible = false;
                return;
            }
            MessageBox.Show("The configuration is NOT VALID.", "Log Processor Configuration");
            if (!string.IsNullOrEmpty(message))
            {
                toolTip.SetToolTip(picInfoValidate, message);
            }
            // A logged error replaces the message tooltip when both exist; with neither, the icon
            // is still shown with its earlier tooltip.
            if (_logger.ErrorLogs.Count > 0)
            {
                EventLoggerItem lastError = _logger.ErrorLogs.Last();
                toolTip.SetToolTip(picInfoValidate, lastError.Message + " " + lastError.InnerData);
            }
            picInfoValidate.Visible = true;
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            _logger.Clear();
            string message;
            // Saving needs only this syntax check, not the full validation the Validate button
            // runs.
            if (cfgPnl.ValidateSyntaxis(out message))
            {
                if (string.IsNullOrEmpty(_savePath))
                {
                    // The file is written by saveFileDialog_FileOk, not here; cancelling the
                    // dialog saves nothing.
                    saveFileDialog.ShowDialog();
                    return;
                }
                // Cancel leaves the existing file untouched.
                DialogResult result = MessageBox.Show("Would you like to override the file " + _savePath + "?", "Log Processor Configuration", MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    SaveXml();
                    return;
                }
            }
            else
            {
                MessageBox.Show("The configuration is NOT VALID.", "Log Processor Configuration");
                EventLoggerItem lastError = _logger.ErrorLogs.Last();
                toolTip.SetToolTip(picInfoValidate, lastError.Message + " " + lastError.InnerData);
                picInfoValidate.Visible = true;
            }
        }

        private void saveFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs only when a file name is confirmed; storing it sends later Save As clicks to
            // the overwrite prompt.
            _savePath = saveFileDialog.FileName;
            lblSaveAsPath.Text = _savePath;
            SaveXml();
        }
    }
}
