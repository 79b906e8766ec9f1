namespace Burners.Widgets
{
    partial class Keypad
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlKeys = new CustomPanel();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblMaxValue = new System.Windows.Forms.Label();
            this.lblMinValue = new System.Windows.Forms.Label();
            this.btnCancel = new CustomButton();
            this.btnKey1 = new CustomButton();
            this.btnKeyDot = new CustomButton();
            this.btnKey2 = new CustomButton();
            this.btnKey0 = new CustomButton();
            this.btnKey3 = new CustomButton();
            this.btnKeySign = new CustomButton();
            this.btnEnter = new CustomButton();
            this.btnBackspace = new CustomButton();
            this.btnKey4 = new CustomButton();
            this.btnKey9 = new CustomButton();
            this.btnKey5 = new CustomButton();
            this.btnKey8 = new CustomButton();
            this.btnKey6 = new CustomButton();
            this.btnKey7 = new CustomButton();
            this.lblValue = new CustomLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlKeys.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlKeys
            // 
            this.pnlKeys.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKeys.Controls.Add(this.lblMessage);
            this.pnlKeys.Controls.Add(this.lblMaxValue);
            this.pnlKeys.Controls.Add(this.lblMinValue);
            this.pnlKeys.Controls.Add(this.btnCancel);
            this.pnlKeys.Controls.Add(this.btnKey1);
            this.pnlKeys.Controls.Add(this.btnKeyDot);
            this.pnlKeys.Controls.Add(this.btnKey2);
            this.pnlKeys.Controls.Add(this.btnKey0);
            this.pnlKeys.Controls.Add(this.btnKey3);
            this.pnlKeys.Controls.Add(this.btnKeySign);
            this.pnlKeys.Controls.Add(this.btnEnter);
            this.pnlKeys.Controls.Add(this.btnBackspace);
            this.pnlKeys.Controls.Add(this.btnKey4);
            this.pnlKeys.Controls.Add(this.btnKey9);
            this.pnlKeys.Controls.Add(this.btnKey5);
            this.pnlKeys.Controls.Add(this.btnKey8);
            this.pnlKeys.Controls.Add(this.btnKey6);
            this.pnlKeys.Controls.Add(this.btnKey7);
            this.pnlKeys.Location = new System.Drawing.Point(4, 52);
            this.pnlKeys.Name = "pnlKeys";
            this.pnlKeys.Size = new System.Drawing.Size(285, 304);
            this.pnlKeys.TabIndex = 10;
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblMessage.Location = new System.Drawing.Point(13, 31);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(262, 40);
            this.lblMessage.TabIndex = 17;
            this.lblMessage.Text = "Enter value";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMaxValue
            // 
            this.lblMaxValue.AutoSize = true;
            this.lblMaxValue.BackColor = System.Drawing.Color.Transparent;
            this.lblMaxValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxValue.Location = new System.Drawing.Point(147, 7);
            this.lblMaxValue.Name = "lblMaxValue";
            this.lblMaxValue.Size = new System.Drawing.Size(130, 19);
            this.lblMaxValue.TabIndex = 16;
            this.lblMaxValue.Text = "Max:  000000.00";
            // 
            // lblMinValue
            // 
            this.lblMinValue.AutoSize = true;
            this.lblMinValue.BackColor = System.Drawing.Color.Transparent;
            this.lblMinValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinValue.Location = new System.Drawing.Point(11, 7);
            this.lblMinValue.Name = "lblMinValue";
            this.lblMinValue.Size = new System.Drawing.Size(122, 19);
            this.lblMinValue.TabIndex = 15;
            this.lblMinValue.Text = "Min: 000000.00";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Firebrick;
            this.btnCancel.BackColor2 = System.Drawing.Color.Maroon;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(217, 135);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 52);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Tag = "13";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey1
            // 
            this.btnKey1.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey1.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey1.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey1.ForeColor = System.Drawing.Color.White;
            this.btnKey1.Location = new System.Drawing.Point(13, 191);
            this.btnKey1.Name = "btnKey1";
            this.btnKey1.Size = new System.Drawing.Size(60, 52);
            this.btnKey1.TabIndex = 1;
            this.btnKey1.Tag = "1";
            this.btnKey1.Text = "1";
            this.btnKey1.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKeyDot
            // 
            this.btnKeyDot.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyDot.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyDot.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyDot.ForeColor = System.Drawing.Color.White;
            this.btnKeyDot.Location = new System.Drawing.Point(149, 247);
            this.btnKeyDot.Name = "btnKeyDot";
            this.btnKeyDot.Size = new System.Drawing.Size(60, 52);
            this.btnKeyDot.TabIndex = 12;
            this.btnKeyDot.Tag = "10";
            this.btnKeyDot.Text = ".";
            this.btnKeyDot.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey2
            // 
            this.btnKey2.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey2.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey2.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey2.ForeColor = System.Drawing.Color.White;
            this.btnKey2.Location = new System.Drawing.Point(81, 193);
            this.btnKey2.Name = "btnKey2";
            this.btnKey2.Size = new System.Drawing.Size(60, 52);
            this.btnKey2.TabIndex = 2;
            this.btnKey2.Tag = "2";
            this.btnKey2.Text = "2";
            this.btnKey2.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey0
            // 
            this.btnKey0.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey0.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey0.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey0.ForeColor = System.Drawing.Color.White;
            this.btnKey0.Location = new System.Drawing.Point(81, 247);
            this.btnKey0.Name = "btnKey0";
            this.btnKey0.Size = new System.Drawing.Size(60, 52);
            this.btnKey0.TabIndex = 10;
            this.btnKey0.Tag = "0";
            this.btnKey0.Text = "0";
            this.btnKey0.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey3
            // 
            this.btnKey3.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey3.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey3.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey3.ForeColor = System.Drawing.Color.White;
            this.btnKey3.Location = new System.Drawing.Point(149, 193);
            this.btnKey3.Name = "btnKey3";
            this.btnKey3.Size = new System.Drawing.Size(60, 52);
            this.btnKey3.TabIndex = 3;
            this.btnKey3.Tag = "3";
            this.btnKey3.Text = "3";
            this.btnKey3.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKeySign
            // 
            this.btnKeySign.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeySign.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeySign.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeySign.ForeColor = System.Drawing.Color.White;
            this.btnKeySign.Location = new System.Drawing.Point(13, 247);
            this.btnKeySign.Name = "btnKeySign";
            this.btnKeySign.Size = new System.Drawing.Size(60, 52);
            this.btnKeySign.TabIndex = 11;
            this.btnKeySign.Tag = "15";
            this.btnKeySign.Text = "+/-";
            this.btnKeySign.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnEnter
            // 
            this.btnEnter.BackColor = System.Drawing.Color.SteelBlue;
            this.btnEnter.BackColor2 = System.Drawing.Color.Navy;
            this.btnEnter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnter.ForeColor = System.Drawing.Color.White;
            this.btnEnter.Location = new System.Drawing.Point(217, 191);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(60, 108);
            this.btnEnter.TabIndex = 0;
            this.btnEnter.Tag = "11";
            this.btnEnter.Text = "Enter";
            this.btnEnter.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnBackspace
            // 
            this.btnBackspace.BackColor2 = System.Drawing.Color.DarkGray;
            this.btnBackspace.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackspace.ForeColor = System.Drawing.Color.White;
            this.btnBackspace.Location = new System.Drawing.Point(217, 79);
            this.btnBackspace.Name = "btnBackspace";
            this.btnBackspace.Size = new System.Drawing.Size(60, 52);
            this.btnBackspace.TabIndex = 13;
            this.btnBackspace.Tag = "12";
            this.btnBackspace.Text = "<-";
            this.btnBackspace.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey4
            // 
            this.btnKey4.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey4.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey4.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey4.ForeColor = System.Drawing.Color.White;
            this.btnKey4.Location = new System.Drawing.Point(13, 135);
            this.btnKey4.Name = "btnKey4";
            this.btnKey4.Size = new System.Drawing.Size(60, 52);
            this.btnKey4.TabIndex = 4;
            this.btnKey4.Tag = "4";
            this.btnKey4.Text = "4";
            this.btnKey4.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey9
            // 
            this.btnKey9.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey9.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey9.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey9.ForeColor = System.Drawing.Color.White;
            this.btnKey9.Location = new System.Drawing.Point(149, 79);
            this.btnKey9.Name = "btnKey9";
            this.btnKey9.Size = new System.Drawing.Size(60, 52);
            this.btnKey9.TabIndex = 9;
            this.btnKey9.Tag = "9";
            this.btnKey9.Text = "9";
            this.btnKey9.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey5
            // 
            this.btnKey5.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey5.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey5.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey5.ForeColor = System.Drawing.Color.White;
            this.btnKey5.Location = new System.Drawing.Point(81, 135);
            this.btnKey5.Name = "btnKey5";
            this.btnKey5.Size = new System.Drawing.Size(60, 52);
            this.btnKey5.TabIndex = 5;
            this.btnKey5.Tag = "5";
            this.btnKey5.Text = "5";
            this.btnKey5.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey8
            // 
            this.btnKey8.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey8.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey8.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey8.ForeColor = System.Drawing.Color.White;
            this.btnKey8.Location = new System.Drawing.Point(81, 79);
            this.btnKey8.Name = "btnKey8";
            this.btnKey8.Size = new System.Drawing.Size(60, 52);
            this.btnKey8.TabIndex = 8;
            this.btnKey8.Tag = "8";
            this.btnKey8.Text = "8";
            this.btnKey8.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey6
            // 
            this.btnKey6.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey6.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey6.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey6.ForeColor = System.Drawing.Color.White;
            this.btnKey6.Location = new System.Drawing.Point(149, 135);
            this.btnKey6.Name = "btnKey6";
            this.btnKey6.Size = new System.Drawing.Size(60, 52);
            this.btnKey6.TabIndex = 6;
            this.btnKey6.Tag = "6";
            this.btnKey6.Text = "6";
            this.btnKey6.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey7
            // 
            this.btnKey7.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey7.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey7.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey7.ForeColor = System.Drawing.Color.White;
            this.btnKey7.Location = new System.Drawing.Point(13, 79);
            this.btnKey7.Name = "btnKey7";
            this.btnKey7.Size = new System.Drawing.Size(60, 52);
            this.btnKey7.TabIndex = 7;
            this.btnKey7.Tag = "7";
            this.btnKey7.Text = "7";
            this.btnKey7.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // lblValue
            // 
            this.lblValue.BackColor = System.Drawing.Color.DimGray;
            this.lblValue.BackColor2 = System.Drawing.Color.Black;
            this.lblValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblValue.ContextMenuStrip = this.contextMenuStrip1;
            this.lblValue.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue.ForeColor = System.Drawing.Color.Lime;
            this.lblValue.Location = new System.Drawing.Point(4, 4);
            this.lblValue.Name = "lblValue";
            this.lblValue.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblValue.Size = new System.Drawing.Size(285, 45);
            this.lblValue.TabIndex = 9;
            this.lblValue.Text = "0";
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblValue.TextChanged += new System.EventHandler(this.lblValue_TextChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(128, 70);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // Keypad
            // 
            this.AcceptButton = this.btnEnter;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 360);
            this.ControlBox = false;
            this.Controls.Add(this.pnlKeys);
            this.Controls.Add(this.lblValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Keypad";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Keypad";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Keypad_KeyDown);
            this.pnlKeys.ResumeLayout(false);
            this.pnlKeys.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CustomPanel pnlKeys;
        private CustomButton btnCancel;
        private CustomButton btnKey1;
        private CustomButton btnKeyDot;
        private CustomButton btnKey2;
        private CustomButton btnKey0;
        private CustomButton btnKey3;
        private CustomButton btnKeySign;
        private CustomButton btnEnter;
        private CustomButton btnBackspace;
        private CustomButton btnKey4;
        private CustomButton btnKey9;
        private CustomButton btnKey5;
        private CustomButton btnKey8;
        private CustomButton btnKey6;
        private CustomButton btnKey7;
        private CustomLabel lblValue;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblMaxValue;
        private System.Windows.Forms.Label lblMinValue;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
    }
}
