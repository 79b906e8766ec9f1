namespace Burners.Widgets
{
    partial class SymbolEditor
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Panel pnlPreview;
        private System.Windows.Forms.NumericUpDown numThick;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlFillColor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ColorDialog colorDialog;
        private CustomCheckBox ckbVisible;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlPreviewBack;
        private System.Windows.Forms.Panel pnlOpts;
        private System.Windows.Forms.Panel pnlBorderColor;
        private System.Windows.Forms.Panel pnlFillColor2;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel pnlBorderColo2;
        private CustomCheckBox ckbFilled;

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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlPreviewBack = new System.Windows.Forms.Panel();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.pnlOpts = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.pnlFillColor = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.numThick = new System.Windows.Forms.NumericUpDown();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.pnlBorderColor = new System.Windows.Forms.Panel();
            this.pnlFillColor2 = new System.Windows.Forms.Panel();
            this.pnlBorderColo2 = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ckbVisible = new CustomCheckBox();
            this.ckbFilled = new CustomCheckBox();
            this.groupBox1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlPreviewBack.SuspendLayout();
            this.pnlOpts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numThick)).BeginInit();
            this.pnlBorderColor.SuspendLayout();
            this.pnlFillColor2.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.pnlMain);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(168, 272);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Symbol Preferences";
            //
            // pnlMain
            //
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.Controls.Add(this.pnlPreviewBack);
            this.pnlMain.Controls.Add(this.pnlOpts);
            this.pnlMain.Location = new System.Drawing.Point(3, 14);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(162, 255);
            this.pnlMain.TabIndex = 7;
            //
            // pnlPreviewBack
            //
            this.pnlPreviewBack.Controls.Add(this.pnlPreview);
            this.pnlPreviewBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPreviewBack.Location = new System.Drawing.Point(0, 0);
            this.pnlPreviewBack.Name = "pnlPreviewBack";
            this.pnlPreviewBack.Padding = new System.Windows.Forms.Padding(5);
            this.pnlPreviewBack.Size = new System.Drawing.Size(162, 105);
            this.pnlPreviewBack.TabIndex = 1;
            //
            // pnlPreview
            //
            this.pnlPreview.BackColor = System.Drawing.Color.White;
            this.pnlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPreview.Location = new System.Drawing.Point(5, 5);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(152, 95);
            this.pnlPreview.TabIndex = 0;
            //
            // pnlOpts
            //
            this.pnlOpts.Controls.Add(this.ckbFilled);
            this.pnlOpts.Controls.Add(this.pnlFillColor2);
            this.pnlOpts.Controls.Add(this.pnlBorderColor);
            this.pnlOpts.Controls.Add(this.ckbVisible);
            this.pnlOpts.Controls.Add(this.label1);
            this.pnlOpts.Controls.Add(this.label3);
            this.pnlOpts.Controls.Add(this.cmbType);
            this.pnlOpts.Controls.Add(this.label2);
            this.pnlOpts.Controls.Add(this.numThick);
            this.pnlOpts.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOpts.Location = new System.Drawing.Point(0, 105);
            this.pnlOpts.Name = "pnlOpts";
            this.pnlOpts.Size = new System.Drawing.Size(162, 150);
            this.pnlOpts.TabIndex = 0;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(4, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Type";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(4, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Color";
            //
            // cmbType
            //
            this.cmbType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbType.Location = new System.Drawing.Point(83, 31);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(75, 28);
            this.cmbType.TabIndex = 1;
            //
            // pnlFillColor
            //
            this.pnlFillColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pnlFillColor.BackColor = System.Drawing.Color.Black;
            this.pnlFillColor.Location = new System.Drawing.Point(4, 4);
            this.pnlFillColor.Name = "pnlFillColor";
            this.pnlFillColor.Size = new System.Drawing.Size(20, 20);
            this.pnlFillColor.TabIndex = 3;
            this.toolTip.SetToolTip(this.pnlFillColor, "Fill Color");
            this.pnlFillColor.Click += new System.EventHandler(this.pnlColor_Click);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(4, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Size";
            //
            // numThick
            //
            this.numThick.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.numThick.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.numThick.Location = new System.Drawing.Point(83, 66);
            this.numThick.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numThick.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numThick.Name = "numThick";
            this.numThick.Size = new System.Drawing.Size(75, 26);
            this.numThick.TabIndex = 2;
            this.numThick.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // pnlBorderColor
            //
            this.pnlBorderColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pnlBorderColor.BackColor = System.Drawing.Color.Black;
            this.pnlBorderColor.Controls.Add(this.pnlBorderColo2);
            this.pnlBorderColor.Location = new System.Drawing.Point(129, 98);
            this.pnlBorderColor.Name = "pnlBorderColor";
            this.pnlBorderColor.Size = new System.Drawing.Size(28, 28);
            this.pnlBorderColor.TabIndex = 7;
            //
            // pnlFillColor2
            //
            this.pnlFillColor2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pnlFillColor2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFillColor2.Controls.Add(this.pnlFillColor);
            this.pnlFillColor2.Location = new System.Drawing.Point(83, 98);
            this.pnlFillColor2.Name = "pnlFillColor2";
            this.pnlFillColor2.Size = new System.Drawing.Size(28, 28);
            this.pnlFillColor2.TabIndex = 8;
            this.pnlFillColor2.Click += new System.EventHandler(this.pnlColor_Click);
            //
            // pnlBorderColo2
            //
            this.pnlBorderColo2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pnlBorderColo2.BackColor = System.Drawing.Color.White;
            this.pnlBorderColo2.Location = new System.Drawing.Point(4, 4);
            this.pnlBorderColo2.Name = "pnlBorderColo2";
            this.pnlBorderColo2.Size = new System.Drawing.Size(20, 20);
            this.pnlBorderColo2.TabIndex = 4;
            this.toolTip.SetToolTip(this.pnlBorderColo2, "Border Color");
            this.pnlBorderColo2.Click += new System.EventHandler(this.pnlColor_Click);
            //
            // ckbVisible
            //
            this.ckbVisible.AutoSize = true;
            this.ckbVisible.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbVisible.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ckbVisible.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbVisible.Location = new System.Drawing.Point(3, 3);
            this.ckbVisible.Name = "ckbVisible";
            this.ckbVisible.Size = new System.Drawing.Size(82, 17);
            this.ckbVisible.TabIndex = 6;
            this.ckbVisible.Text = "Is Visible";
            this.ckbVisible.UseVisualStyleBackColor = true;
            //
            // ckbFilled
            //
            this.ckbFilled.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ckbFilled.AutoSize = true;
            this.ckbFilled.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbFilled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ckbFilled.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbFilled.Location = new System.Drawing.Point(83, 130);
            this.ckbFilled.Name = "ckbFilled";
            this.ckbFilled.Size = new System.Drawing.Size(61, 17);
            this.ckbFilled.TabIndex = 9;
            this.ckbFilled.Text = "Filled";
            this.ckbFilled.UseVisualStyleBackColor = true;
            //
            // SymbolEditor
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBox1);
            this.Name = "SymbolEditor";
            this.Size = new System.Drawing.Size(168, 272);
            this.groupBox1.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlPreviewBack.ResumeLayout(false);
            this.pnlOpts.ResumeLayout(false);
            this.pnlOpts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numThick)).EndInit();
            this.pnlBorderColor.ResumeLayout(false);
            this.pnlFillColor2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
