/*
 * Lays out the save dialog: a reload button on top, the profile list, a strip with the profile's
 * name and description, and Save, To File and Cancel at the bottom. The constructor starts the
 * worker right after this layout, and its completion handler fills the list.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Burners.UI.Compounds.ProfileAnalysis;
using Burners.DataClient;
using Burners.UI.Properties;
using Burners.UI.Model;
using Burners.Widgets;

using Kernel.Message;
using CommonUtilities;
using Burners.Diagnostics;

namespace Burners.UI.Dialogs.AnalyssiProfile
{
    /// <summary>
    /// Dialog for saving analysis profiles
    /// </summary>
    public partial class SaveAnalysisProfile : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Choosing an item here takes that profile's name and sets the dialog result to OK.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel pnlProfiles;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.Panel pnlBottom;
        private Burners.Widgets.CustomButton btnToFile;
        private Burners.Widgets.CustomButton btnCancel;
        private Burners.Widgets.CustomButton btnSave;
        private Burners.Widgets.BevelControl bevelControl1;
        /// <summary>
        /// RunWorkerAsync throws while the worker is busy, so a delete during a load only sets the
        /// reload-pending flag.
        /// </summary>
        private System.ComponentModel.BackgroundWorker worker;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label lblDesc;
        /// <summary>
        /// Clicking this label opens an on-screen keyboard; the entered text becomes the profile
        /// name.
        /// </summary>
        private System.Windows.Forms.Label lblName;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveAnalysisProfile));
            this.pnlProfiles = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnReload = new System.Windows.Forms.Button();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.bevelControl1 = new Burners.Widgets.BevelControl();
            this.btnSave = new Burners.Widgets.CustomButton();
            this.btnToFile = new Burners.Widgets.CustomButton();
            this.btnCancel = new Burners.Widgets.CustomButton();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProfiles
            // 
            resources.ApplyResources(this.pnlProfiles, "pnlProfiles");
            this.pnlProfiles.BackColor = System.Drawing.Color.White;
            this.pnlProfiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProfiles.Name = "pnlProfiles";
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Controls.Add(this.btnReload);
            this.pnlTop.Name = "pnlTop";
            // 
            // btnReload
            // 
            resources.ApplyResources(this.btnReload, "btnReload");
            this.btnReload.Image = global::Burners.UI.Properties.Resources.Reload_16x16;
            this.btnReload.Name = "btnReload";
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // pnlBottom
            // 
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Controls.Add(this.bevelControl1);
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Controls.Add(this.btnToFile);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Name = "pnlBottom";
            // 
            // bevelControl1
            // 
            resources.ApplyResources(this.bevelControl1, "bevelControl1");
            this.bevelControl1.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl1.Name = "bevelControl1";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSave.Name = "btnSave";
            this.btnSave.VisualStyle = Burners.Widgets.ButtonStyle.Left;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnToFile
            // 
            resources.ApplyResources(this.btnToFile, "btnToFile");
            this.btnToFile.Name = "btnToFile";
            this.btnToFile.VisualStyle = Burners.Widgets.ButtonStyle.Middle;
            this.btnToFile.Click += new System.EventHandler(this.btnToFile_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.VisualStyle = Burners.Widgets.ButtonStyle.Right;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // worker
            // 
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // pnlInfo
            // 
            resources.ApplyResources(this.pnlInfo, "pnlInfo");
            this.pnlInfo.Controls.Add(this.pnlMain);
            this.pnlInfo.Name = "pnlInfo";
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.lblDesc);
            this.pnlMain.Controls.Add(this.lblName);
            this.pnlMain.Name = "pnlMain";
            // 
            // lblDesc
            // 
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.AutoEllipsis = true;
            this.lblDesc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDesc.Name = "lblDesc";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.AutoEllipsis = true;
            this.lblName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblName.Name = "lblName";
            this.lblName.Click += new System.EventHandler(this.lblName_Click);
            // 
            // SaveAnalysisProfile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlProfiles);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SaveAnalysisProfile";
            this.ShowIcon = false;
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
