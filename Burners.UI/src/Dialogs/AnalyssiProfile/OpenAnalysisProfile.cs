/*
 * Builds the profile picker: a reload button on top, a flow panel for profile items, and From File
 * and Cancel buttons below. The constructor starts the worker right after this runs, so the
 * worker's events must be wired here first.
 */
using System;
using System.Windows.Forms;

using Burners.UI.Compounds.ProfileAnalysis;
using Burners.DataClient;
using Burners.UI.Properties;
using Burners.Widgets;
using Kernel.Message;

namespace Burners.UI.Dialogs.AnalyssiProfile
{
    public partial class OpenAnalysisProfile : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlBottom;
        private Burners.Widgets.CustomButton btnFromFile;
        private Burners.Widgets.CustomButton btnCancel;
        private System.Windows.Forms.FlowLayoutPanel pnlProfiles;
        /// <summary>
        /// RunWorkerAsync throws while the worker is busy, so a delete during a load only sets the
        /// reload-pending flag.
        /// </summary>
        private System.ComponentModel.BackgroundWorker worker;
        private System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.Panel pnlTop;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenAnalysisProfile));
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnFromFile = new Burners.Widgets.CustomButton();
            this.btnCancel = new Burners.Widgets.CustomButton();
            this.pnlProfiles = new System.Windows.Forms.FlowLayoutPanel();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.btnReload = new System.Windows.Forms.Button();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Controls.Add(this.btnFromFile);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Name = "pnlBottom";
            // 
            // btnFromFile
            // 
            resources.ApplyResources(this.btnFromFile, "btnFromFile");
            this.btnFromFile.Name = "btnFromFile";
            this.btnFromFile.VisualStyle = Burners.Widgets.ButtonStyle.Middle;
            this.btnFromFile.Click += new System.EventHandler(this.btnFromFile_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.VisualStyle = Burners.Widgets.ButtonStyle.Right;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlProfiles
            // 
            resources.ApplyResources(this.pnlProfiles, "pnlProfiles");
            this.pnlProfiles.BackColor = System.Drawing.Color.White;
            this.pnlProfiles.Name = "pnlProfiles";
            // 
            // worker
            // 
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // btnReload
            // 
            resources.ApplyResources(this.btnReload, "btnReload");
            this.btnReload.Image = global::Burners.UI.Properties.Resources.Reload_16x16;
            this.btnReload.Name = "btnReload";
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Controls.Add(this.btnReload);
            this.pnlTop.Name = "pnlTop";
            // 
            // OpenAnalysisProfile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.pnlProfiles);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "OpenAnalysisProfile";
            this.ShowIcon = false;
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
