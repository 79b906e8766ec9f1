/*
 * Shows a top-most menu whose buttons each open a screen by passing the button's Tag to
 * ScreenManager and then closing the menu. The constructor and Menu_Load choose which buttons
 * show, from the user's access privilege and from module rule flags in the model. Menu_Load also
 * adds one shortcut button for each entry under GeneralSettings.Shortcuts, with the model
 * composite kept in that button's Tag. Clicking a shortcut opens a heat chart screen addressed by
 * the composite's properties, and Menu_Leave empties the shortcut list again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Burners.UI;
using Burners.Widgets;
using Burners.DataClient;
using Burners.Model;
using Kernel.Message;

namespace Burners.UI.Dialogs
{
    public partial class Menu : Form
    {
        private Dictionary<string, CustomButton> _shortcuts = new Dictionary<string, CustomButton>();
        #region --[Constructors]-------------------------------------
        public Menu()
        {
            InitializeComponent();

            AccessPrivilege access = ModelManager.Instance.CurrentAccessPrivilege;
            // The privilege is read once at construction, so Upgrade stays shown only for Root or
            // Administrator for this menu's lifetime.
            btnUpgrade.Visible = (access == AccessPrivilege.Root || access == AccessPrivilege.Administrator);
        }
        #endregion

            #region --[Methods: Events Handler]------------------------
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_Click(object sender, EventArgs e)
        {
            // Each designer button's Tag holds the screen name to open, for example
            // "SlagAnalysis".
            string screen = (string)(sender as CustomButton).Tag;
            ScreenManager.Instance.ShowScreen(screen);
            Close();
        }

        private void Menu_Load(object sender, EventArgs e)
        {
            btnCarbonEstim.Visible = ModelManager.Instance.GetBoolValue("GeneralSettings.ModuleRules.[Name=CarbonEstimation].Enabled");

            btnEnergyBalance.Visible = ModelManager.Instance.GetBoolValue("GeneralSettings.ModuleRules.[Name=EnergyBalance].Enabled");
            // One flag drives both the slag analysis and performance buttons.
            btnSlagAnalysis.Visible = btnPerformance.Visible = ModelManager.Instance.GetBoolValue("GeneralSettings.ModuleRules.[Name=SlagAnalysis].Enabled");
            // Only WaterLeak is guarded by Contains, so when that setting is absent the button
            // keeps its designer visibility.
            if (ModelManager.Instance.Contains("GeneralSettings.ModuleRules.[Name=WaterLeak].Enabled"))
            {
                btnAbnormalWaterVapor.Visible = ModelManager.Instance.GetBoolValue("GeneralSettings.ModuleRules.[Name=WaterLeak].Enabled");
            }

            // This runs after the EnergyBalance rule, so an enabled EnergyAndMassBalance shows the
            // button even when EnergyBalance is off, and retargets its click to the
            // "EnergyAndMassBalance" screen. When it is disabled, the earlier setting stands.
            if( ModelManager.Instance.Contains("GeneralSettings.ModuleRules.[Name=EnergyAndMassBalance].Enabled"))
            {
                if( ModelManager.Instance.GetBoolValue("GeneralSettings.ModuleRules.[Name=EnergyAndMassBalance].Enabled"))
                {
                    this.btnEnergyBalance.Visible = true;
                    this.btnEnergyBalance.Tag = "EnergyAndMassBalance";
                }
            }
            // shortcuts...
            if (ModelManager.Instance.Contains("GeneralSettings.Shortcuts"))
            {
                Composite comp = ModelManager.Instance.GetComposite("GeneralSettings.Shortcuts");
                // With shortcuts the form widens to 500 to show the right panel, and with none it
                // shrinks to 360. If the Shortcuts setting is missing, the size is not changed
                // here.
                if (comp.Count > 0)
                {
                    this.pnlRight.Visible = true;
                    this.Size = new Size( 500, 441 );
                    
                    foreach (Composite m in ModelManager.Instance.GetComposite("GeneralSettings.Shortcuts"))
                    {
                        CustomButton shortcut = CreateShortcutButton(m);
                        this.pnlListCustom.Controls.Add(shortcut);
                    }
                }
                else
                {
                    this.pnlRight.Visible = false;
                    this.Size = new Size(360, 441);
                }
            }
        }

        private void ClearShortcutButtons()
        {
            pnlListCustom.Controls.Clear();

            string[] shortcuts = _shortcuts.Keys.ToArray();
            foreach (string i in shortcuts)
            {
                _shortcuts[i].Click -= this.btnCustom_Click;
                _shortcuts[i].Dispose();
            }
            _shortcuts.Clear();
        }

        #endregion

        #region --[Methods: Private]------------------------
        /// <summary>
        /// Builds a 100 by 40 button styled like the designer buttons, titled from the model's
        /// "Title" property.
        /// </summary>
        private CustomButton CreateShortcutButton(Composite model)
        {
            CustomButton shortcut = new CustomButton();
            shortcut.Text = (string)model.Properties["Title"];
            shortcut.Font = new Font(shortcut.Font, FontStyle.Bold);
            shortcut.Size = new Size(100, 40);
            shortcut.VisualStyle = ButtonStyle.Custom;
            shortcut.BackColor = Color.SteelBlue;
            shortcut.BackColor2 = Color.LightSteelBlue;
            shortcut.ForeColor = Color.White;
            // The composite is kept whole so btnCustom_Click can read its Type, PencilSet and
            // Source later.
            shortcut.Tag = model;
            shortcut.Click += this.btnCustom_Click;
            return shortcut;
        }

        private void btnCustom_Click(object sender, EventArgs e)
        {
            Composite shortcut = ((sender as CustomButton).Tag as Composite);
            // The type is stored as an int, so it is unboxed to int before the enum cast. Types
            // other than UserHeatChart open nothing, and the menu still closes.
            ShortcutType type = (ShortcutType)(int)shortcut.Properties["Type"];
            switch (type)
            {
            case ShortcutType.UserHeatChart:
                StringBuilder sb = new StringBuilder();
                // For PencilSet 3 and Source 2 this builds "$UserHeatChart[PencilSet=3,Source=2]". The
                // composite is also passed to the screen.
                sb.AppendFormat("${0}[", Enum.GetName(typeof(ShortcutType), type));
                sb.AppendFormat("PencilSet={0},", shortcut.Properties["PencilSet"]);
                sb.AppendFormat("Source={0}", shortcut.Properties["Source"]);
                sb.Append("]");
                ScreenManager.Instance.ShowScreen(sb.ToString(), shortcut);
                break;
            }
            Close();
        }

        private void Menu_Leave(object sender, EventArgs e)
        {
            // Leaving the form clears the shortcut panel, so a later Load rebuilds the list from
            // the current model.
            ClearShortcutButtons();
        }
        #endregion

    }
}
