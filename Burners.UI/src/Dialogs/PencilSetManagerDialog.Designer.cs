namespace Burners.UI.Dialogs
{
    partial class PencilSetManagerDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PencilSetManagerDialog));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlPencilSets = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new Widgets.CustomButton();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnModify = new Widgets.CustomButton();
            this.btnDelete = new Widgets.CustomButton();
            this.btnCopy = new Widgets.CustomButton();
            this.btnNew = new Widgets.CustomButton();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnDone = new Widgets.CustomButton();
            this.btnNone = new Widgets.CustomButton();
            this.btnEdit = new Widgets.CustomButton();
            this.pnlMain.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.pnlPencilSets);
            this.pnlMain.Name = "pnlMain";
            // 
            // pnlPencilSets
            // 
            resources.ApplyResources(this.pnlPencilSets, "pnlPencilSets");
            this.pnlPencilSets.Name = "pnlPencilSets";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.VisualStyle = Widgets.ButtonStyle.Red;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Controls.Add(this.btnModify);
            this.pnlTop.Controls.Add(this.btnDelete);
            this.pnlTop.Controls.Add(this.btnCopy);
            this.pnlTop.Controls.Add(this.btnNew);
            this.pnlTop.Name = "pnlTop";
            // 
            // btnModify
            // 
            resources.ApplyResources(this.btnModify, "btnModify");
            this.btnModify.Name = "btnModify";
            this.btnModify.VisualStyle = Widgets.ButtonStyle.Blue_Medium;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.VisualStyle = Widgets.ButtonStyle.Red;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.VisualStyle = Widgets.ButtonStyle.Blue_Medium;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.VisualStyle = Widgets.ButtonStyle.Blue_Medium;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // pnlBottom
            // 
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Controls.Add(this.btnDone);
            this.pnlBottom.Controls.Add(this.btnNone);
            this.pnlBottom.Controls.Add(this.btnEdit);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Name = "pnlBottom";
            // 
            // btnDone
            // 
            resources.ApplyResources(this.btnDone, "btnDone");
            this.btnDone.Name = "btnDone";
            this.btnDone.VisualStyle = Widgets.ButtonStyle.Green;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnNone
            // 
            resources.ApplyResources(this.btnNone, "btnNone");
            this.btnNone.Name = "btnNone";
            this.btnNone.VisualStyle = Widgets.ButtonStyle.Green;
            this.btnNone.Click += new System.EventHandler(this.btnNone_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.VisualStyle = Widgets.ButtonStyle.Black;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // PencilSetManagerDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "PencilSetManagerDialog";
            this.pnlMain.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private Widgets.CustomButton btnCancel;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlBottom;
        private Widgets.CustomButton btnDelete;
        private Widgets.CustomButton btnCopy;
        private Widgets.CustomButton btnNew;
        private Widgets.CustomButton btnNone;
        private Widgets.CustomButton btnEdit;
        private Widgets.CustomButton btnDone;
        private System.Windows.Forms.FlowLayoutPanel pnlPencilSets;
        private Widgets.CustomButton btnModify;
    }
}
