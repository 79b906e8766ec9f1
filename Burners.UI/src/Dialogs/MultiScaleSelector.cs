/*
 * Builds one scale panel per given signal, each bound to the object Copy returns rather than the
 * one passed in, and hands those objects back through Variables for the caller to read after OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Burners.LogPackage;
using Burners.UI.Compounds;
using Burners.UI.Properties;
using Burners.Widgets;

namespace Burners.UI.Dialogs
{
    /// <summary>
    /// The scales of several signals at once, one scale panel each. The panels edit copies:
    /// Variables holds the edited scales once the dialog closes with OK.
    /// </summary>
    public class MultiScaleSelector : Form
    {
        private FlowLayoutPanel pnlScales;
        private Panel pnlButtons;
        private CustomButton btnOK;
        private CustomButton btnCancel;

        private List<IVarConfigurable> _variables = new List<IVarConfigurable>();

        public MultiScaleSelector(IEnumerable<IVarConfigurable> variables)
        {
            InitializeComponent();
            ScreenManager.SetWindowTitle(this, this.Text);

            foreach (IVarConfigurable variable in variables)
            {
                // The same copy goes both into the list and to the panel, so Variables holds
                // exactly what the panels edited.
                IVarConfigurable copy = variable.Copy();
                _variables.Add(copy);
                pnlScales.Controls.Add(new PencilConfig(copy));
            }
        }

        /// <summary>
        /// The scales as edited, in the order given.
        /// </summary>
        public ICollection<IVarConfigurable> Variables
        {
            get { return _variables; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form, so ShowDialog returns OK.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.pnlScales = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOK = new Burners.Widgets.CustomButton();
            this.btnCancel = new Burners.Widgets.CustomButton();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlScales
            // 
            this.pnlScales.AutoScroll = true;
            this.pnlScales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScales.Name = "pnlScales";
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 36);
            this.btnOK.Text = Resources.Ok;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 36);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(800, 40);
            // 
            // MultiScaleSelector
            // 
            this.ClientSize = new System.Drawing.Size(800, 620);
            this.Controls.Add(this.pnlScales);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultiScaleSelector";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scales";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
