/*
 * Edits the heat log variables in a VarsManagerTable and saves them either as the user's
 * configuration through ScreenManager or as the named system configuration on the web server.
 * UpdateView and Undo fill the table from ScreenManager's vars manager, and the table's
 * ValueChangedUI marks the page modified. Being modified shows the restart notice and enables Save
 * and Undo. Load system puts the server's XML into the table instead. Both save paths write the
 * table's XML and then ask whether to restart the application, and Save system stays hidden until
 * ShowSaveSystem is called.
 */
using System;
using System.Windows.Forms;
using Burners.Data.Entities;
using Burners.DataClient;
using Burners.Diagnostics;
using Burners.LogPackage;
using Burners.UI.Compounds.Infrastructure;
using Burners.UI.Properties;
using Burners.Widgets;
using Kernel.Message;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// The configuration of the heat log variables (limits, format, units): saved as the user's
    /// configuration (Save, then a restart) or as the system one on the web server, the same way
    /// HeatsTrendsVarsManagerEditor does for the heat trends variables.
    /// </summary>
    public class HeatLogVarsManagerEditor : UserControl
    {
        /// <summary>
        /// Name under which the system configuration is both read and written on the web server, so
        /// loading and saving must use the same one.
        /// </summary>
        private const string SystemConfigName = "BurnersVarsConfig";

        private CustomGroupBox customGroupBox;
        private VarsManagerTable varsManagerTable;
        private Panel pnlTop;
        private Label lblInfo;
        private CustomButton btnSave;
        private CustomButton btnUndo;
        private CustomButton btnLoadSystem;
        private CustomButton btnSaveSystem;

        public HeatLogVarsManagerEditor()
        {
            InitializeComponent();
        }

        public void UpdateView()
        {
            // Reloads every row from the vars manager in use, which drops any edits not yet saved;
            // Undo relies on this.
            varsManagerTable.LoadVarsManager(ScreenManager.Instance.VarsManager);
        }

        public void ShowSaveSystem()
        {
            btnSaveSystem.Visible = true;
        }

        public void HideSaveSystem()
        {
            btnSaveSystem.Visible = false;
        }

        private void SetModified(bool modified)
        {
            // One flag drives three controls: the restart notice is shown, and Save and Undo are
            // enabled, exactly while there are unsaved edits.
            lblInfo.Visible = btnSave.Enabled = btnUndo.Enabled = modified;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The result of Show is not used, so the save below goes ahead whatever the user does
            // with the disclaimer.
            MessagePopup.Show(customGroupBox.Title, Messages.UOMChangeDisclaimer);
            // The table builds a vars manager from its rows, and that manager's XML becomes the
            // user configuration.
            ScreenManager.Instance.SaveVarsConfig(varsManagerTable.GetVarsManager().ToXML());

            if (MessagePopup.Ask(customGroupBox.Title, Messages.ApplicationNeedRestartAsk) == DialogResult.Yes)
            {
                Application.Restart();
            }
            // Reached when the user answers No to the restart, so the notice and both buttons are
            // turned off.
            SetModified(false);
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            UpdateView();
            SetModified(false);
        }

        private void btnLoadSystem_Click(object sender, EventArgs e)
        {
            try
            {
                // A null result means no system configuration has been saved yet, and the user is
                // told to save an initial one.
                Composite systemConfigModel = WebClient.Instance.GetVarsConfigModel(SystemConfigName);
                if (systemConfigModel != null)
                {
                    // The system configuration is kept as XML text in the composite's "XML"
                    // property, the same property that Save system fills.
                    varsManagerTable.LoadVarsManager(new VarsManager(Convert.ToString(systemConfigModel.Properties["XML"])));
                    // Save is enabled so that the loaded system values can be kept as the user
                    // configuration, while Undo is left disabled.
                    lblInfo.Visible = btnSave.Enabled = true;
                    btnUndo.Enabled = false;
                }
                else
                {
                    MessagePopup.Show(customGroupBox.Title, Messages.NoSystemConfiguration_SaveInitial);
                }
            }
            catch (Exception ex)
            {
                // A failed request or unreadable XML is only logged, with no message shown to the
                // user.
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.Configuration", "VarsManager could not be loaded.", ex);
            }
        }

        private void btnSaveSystem_Click(object sender, EventArgs e)
        {
            // The manager is built once, so the server and the optional user copy get the same
            // XML.
            IVarsManager vm = varsManagerTable.GetVarsManager();
            Composite configModel = new Composite(SystemConfigName);
            configModel.Properties.Add("XML", vm.ToXML());

            // Only a successful server save leads to the question of also keeping the values as
            // the user configuration; on false nothing else happens.
            if (WebClient.Instance.SaveVarsConfigModel(configModel.Name, configModel))
            {
                if (MessagePopup.Ask(customGroupBox.Title, Messages.SaveAsUserConfigurationAsk) == DialogResult.Yes)
                {
                    ScreenManager.Instance.SaveVarsConfig(vm.ToXML());
                    if (MessagePopup.Ask(customGroupBox.Title, Messages.ApplicationNeedRestartAsk) == DialogResult.Yes)
                    {
                        Application.Restart();
                    }
                }
            }
        }

        private void varsManagerTable_ValueChangedUI(object sender, EventArgs e)
        {
            SetModified(true);
        }

        /// <summary>
        /// Every button is docked right with the same size, so in pnlTop the last one added, Save,
        /// sits at the far right and lblInfo fills the space left over.
        /// </summary>
        private CustomButton CreateButton(string name, string text, EventHandler click)
        {
            CustomButton button = new CustomButton();
            button.Dock = DockStyle.Right;
            button.Name = name;
            button.Size = new System.Drawing.Size(120, 36);
            button.Text = text;
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Save and Undo start disabled and Save system starts hidden, and the table's
        /// ValueChangedUI is wired here to mark the page modified.
        /// </summary>
        private void InitializeComponent()
        {
            this.customGroupBox = new Burners.Widgets.CustomGroupBox();
            this.varsManagerTable = new Burners.UI.Compounds.Infrastructure.VarsManagerTable();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnSave = CreateButton("btnSave", "Save", new System.EventHandler(this.btnSave_Click));
            this.btnUndo = CreateButton("btnUndo", "Undo", new System.EventHandler(this.btnUndo_Click));
            this.btnLoadSystem = CreateButton("btnLoadSystem", "Load system", new System.EventHandler(this.btnLoadSystem_Click));
            this.btnSaveSystem = CreateButton("btnSaveSystem", "Save system", new System.EventHandler(this.btnSaveSystem_Click));
            this.customGroupBox.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Text = Messages.ApplicationNeedRestartAsk;
            this.lblInfo.Visible = false;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblInfo);
            this.pnlTop.Controls.Add(this.btnSaveSystem);
            this.pnlTop.Controls.Add(this.btnLoadSystem);
            this.pnlTop.Controls.Add(this.btnUndo);
            this.pnlTop.Controls.Add(this.btnSave);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(800, 40);
            this.btnSave.Enabled = false;
            this.btnUndo.Enabled = false;
            this.btnSaveSystem.Visible = false;
            // 
            // varsManagerTable
            // 
            this.varsManagerTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.varsManagerTable.Name = "varsManagerTable";
            this.varsManagerTable.ShowUnits = true;
            this.varsManagerTable.ValueChangedUI += new System.EventHandler(this.varsManagerTable_ValueChangedUI);
            // 
            // customGroupBox
            // 
            this.customGroupBox.Controls.Add(this.varsManagerTable);
            this.customGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customGroupBox.Name = "customGroupBox";
            this.customGroupBox.Title = "Heat log variables";
            // 
            // HeatLogVarsManagerEditor
            // 
            this.Controls.Add(this.customGroupBox);
            this.Controls.Add(this.pnlTop);
            this.Name = "HeatLogVarsManagerEditor";
            this.Size = new System.Drawing.Size(1000, 600);
            this.customGroupBox.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
