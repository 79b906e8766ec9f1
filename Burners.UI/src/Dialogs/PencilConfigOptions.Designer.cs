namespace Burners.UI.Dialogs {
        partial class PencilConfigOptions
        {
                private System.ComponentModel.IContainer components;
                private Burners.Widgets.CustomCheckBox ckbShowInAxis;
                private System.Windows.Forms.Label lblHz;
                private Burners.Widgets.Data.NumericInput btnFilter;
                private Burners.Widgets.CustomCheckBox ckbFilter;
                private System.Windows.Forms.Label lblName;
                private System.Windows.Forms.Label label3;
                private Burners.Widgets.Data.NumericInput btnMax;
                private Burners.Widgets.Data.NumericInput btnMin;
                private System.Windows.Forms.Label label1;
                private Burners.Widgets.CustomCheckBox ckbShowLimits;
                private System.Windows.Forms.Label lblLEI;
                private Burners.Widgets.Data.NumericInput btnLEI;
                private Burners.Widgets.Data.NumericInput btnLES;
                private System.Windows.Forms.Label lblLES;
                private Burners.Widgets.CustomButton btnOK;
                private Burners.Widgets.CustomButton btnCancel;
                private System.Windows.Forms.Label lblUnits;
                private Burners.Widgets.Data.StringInput btnFormat;
                private System.Windows.Forms.Label lblFormat;
                private Burners.Widgets.CustomComboBox cmbUnits;
                private System.Windows.Forms.GroupBox groupBox1;
                private System.Windows.Forms.GroupBox groupBox2;
                private System.Windows.Forms.GroupBox groupBox3;
                private Burners.Widgets.Data.BooleanSwitch btnAuto;
                private System.Windows.Forms.ToolTip toolTip;
                private System.Windows.Forms.PictureBox picInfoFormat;

                protected override void Dispose(bool disposing) {
                        if (disposing && (components != null)) {
                                components.Dispose();
                        }
                        base.Dispose(disposing);
                }

                private void InitializeComponent() {
                        this.components = new System.ComponentModel.Container();
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PencilConfigOptions));
                        this.ckbShowInAxis = new Burners.Widgets.CustomCheckBox();
                        this.lblHz = new System.Windows.Forms.Label();
                        this.btnFilter = new Burners.Widgets.Data.NumericInput();
                        this.ckbFilter = new Burners.Widgets.CustomCheckBox();
                        this.lblName = new System.Windows.Forms.Label();
                        this.label3 = new System.Windows.Forms.Label();
                        this.btnMax = new Burners.Widgets.Data.NumericInput();
                        this.btnMin = new Burners.Widgets.Data.NumericInput();
                        this.label1 = new System.Windows.Forms.Label();
                        this.ckbShowLimits = new Burners.Widgets.CustomCheckBox();
                        this.lblLEI = new System.Windows.Forms.Label();
                        this.btnLEI = new Burners.Widgets.Data.NumericInput();
                        this.btnLES = new Burners.Widgets.Data.NumericInput();
                        this.lblLES = new System.Windows.Forms.Label();
                        this.btnOK = new Burners.Widgets.CustomButton();
                        this.btnCancel = new Burners.Widgets.CustomButton();
                        this.lblUnits = new System.Windows.Forms.Label();
                        this.btnFormat = new Burners.Widgets.Data.StringInput();
                        this.lblFormat = new System.Windows.Forms.Label();
                        this.cmbUnits = new Burners.Widgets.CustomComboBox();
                        this.groupBox1 = new System.Windows.Forms.GroupBox();
                        this.btnAuto = new Burners.Widgets.Data.BooleanSwitch();
                        this.groupBox2 = new System.Windows.Forms.GroupBox();
                        this.groupBox3 = new System.Windows.Forms.GroupBox();
                        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
                        this.picInfoFormat = new System.Windows.Forms.PictureBox();
                        this.groupBox1.SuspendLayout();
                        this.groupBox2.SuspendLayout();
                        this.groupBox3.SuspendLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.picInfoFormat)).BeginInit();
                        this.SuspendLayout();
                        // 
                        // ckbShowInAxis
                        // 
                        resources.ApplyResources(this.ckbShowInAxis, "ckbShowInAxis");
                        this.ckbShowInAxis.BackColor = System.Drawing.Color.Transparent;
                        this.ckbShowInAxis.BackColor2 = System.Drawing.Color.Transparent;
                        this.ckbShowInAxis.Cursor = System.Windows.Forms.Cursors.Default;
                        this.ckbShowInAxis.Font2 = new System.Drawing.Font("Arial", 12F);
                        this.ckbShowInAxis.Name = "ckbShowInAxis";
                        this.toolTip.SetToolTip(this.ckbShowInAxis, resources.GetString("ckbShowInAxis.ToolTip"));
                        this.ckbShowInAxis.UseVisualStyleBackColor = false;
                        this.ckbShowInAxis.Click += new System.EventHandler(this.ckbShowInAxis_Click);
                        // 
                        // lblHz
                        // 
                        resources.ApplyResources(this.lblHz, "lblHz");
                        this.lblHz.BackColor = System.Drawing.Color.Transparent;
                        this.lblHz.Cursor = System.Windows.Forms.Cursors.Default;
                        this.lblHz.Name = "lblHz";
                        this.toolTip.SetToolTip(this.lblHz, resources.GetString("lblHz.ToolTip"));
                        // 
                        // btnFilter
                        // 
                        resources.ApplyResources(this.btnFilter, "btnFilter");
                        this.btnFilter.ManualInputUI = true;
                        this.btnFilter.MaxValue = "1000";
                        this.btnFilter.Name = "btnFilter";
                        this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
                        // 
                        // ckbFilter
                        // 
                        resources.ApplyResources(this.ckbFilter, "ckbFilter");
                        this.ckbFilter.BackColor = System.Drawing.Color.Transparent;
                        this.ckbFilter.BackColor2 = System.Drawing.Color.Transparent;
                        this.ckbFilter.Cursor = System.Windows.Forms.Cursors.Default;
                        this.ckbFilter.Font2 = new System.Drawing.Font("Arial", 12F);
                        this.ckbFilter.Name = "ckbFilter";
                        this.toolTip.SetToolTip(this.ckbFilter, resources.GetString("ckbFilter.ToolTip"));
                        this.ckbFilter.UseVisualStyleBackColor = false;
                        this.ckbFilter.Click += new System.EventHandler(this.ckbFilter_Click);
                        // 
                        // lblName
                        // 
                        resources.ApplyResources(this.lblName, "lblName");
                        this.lblName.AllowDrop = true;
                        this.lblName.BackColor = System.Drawing.Color.Transparent;
                        this.lblName.Cursor = System.Windows.Forms.Cursors.Arrow;
                        this.lblName.Name = "lblName";
                        this.toolTip.SetToolTip(this.lblName, resources.GetString("lblName.ToolTip"));
                        // 
                        // label3
                        // 
                        resources.ApplyResources(this.label3, "label3");
                        this.label3.BackColor = System.Drawing.Color.Transparent;
                        this.label3.Cursor = System.Windows.Forms.Cursors.Default;
                        this.label3.Name = "label3";
                        this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
                        // 
                        // btnMax
                        // 
                        resources.ApplyResources(this.btnMax, "btnMax");
                        this.btnMax.Format = "0.0##";
                        this.btnMax.ManualInputUI = true;
                        this.btnMax.Name = "btnMax";
                        this.btnMax.Click += new System.EventHandler(this.btnMax_Click);
                        // 
                        // btnMin
                        // 
                        resources.ApplyResources(this.btnMin, "btnMin");
                        this.btnMin.Format = "0.0##";
                        this.btnMin.ManualInputUI = true;
                        this.btnMin.Name = "btnMin";
                        this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
                        // 
                        // label1
                        // 
                        resources.ApplyResources(this.label1, "label1");
                        this.label1.BackColor = System.Drawing.Color.Transparent;
                        this.label1.Cursor = System.Windows.Forms.Cursors.Default;
                        this.label1.Name = "label1";
                        this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
                        // 
                        // ckbShowLimits
                        // 
                        resources.ApplyResources(this.ckbShowLimits, "ckbShowLimits");
                        this.ckbShowLimits.BackColor = System.Drawing.Color.Transparent;
                        this.ckbShowLimits.BackColor2 = System.Drawing.Color.Transparent;
                        this.ckbShowLimits.Cursor = System.Windows.Forms.Cursors.Default;
                        this.ckbShowLimits.Font2 = new System.Drawing.Font("Arial", 12F);
                        this.ckbShowLimits.Name = "ckbShowLimits";
                        this.toolTip.SetToolTip(this.ckbShowLimits, resources.GetString("ckbShowLimits.ToolTip"));
                        this.ckbShowLimits.UseVisualStyleBackColor = false;
                        this.ckbShowLimits.Click += new System.EventHandler(this.ckbShowLimits_Click);
                        // 
                        // lblLEI
                        // 
                        resources.ApplyResources(this.lblLEI, "lblLEI");
                        this.lblLEI.BackColor = System.Drawing.Color.Transparent;
                        this.lblLEI.Cursor = System.Windows.Forms.Cursors.Default;
                        this.lblLEI.Name = "lblLEI";
                        this.toolTip.SetToolTip(this.lblLEI, resources.GetString("lblLEI.ToolTip"));
                        // 
                        // btnLEI
                        // 
                        resources.ApplyResources(this.btnLEI, "btnLEI");
                        this.btnLEI.Format = "0.0##";
                        this.btnLEI.ManualInputUI = true;
                        this.btnLEI.Name = "btnLEI";
                        this.btnLEI.Click += new System.EventHandler(this.btnLEI_Click);
                        // 
                        // btnLES
                        // 
                        resources.ApplyResources(this.btnLES, "btnLES");
                        this.btnLES.Format = "0.0##";
                        this.btnLES.ManualInputUI = true;
                        this.btnLES.Name = "btnLES";
                        this.btnLES.Click += new System.EventHandler(this.btnLES_Click);
                        // 
                        // lblLES
                        // 
                        resources.ApplyResources(this.lblLES, "lblLES");
                        this.lblLES.BackColor = System.Drawing.Color.Transparent;
                        this.lblLES.Cursor = System.Windows.Forms.Cursors.Default;
                        this.lblLES.Name = "lblLES";
                        this.toolTip.SetToolTip(this.lblLES, resources.GetString("lblLES.ToolTip"));
                        // 
                        // btnOK
                        // 
                        resources.ApplyResources(this.btnOK, "btnOK");
                        this.btnOK.Name = "btnOK";
                        this.toolTip.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
                        this.btnOK.VisualStyle = Burners.Widgets.ButtonStyle.Accept;
                        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
                        // 
                        // btnCancel
                        // 
                        resources.ApplyResources(this.btnCancel, "btnCancel");
                        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        this.btnCancel.Name = "btnCancel";
                        this.toolTip.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
                        this.btnCancel.VisualStyle = Burners.Widgets.ButtonStyle.Cancel;
                        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
                        // 
                        // lblUnits
                        // 
                        resources.ApplyResources(this.lblUnits, "lblUnits");
                        this.lblUnits.BackColor = System.Drawing.Color.Transparent;
                        this.lblUnits.Cursor = System.Windows.Forms.Cursors.Default;
                        this.lblUnits.Name = "lblUnits";
                        this.toolTip.SetToolTip(this.lblUnits, resources.GetString("lblUnits.ToolTip"));
                        // 
                        // btnFormat
                        // 
                        resources.ApplyResources(this.btnFormat, "btnFormat");
                        this.btnFormat.Name = "btnFormat";
                        this.btnFormat.ValueChangedUI += new System.EventHandler(this.btnFormat_ValueChangedUI);
                        // 
                        // lblFormat
                        // 
                        resources.ApplyResources(this.lblFormat, "lblFormat");
                        this.lblFormat.BackColor = System.Drawing.Color.Transparent;
                        this.lblFormat.Cursor = System.Windows.Forms.Cursors.Default;
                        this.lblFormat.Name = "lblFormat";
                        this.toolTip.SetToolTip(this.lblFormat, resources.GetString("lblFormat.ToolTip"));
                        // 
                        // cmbUnits
                        // 
                        resources.ApplyResources(this.cmbUnits, "cmbUnits");
                        this.cmbUnits.BackColor = System.Drawing.Color.Navy;
                        this.cmbUnits.Cursor = System.Windows.Forms.Cursors.Hand;
                        this.cmbUnits.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                        this.cmbUnits.DropDownHeight = 100;
                        this.cmbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        this.cmbUnits.DropDownWidth = 100;
                        this.cmbUnits.ForeColor = System.Drawing.Color.White;
                        this.cmbUnits.Name = "cmbUnits";
                        this.toolTip.SetToolTip(this.cmbUnits, resources.GetString("cmbUnits.ToolTip"));
                        this.cmbUnits.SelectedIndexChanged += new System.EventHandler(this.cmbUnits_SelectedIndexChanged);
                        // 
                        // groupBox1
                        // 
                        resources.ApplyResources(this.groupBox1, "groupBox1");
                        this.groupBox1.Controls.Add(this.btnAuto);
                        this.groupBox1.Controls.Add(this.label3);
                        this.groupBox1.Controls.Add(this.label1);
                        this.groupBox1.Controls.Add(this.btnMin);
                        this.groupBox1.Controls.Add(this.btnMax);
                        this.groupBox1.Controls.Add(this.ckbFilter);
                        this.groupBox1.Controls.Add(this.btnFilter);
                        this.groupBox1.Controls.Add(this.lblHz);
                        this.groupBox1.Controls.Add(this.ckbShowInAxis);
                        this.groupBox1.Name = "groupBox1";
                        this.groupBox1.TabStop = false;
                        this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
                        // 
                        // btnAuto
                        // 
                        resources.ApplyResources(this.btnAuto, "btnAuto");
                        this.btnAuto.FontSize = 10F;
                        this.btnAuto.FontStyle = System.Drawing.FontStyle.Bold;
                        this.btnAuto.Name = "btnAuto";
                        this.btnAuto.ValueChangedUI += new System.EventHandler(this.btnAuto_ValueChangedUI);
                        // 
                        // groupBox2
                        // 
                        resources.ApplyResources(this.groupBox2, "groupBox2");
                        this.groupBox2.Controls.Add(this.lblLEI);
                        this.groupBox2.Controls.Add(this.ckbShowLimits);
                        this.groupBox2.Controls.Add(this.lblLES);
                        this.groupBox2.Controls.Add(this.btnLES);
                        this.groupBox2.Controls.Add(this.btnLEI);
                        this.groupBox2.Name = "groupBox2";
                        this.groupBox2.TabStop = false;
                        this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
                        // 
                        // groupBox3
                        // 
                        resources.ApplyResources(this.groupBox3, "groupBox3");
                        this.groupBox3.Controls.Add(this.lblUnits);
                        this.groupBox3.Controls.Add(this.lblFormat);
                        this.groupBox3.Controls.Add(this.btnFormat);
                        this.groupBox3.Controls.Add(this.cmbUnits);
                        this.groupBox3.Name = "groupBox3";
                        this.groupBox3.TabStop = false;
                        this.toolTip.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
                        // 
                        // picInfoFormat
                        // 
                        resources.ApplyResources(this.picInfoFormat, "picInfoFormat");
                        this.picInfoFormat.Image = global::Burners.UI.Properties.Resources.Circle_Info_24x24;
                        this.picInfoFormat.InitialImage = global::Burners.UI.Properties.Resources.Circle_Info_24x24;
                        this.picInfoFormat.Name = "picInfoFormat";
                        this.picInfoFormat.TabStop = false;
                        this.toolTip.SetToolTip(this.picInfoFormat, resources.GetString("picInfoFormat.ToolTip"));
                        // 
                        // PencilConfigOptions
                        // 
                        this.AcceptButton = this.btnOK;
                        resources.ApplyResources(this, "$this");
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
                        this.CancelButton = this.btnCancel;
                        this.ControlBox = false;
                        this.Controls.Add(this.picInfoFormat);
                        this.Controls.Add(this.groupBox3);
                        this.Controls.Add(this.groupBox2);
                        this.Controls.Add(this.groupBox1);
                        this.Controls.Add(this.btnCancel);
                        this.Controls.Add(this.btnOK);
                        this.Controls.Add(this.lblName);
                        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                        this.Name = "PencilConfigOptions";
                        this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
                        this.groupBox1.ResumeLayout(false);
                        this.groupBox1.PerformLayout();
                        this.groupBox2.ResumeLayout(false);
                        this.groupBox2.PerformLayout();
                        this.groupBox3.ResumeLayout(false);
                        this.groupBox3.PerformLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.picInfoFormat)).EndInit();
                        this.ResumeLayout(false);
                }
        }
}
