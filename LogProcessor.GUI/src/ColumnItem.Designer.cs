namespace LogProcessor.GUI.Configuration
{
    partial class ColumnItem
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlExpression = new System.Windows.Forms.GroupBox();
            this.txtExpression = new System.Windows.Forms.RichTextBox();
            this.pnlVariable = new System.Windows.Forms.GroupBox();
            this.cmbAggr = new System.Windows.Forms.ComboBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.picCopyClipbard = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.pnlExpression.SuspendLayout();
            this.pnlVariable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCopyClipbard)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlExpression);
            this.panel1.Controls.Add(this.pnlVariable);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(248, 148);
            this.panel1.TabIndex = 10;
            // 
            // pnlExpression
            // 
            this.pnlExpression.Controls.Add(this.txtExpression);
            this.pnlExpression.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExpression.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlExpression.Location = new System.Drawing.Point(0, 49);
            this.pnlExpression.Name = "pnlExpression";
            this.pnlExpression.Size = new System.Drawing.Size(248, 99);
            this.pnlExpression.TabIndex = 7;
            this.pnlExpression.TabStop = false;
            this.pnlExpression.Text = "Expression";
            // 
            // txtExpression
            // 
            this.txtExpression.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtExpression.EnableAutoDragDrop = true;
            this.txtExpression.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExpression.Location = new System.Drawing.Point(3, 19);
            this.txtExpression.Name = "txtExpression";
            this.txtExpression.Size = new System.Drawing.Size(242, 77);
            this.txtExpression.TabIndex = 0;
            this.txtExpression.Text = "";
            this.txtExpression.Leave += new System.EventHandler(this.txtExpression_Leave);
            this.txtExpression.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ColumnItem_MouseMove);
            // 
            // pnlVariable
            // 
            this.pnlVariable.Controls.Add(this.cmbAggr);
            this.pnlVariable.Controls.Add(this.txtName);
            this.pnlVariable.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVariable.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlVariable.Location = new System.Drawing.Point(0, 0);
            this.pnlVariable.Name = "pnlVariable";
            this.pnlVariable.Size = new System.Drawing.Size(248, 49);
            this.pnlVariable.TabIndex = 6;
            this.pnlVariable.TabStop = false;
            this.pnlVariable.Text = "Variable Name";
            // 
            // cmbAggr
            // 
            this.cmbAggr.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cmbAggr.FormattingEnabled = true;
            this.cmbAggr.Location = new System.Drawing.Point(176, 22);
            this.cmbAggr.Name = "cmbAggr";
            this.cmbAggr.Size = new System.Drawing.Size(66, 24);
            this.cmbAggr.TabIndex = 5;
            this.cmbAggr.Visible = false;
            this.cmbAggr.SelectedIndexChanged += new System.EventHandler(this.cmbAggr_SelectedIndexChanged);
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(6, 22);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(164, 23);
            this.txtName.TabIndex = 3;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // picCopyClipbard
            // 
            this.picCopyClipbard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picCopyClipbard.Image = global::LogProcessor.GUI.Properties.Resources.copyclipboard_24x24;
            this.picCopyClipbard.Location = new System.Drawing.Point(220, 119);
            this.picCopyClipbard.Name = "picCopyClipbard";
            this.picCopyClipbard.Size = new System.Drawing.Size(24, 24);
            this.picCopyClipbard.TabIndex = 15;
            this.picCopyClipbard.TabStop = false;
            this.toolTip.SetToolTip(this.picCopyClipbard, "Copy to Clipboard");
            this.picCopyClipbard.Visible = false;
            this.picCopyClipbard.Click += new System.EventHandler(this.picCopyClipbard_Click);
            // 
            // ColumnItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.picCopyClipbard);
            this.Controls.Add(this.panel1);
            this.Name = "ColumnItem";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(250, 150);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ColumnItem_MouseMove);
            this.panel1.ResumeLayout(false);
            this.pnlExpression.ResumeLayout(false);
            this.pnlVariable.ResumeLayout(false);
            this.pnlVariable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCopyClipbard)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox pnlExpression;
        private System.Windows.Forms.RichTextBox txtExpression;
        private System.Windows.Forms.GroupBox pnlVariable;
        private System.Windows.Forms.TextBox txtName;
        public System.Windows.Forms.ComboBox cmbAggr;
        private System.Windows.Forms.PictureBox picCopyClipbard;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
