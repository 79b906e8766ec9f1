using System.Drawing;
using System.Windows.Forms;
using Burners.Widgets;

namespace Burners.UI.Dialogs.AnalyssiProfile
{
    partial class ChartDataSourceOptionsDialog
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
            this.pnlButtom = new System.Windows.Forms.Panel();
            this.btnOk = new Burners.Widgets.CustomButton();
            this.btnClose = new Burners.Widgets.CustomButton();
            this.pnlGrouping = new Burners.Widgets.CustomGroupBox();
            this.lblVariables = new System.Windows.Forms.Label();
            this.lblGroupByVariable = new System.Windows.Forms.Label();
            this.lstGroupedVars = new System.Windows.Forms.ListBox();
            this.btnClearGroupVars = new System.Windows.Forms.Button();
            this.btnAddGroupVar = new System.Windows.Forms.Button();
            this.btnRemoveGroupVar = new System.Windows.Forms.Button();
            this.btnGroupBy = new Burners.Widgets.CustomButton();
            this.pnlButtom.SuspendLayout();
            this.pnlGrouping.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.btnOk);
            this.pnlButtom.Controls.Add(this.btnClose);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Location = new System.Drawing.Point(0, 218);
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(368, 50);
            this.pnlButtom.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(103, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 30);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.VisualStyle = Burners.Widgets.ButtonStyle.Green;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(189, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 30);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.VisualStyle = Burners.Widgets.ButtonStyle.Red;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlGrouping
            // 
            this.pnlGrouping.Controls.Add(this.btnGroupBy);
            this.pnlGrouping.Controls.Add(this.btnRemoveGroupVar);
            this.pnlGrouping.Controls.Add(this.btnClearGroupVars);
            this.pnlGrouping.Controls.Add(this.btnAddGroupVar);
            this.pnlGrouping.Controls.Add(this.lstGroupedVars);
            this.pnlGrouping.Controls.Add(this.lblVariables);
            this.pnlGrouping.Controls.Add(this.lblGroupByVariable);
            this.pnlGrouping.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlGrouping.Location = new System.Drawing.Point(31, 9);
            this.pnlGrouping.Name = "pnlGrouping";
            this.pnlGrouping.Size = new System.Drawing.Size(307, 200);
            this.pnlGrouping.TabIndex = 30;
            this.pnlGrouping.Title = "Grouping";
            this.pnlGrouping.TitleBackColor = System.Drawing.Color.Silver;
            this.pnlGrouping.TitleHeight = 24;
            this.pnlGrouping.UseVisualStyle = false;
            // 
            // lblVariables
            // 
            this.lblVariables.AutoSize = true;
            this.lblVariables.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblVariables.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVariables.Location = new System.Drawing.Point(15, 79);
            this.lblVariables.Name = "lblVariables";
            this.lblVariables.Size = new System.Drawing.Size(131, 16);
            this.lblVariables.TabIndex = 50;
            this.lblVariables.Text = "Grouped Variables:";
            this.lblVariables.Visible = false;
            // 
            // lblGroupByVariable
            // 
            this.lblGroupByVariable.AutoSize = true;
            this.lblGroupByVariable.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblGroupByVariable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGroupByVariable.Location = new System.Drawing.Point(15, 39);
            this.lblGroupByVariable.Name = "lblGroupByVariable";
            this.lblGroupByVariable.Size = new System.Drawing.Size(66, 16);
            this.lblGroupByVariable.TabIndex = 47;
            this.lblGroupByVariable.Text = "Group By";
            // 
            // lstGroupedVars
            // 
            this.lstGroupedVars.FormattingEnabled = true;
            this.lstGroupedVars.ItemHeight = 16;
            this.lstGroupedVars.Location = new System.Drawing.Point(15, 105);
            this.lstGroupedVars.Name = "lstGroupedVars";
            this.lstGroupedVars.Size = new System.Drawing.Size(280, 84);
            this.lstGroupedVars.TabIndex = 51;
            // 
            // btnClearGroupVars
            // 
            this.btnClearGroupVars.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClearGroupVars.Image = global::Burners.UI.Properties.Resources.Clean_24x24;
            this.btnClearGroupVars.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClearGroupVars.Location = new System.Drawing.Point(257, 72);
            this.btnClearGroupVars.Name = "btnClearGroupVars";
            this.btnClearGroupVars.Size = new System.Drawing.Size(38, 30);
            this.btnClearGroupVars.TabIndex = 53;
            this.btnClearGroupVars.UseVisualStyleBackColor = true;
            this.btnClearGroupVars.Click += new System.EventHandler(this.btnClearGroupVars_Click);
            // 
            // btnAddGroupVar
            // 
            this.btnAddGroupVar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAddGroupVar.Image = global::Burners.UI.Properties.Resources.Circle_Add_24x24;
            this.btnAddGroupVar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAddGroupVar.Location = new System.Drawing.Point(163, 72);
            this.btnAddGroupVar.Name = "btnAddGroupVar";
            this.btnAddGroupVar.Size = new System.Drawing.Size(38, 30);
            this.btnAddGroupVar.TabIndex = 52;
            this.btnAddGroupVar.UseVisualStyleBackColor = true;
            this.btnAddGroupVar.Click += new System.EventHandler(this.btnAddGroupVar_Click);
            // 
            // btnRemoveGroupVar
            // 
            this.btnRemoveGroupVar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnRemoveGroupVar.Image = global::Burners.UI.Properties.Resources.Trash_24x24;
            this.btnRemoveGroupVar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRemoveGroupVar.Location = new System.Drawing.Point(210, 72);
            this.btnRemoveGroupVar.Name = "btnRemoveGroupVar";
            this.btnRemoveGroupVar.Size = new System.Drawing.Size(38, 30);
            this.btnRemoveGroupVar.TabIndex = 54;
            this.btnRemoveGroupVar.UseVisualStyleBackColor = true;
            this.btnRemoveGroupVar.Click += new System.EventHandler(this.btnRemoveGroupVar_Click);
            // 
            // btnGroupBy
            // 
            this.btnGroupBy.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnGroupBy.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnGroupBy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGroupBy.Location = new System.Drawing.Point(87, 32);
            this.btnGroupBy.Name = "btnGroupBy";
            this.btnGroupBy.Size = new System.Drawing.Size(208, 30);
            this.btnGroupBy.TabIndex = 55;
            this.btnGroupBy.Text = "...";
            this.btnGroupBy.VisualStyle = Burners.Widgets.ButtonStyle.Silver;
            this.btnGroupBy.Click += new System.EventHandler(this.btnGroupBy_Click);
            // 
            // ChartDataSourceOptionsDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(368, 268);
            this.ControlBox = false;
            this.Controls.Add(this.pnlGrouping);
            this.Controls.Add(this.pnlButtom);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "ChartDataSourceOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chart Data Source Options";
            this.pnlButtom.ResumeLayout(false);
            this.pnlGrouping.ResumeLayout(false);
            this.pnlGrouping.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel pnlButtom;
        private CustomButton btnOk;
        private CustomButton btnClose;
        private CustomGroupBox pnlGrouping;
        private Label lblVariables;
        private Label lblGroupByVariable;
        private ListBox lstGroupedVars;
        private Button btnRemoveGroupVar;
        private Button btnClearGroupVars;
        private Button btnAddGroupVar;
        private CustomButton btnGroupBy;
    }
}
