/*
 * A modal dialog that edits a shortcut composite in place. The constructor fills the title and
 * pencil set fields from its properties and, when the web client is connected, lists the memento
 * names kept for the shortcut's Source. OK writes the trimmed values back only when both are
 * non-blank, and Cancel leaves the composite unchanged.
 */
using System;
using System.Windows.Forms;
using Burners.DataClient;
using Burners.UI.Properties;
using Burners.Widgets;
using Kernel.Message;

namespace Burners.UI.Compounds.Configuration
{
    /// <summary>
    /// Edits a heat chart shortcut of the menu: its title and the saved pencil set it opens (a
    /// memento of the shortcut's Source).
    /// </summary>
    public class UserHeatChartShortcutSettings : Form
    {
        private Label lblTitle;
        private TextBox txtTitle;
        private Label lblPencilSet;
        private ComboBox cmbPencilSet;
        private CustomButton btnOK;
        private CustomButton btnCancel;

        public UserHeatChartShortcutSettings(Composite model)
        {
            InitializeComponent();
            ScreenManager.SetWindowTitle(this, this.Text);
            Model = model;

            txtTitle.Text = (string)model.Properties["Title"];
            string source = (string)model.Properties["Source"];
            // When the client is offline the list stays empty, but a pencil set name can still be
            // typed into the combo box.
            if (WebClient.Instance.Connected)
            {
                string[] names = WebClient.Instance.GetMementoNames(source);
                // A null result adds no items and does not stop the dialog from opening.
                if (names != null) { cmbPencilSet.Items.AddRange(names); }
            }
            // Set after the items are loaded, so the stored name shows even if it is not among
            // them.
            cmbPencilSet.Text = (string)model.Properties["PencilSet"];
        }

        /// <summary>
        /// The shortcut edited; it holds the values entered once the form closes with OK.
        /// </summary>
        public Composite Model { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Trimming makes blank input count as empty: a title of "  " is rejected, and the
            // dialog stays open because DialogResult is left unset.
            if (string.IsNullOrEmpty(txtTitle.Text.Trim()) || string.IsNullOrEmpty(cmbPencilSet.Text.Trim()))
            {
                MessagePopup.Show(this.Text, Messages.CompleteAllFields);
                return;
            }
            // The model is written before DialogResult is set, so a caller that sees OK finds the
            // new values in place.
            Model.Properties["Title"] = txtTitle.Text.Trim();
            Model.Properties["PencilSet"] = cmbPencilSet.Text.Trim();
            // Setting DialogResult closes a form shown modally and returns this value to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblPencilSet = new System.Windows.Forms.Label();
            this.cmbPencilSet = new System.Windows.Forms.ComboBox();
            this.btnOK = new Burners.Widgets.CustomButton();
            this.btnCancel = new Burners.Widgets.CustomButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(100, 23);
            this.lblTitle.Text = "Title";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(118, 12);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(260, 23);
            // 
            // lblPencilSet
            // 
            this.lblPencilSet.Location = new System.Drawing.Point(12, 55);
            this.lblPencilSet.Name = "lblPencilSet";
            this.lblPencilSet.Size = new System.Drawing.Size(100, 23);
            this.lblPencilSet.Text = Resources.PencilSet;
            // 
            // cmbPencilSet
            // 
            this.cmbPencilSet.Location = new System.Drawing.Point(118, 52);
            this.cmbPencilSet.Name = "cmbPencilSet";
            this.cmbPencilSet.Size = new System.Drawing.Size(260, 23);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(278, 95);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 36);
            this.btnOK.Text = Resources.Ok;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(12, 95);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 36);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // UserHeatChartShortcutSettings
            // 
            this.ClientSize = new System.Drawing.Size(392, 143);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblPencilSet);
            this.Controls.Add(this.cmbPencilSet);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserHeatChartShortcutSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Heat chart shortcut";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
