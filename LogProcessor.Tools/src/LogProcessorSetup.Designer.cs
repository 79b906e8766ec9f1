namespace LogProcessor.Tools
{
    partial class LogProcessorSetup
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
            this.components = new System.ComponentModel.Container();
            this.cfgPnl = new LogProcessor.GUI.Configuration.ConfigurationPanel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.picInfoValidate = new System.Windows.Forms.PictureBox();
            this.btnValidate = new System.Windows.Forms.Button();
            this.picInfoInput = new System.Windows.Forms.PictureBox();
            this.btnRPHInput = new System.Windows.Forms.Button();
            this.btnBurnersInput = new System.Windows.Forms.Button();
            this.lblInputPath = new System.Windows.Forms.Label();
            this.btnPX3Input = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.lblSaveAsPath = new System.Windows.Forms.Label();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.lblLoadPath = new System.Windows.Forms.Label();
            this.btnLoad = new System.Windows.Forms.Button();
            this.openFileDialogCfg = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialogPX3Input = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialogBurnersInput = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialogRphInput = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoValidate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoInput)).BeginInit();
            this.SuspendLayout();
            // 
            // cfgPnl
            // 
            this.cfgPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cfgPnl.Location = new System.Drawing.Point(0, 93);
            this.cfgPnl.Name = "cfgPnl";
            this.cfgPnl.Padding = new System.Windows.Forms.Padding(5);
            this.cfgPnl.ShowOptions = true;
            this.cfgPnl.Size = new System.Drawing.Size(1008, 669);
            this.cfgPnl.TabIndex = 0;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.picInfoValidate);
            this.pnlTop.Controls.Add(this.btnValidate);
            this.pnlTop.Controls.Add(this.picInfoInput);
            this.pnlTop.Controls.Add(this.btnRPHInput);
            this.pnlTop.Controls.Add(this.btnBurnersInput);
            this.pnlTop.Controls.Add(this.lblInputPath);
            this.pnlTop.Controls.Add(this.btnPX3Input);
            this.pnlTop.Controls.Add(this.btnPreview);
            this.pnlTop.Controls.Add(this.lblSaveAsPath);
            this.pnlTop.Controls.Add(this.btnSaveAs);
            this.pnlTop.Controls.Add(this.lblLoadPath);
            this.pnlTop.Controls.Add(this.btnLoad);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1008, 93);
            this.pnlTop.TabIndex = 1;
            // 
            // picInfoValidate
            // 
            this.picInfoValidate.Image = global::LogProcessor.Tools.Properties.Resources.error_24x24;
            this.picInfoValidate.Location = new System.Drawing.Point(977, 35);
            this.picInfoValidate.Name = "picInfoValidate";
            this.picInfoValidate.Size = new System.Drawing.Size(24, 24);
            this.picInfoValidate.TabIndex = 11;
            this.picInfoValidate.TabStop = false;
            this.picInfoValidate.Visible = false;
            // 
            // btnValidate
            // 
            this.btnValidate.Enabled = false;
            this.btnValidate.Location = new System.Drawing.Point(12, 36);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Size = new System.Drawing.Size(75, 23);
            this.btnValidate.TabIndex = 10;
            this.btnValidate.Text = "Validate";
            this.btnValidate.UseVisualStyleBackColor = true;
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            // 
            // picInfoInput
            // 
            this.picInfoInput.Image = global::LogProcessor.Tools.Properties.Resources.error_24x24;
            this.picInfoInput.Location = new System.Drawing.Point(977, 6);
            this.picInfoInput.Name = "picInfoInput";
            this.picInfoInput.Size = new System.Drawing.Size(24, 24);
            this.picInfoInput.TabIndex = 9;
            this.picInfoInput.TabStop = false;
            this.picInfoInput.Visible = false;
            // 
            // btnRPHInput
            // 
            this.btnRPHInput.Location = new System.Drawing.Point(174, 7);
            this.btnRPHInput.Name = "btnRPHInput";
            this.btnRPHInput.Size = new System.Drawing.Size(75, 23);
            this.btnRPHInput.TabIndex = 8;
            this.btnRPHInput.Text = "RPH Log";
            this.btnRPHInput.UseVisualStyleBackColor = true;
            this.btnRPHInput.Click += new System.EventHandler(this.btnRPHInput_Click);
            // 
            // btnBurnersInput
            // 
            this.btnBurnersInput.Location = new System.Drawing.Point(93, 7);
            this.btnBurnersInput.Name = "btnBurnersInput";
            this.btnBurnersInput.Size = new System.Drawing.Size(75, 23);
            this.btnBurnersInput.TabIndex = 7;
            this.btnBurnersInput.Text = "Burners Log";
            this.btnBurnersInput.UseVisualStyleBackColor = true;
            this.btnBurnersInput.Click += new System.EventHandler(this.btnBurnersInput_Click);
            // 
            // lblInputPath
            // 
            this.lblInputPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputPath.AutoEllipsis = true;
            this.lblInputPath.Location = new System.Drawing.Point(255, 12);
            this.lblInputPath.Name = "lblInputPath";
            this.lblInputPath.Size = new System.Drawing.Size(716, 18);
            this.lblInputPath.TabIndex = 6;
            this.lblInputPath.Text = "...";
            // 
            // btnPX3Input
            // 
            this.btnPX3Input.Location = new System.Drawing.Point(12, 7);
            this.btnPX3Input.Name = "btnPX3Input";
            this.btnPX3Input.Size = new System.Drawing.Size(75, 23);
            this.btnPX3Input.TabIndex = 5;
            this.btnPX3Input.Text = "PX3 Log";
            this.btnPX3Input.UseVisualStyleBackColor = true;
            this.btnPX3Input.Click += new System.EventHandler(this.btnPX3Input_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Enabled = false;
            this.btnPreview.Location = new System.Drawing.Point(12, 64);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.TabIndex = 4;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // lblSaveAsPath
            // 
            this.lblSaveAsPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSaveAsPath.AutoEllipsis = true;
            this.lblSaveAsPath.Location = new System.Drawing.Point(174, 69);
            this.lblSaveAsPath.Name = "lblSaveAsPath";
            this.lblSaveAsPath.Size = new System.Drawing.Size(797, 15);
            this.lblSaveAsPath.TabIndex = 3;
            this.lblSaveAsPath.Text = "...";
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Enabled = false;
            this.btnSaveAs.Location = new System.Drawing.Point(93, 64);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(75, 23);
            this.btnSaveAs.TabIndex = 2;
            this.btnSaveAs.Text = "Save As";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // lblLoadPath
            // 
            this.lblLoadPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLoadPath.AutoEllipsis = true;
            this.lblLoadPath.Location = new System.Drawing.Point(174, 41);
            this.lblLoadPath.Name = "lblLoadPath";
            this.lblLoadPath.Size = new System.Drawing.Size(797, 15);
            this.lblLoadPath.TabIndex = 1;
            this.lblLoadPath.Text = "...";
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(93, 36);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 0;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xml";
            this.saveFileDialog.Filter = "xml|*.xml";
            this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_FileOk);
            // 
            // openFileDialogPX3Input
            // 
            this.openFileDialogPX3Input.Multiselect = true;
            // 
            // openFileDialogBurnersInput
            // 
            this.openFileDialogBurnersInput.Multiselect = true;
            // 
            // openFileDialogRphInput
            // 
            this.openFileDialogRphInput.Multiselect = true;
            // 
            // LogProcessorSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 762);
            this.Controls.Add(this.cfgPnl);
            this.Controls.Add(this.pnlTop);
            this.Name = "LogProcessorSetup";
            this.Text = "Log Processor Setup";
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picInfoValidate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoInput)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Core.Configuration.LogProcessorConfiguration _cfg;
        private LogProcessor.GUI.Configuration.PartialConfigurationPanel cfgPnl;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblSaveAsPath;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.Label lblLoadPath;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.OpenFileDialog openFileDialogCfg;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Button btnPX3Input;
        private System.Windows.Forms.Label lblInputPath;
        private System.Windows.Forms.OpenFileDialog openFileDialogPX3Input;
        private System.Windows.Forms.Button btnRPHInput;
        private System.Windows.Forms.Button btnBurnersInput;
        private System.Windows.Forms.OpenFileDialog openFileDialogBurnersInput;
        private System.Windows.Forms.OpenFileDialog openFileDialogRphInput;
        private System.Windows.Forms.PictureBox picInfoInput;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btnValidate;
        private System.Windows.Forms.PictureBox picInfoValidate;
    }
}
