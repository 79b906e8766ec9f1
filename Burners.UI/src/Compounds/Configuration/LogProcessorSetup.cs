/*
 * Shows the web server's LogProcessor configuration in a configuration panel, lets the user edit
 * it, and sends it back or asks for reprocessing. The constructor only builds the controls; the
 * panel stays empty until PerformLoadConfiguration fetches the XML, parses it and hands it to the
 * panel. Save validates the panel first, then writes its configuration to an XML string and sends
 * it. Reprocess asks the web server to recompute the calculated variables. Each server call first
 * checks WebClient.Instance.Connected.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Burners.DataClient;
using Burners.Diagnostics;
using Burners.UI.Properties;
using Burners.Widgets;
using LogProcessor.Core.Configuration;
using LogProcessor.GUI.Configuration;

namespace Burners.UI.Compounds.Configuration
{
    /// <summary>
    /// The calculated variables: the LogProcessor configuration of the web server, edited in the
    /// LogProcessor configuration panel, saved back (Save) and applied to the stored heats
    /// (Reprocess).
    /// </summary>
    public class LogProcessorSetup : UserControl
    {
        private ConfigurationPanel cfgPnl;
        private Panel pnlButtons;
        private CustomButton btnSave;
        private CustomButton btnReprocess;

        public LogProcessorSetup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the configuration of the web server into the panel.
        /// </summary>
        public void PerformLoadConfiguration()
        {
            // If the client is disconnected or the reply is empty, the panel keeps what it already
            // showed and no message appears.
            if (!WebClient.Instance.Connected) { return; }

            string xml = WebClient.Instance.GetLogProcessorConfiguration();
            if (string.IsNullOrEmpty(xml)) { return; }

            // A parse or load failure is only logged, not shown to the user.
            try
            {
                cfgPnl.LoadConfiguration(LogProcessorConfiguration.LoadXML(xml));
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.LogProcessorSetup", "Could not load the LogProcessor configuration", ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string explanation;
            // The explanation holds newline-separated messages, and each one becomes a line of the
            // popup list. Nothing is sent when validation fails.
            if (!cfgPnl.FullValidation(out explanation))
            {
                using (MessageListPopup popup = new MessageListPopup(explanation.Split('\n')))
                {
                    popup.ShowDialog(this);
                }
                return;
            }

            StringBuilder builder = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            // Disposing the writer flushes it into the builder, so builder.ToString() must run
            // after this block.
            using (XmlWriter writer = XmlWriter.Create(builder, settings))
            {
                cfgPnl.Configuration.WriteXml(writer);
            }

            // Because || short-circuits, nothing is sent when disconnected, and the same
            // cannot-save message is shown.
            if (!WebClient.Instance.Connected || !WebClient.Instance.SaveLogProcessorConfiguration(builder.ToString()))
            {
                MessagePopup.Show(Messages.CannotSaveModel);
            }
        }

        private void btnReprocess_Click(object sender, EventArgs e)
        {
            if (WebClient.Instance.Connected)
            {
                WebClient.Instance.ReprocessCalculatedVariables();
            }
            else
            {
                MessagePopup.Show(Messages.WebServerNotAvailable);
            }
        }

        /// <summary>
        /// Docking follows reverse add order. pnlButtons, added last, takes the bottom strip first
        /// and cfgPnl fills the rest. btnSave, added after btnReprocess, sits at the far right.
        /// </summary>
        private void InitializeComponent()
        {
            this.cfgPnl = new LogProcessor.GUI.Configuration.ConfigurationPanel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnSave = new Burners.Widgets.CustomButton();
            this.btnReprocess = new Burners.Widgets.CustomButton();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // cfgPnl
            // 
            this.cfgPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cfgPnl.Name = "cfgPnl";
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 36);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReprocess
            // 
            this.btnReprocess.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnReprocess.Name = "btnReprocess";
            this.btnReprocess.Size = new System.Drawing.Size(110, 36);
            this.btnReprocess.Text = "Reprocess";
            this.btnReprocess.Click += new System.EventHandler(this.btnReprocess_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnReprocess);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(800, 40);
            // 
            // LogProcessorSetup
            // 
            this.Controls.Add(this.cfgPnl);
            this.Controls.Add(this.pnlButtons);
            this.Name = "LogProcessorSetup";
            this.Size = new System.Drawing.Size(1000, 700);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
