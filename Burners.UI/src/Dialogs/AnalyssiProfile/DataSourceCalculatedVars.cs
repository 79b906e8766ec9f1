/*
 * Lays out the dialog's bottom button strip and wires OK and Close to their click handlers. The
 * configuration panel is not created here: the constructor that takes a configuration adds it
 * afterwards, docked to fill and brought to the front.
 */
using System;
using System.Windows.Forms;

using Burners.Widgets;
using Burners.UI.Properties;

using LogProcessor.Core.Configuration;
using LogProcessor.GUI.Configuration;

namespace Burners.UI.Dialogs.AnalyssiProfile
{
    /// <summary>
    /// Dialog parar set up a complete sntenece for log analysis
    /// </summary>
    public partial class DataSourceCalculatedVars : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlButtom;
        private Burners.Widgets.CustomButton btnOk;
        private Burners.Widgets.CustomButton btnClose;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK is also the AcceptButton, so Enter runs the same validation as a click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSourceCalculatedVars));
            this.pnlButtom = new System.Windows.Forms.Panel();
            this.btnOk = new Burners.Widgets.CustomButton();
            this.btnClose = new Burners.Widgets.CustomButton();
            this.pnlButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.btnOk);
            this.pnlButtom.Controls.Add(this.btnClose);
            resources.ApplyResources(this.pnlButtom, "pnlButtom");
            this.pnlButtom.Name = "pnlButtom";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.VisualStyle = Burners.Widgets.ButtonStyle.Left;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.VisualStyle = Burners.Widgets.ButtonStyle.Right;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DataSourceCalculatedVars
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnClose;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.pnlButtom);
            this.Name = "DataSourceCalculatedVars";
            this.pnlButtom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
