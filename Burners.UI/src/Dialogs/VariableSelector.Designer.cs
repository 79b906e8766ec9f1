namespace Burners.UI.Dialogs {
    partial class VariableSelector {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariableSelector));
            this.btnNone = new Burners.Widgets.CustomButton();
            this.btnCancel = new Burners.Widgets.CustomButton();
            this.pnlVariableSelector = new Burners.Widgets.CustomGroupBox();
            this.pnlVariables = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFilterBack = new Burners.Widgets.CustomPanel();
            this.pnlOptionsBack = new Burners.Widgets.CustomPanel();
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.pnlGroupBy = new Burners.Widgets.CustomGroupBox();
            this.rdbDefault = new Burners.Widgets.CustomRadioButton();
            this.rdbLogical = new Burners.Widgets.CustomRadioButton();
            this.pnlShowHide = new System.Windows.Forms.Panel();
            this.btnShowHideList = new Burners.Widgets.ArrowButton();
            this.pnlFilter = new Burners.Widgets.CustomGroupBox();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlVariableList = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.pnlVariableSelector.SuspendLayout();
            this.pnlFilterBack.SuspendLayout();
            this.pnlOptionsBack.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.pnlGroupBy.SuspendLayout();
            this.pnlShowHide.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnNone
            // 
            resources.ApplyResources(this.btnNone, "btnNone");
            this.btnNone.Name = "btnNone";
            this.btnNone.VisualStyle = Burners.Widgets.ButtonStyle.Flat;
            this.btnNone.Click += new System.EventHandler(this.btnNone_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.VisualStyle = Burners.Widgets.ButtonStyle.Gradient;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlVariableSelector
            // 
            this.pnlVariableSelector.Controls.Add(this.pnlVariables);
            this.pnlVariableSelector.Controls.Add(this.pnlFilterBack);
            resources.ApplyResources(this.pnlVariableSelector, "pnlVariableSelector");
            this.pnlVariableSelector.Name = "pnlVariableSelector";
            // 
            // pnlVariables
            // 
            resources.ApplyResources(this.pnlVariables, "pnlVariables");
            this.pnlVariables.BackColor = System.Drawing.Color.White;
            this.pnlVariables.Name = "pnlVariables";
            // 
            // pnlFilterBack
            // 
            resources.ApplyResources(this.pnlFilterBack, "pnlFilterBack");
            this.pnlFilterBack.Controls.Add(this.pnlOptionsBack);
            this.pnlFilterBack.Controls.Add(this.pnlFilter);
            this.pnlFilterBack.Name = "pnlFilterBack";
            // 
            // pnlOptionsBack
            // 
            this.pnlOptionsBack.Controls.Add(this.pnlOptions);
            this.pnlOptionsBack.Controls.Add(this.pnlShowHide);
            resources.ApplyResources(this.pnlOptionsBack, "pnlOptionsBack");
            this.pnlOptionsBack.Name = "pnlOptionsBack";
            // 
            // pnlOptions
            // 
            this.pnlOptions.BackColor = System.Drawing.Color.White;
            this.pnlOptions.Controls.Add(this.pnlGroupBy);
            resources.ApplyResources(this.pnlOptions, "pnlOptions");
            this.pnlOptions.Name = "pnlOptions";
            // 
            // pnlGroupBy
            // 
            this.pnlGroupBy.Controls.Add(this.rdbDefault);
            this.pnlGroupBy.Controls.Add(this.rdbLogical);
            resources.ApplyResources(this.pnlGroupBy, "pnlGroupBy");
            this.pnlGroupBy.Name = "pnlGroupBy";
            this.pnlGroupBy.TitleBackColor = System.Drawing.Color.Silver;
            this.pnlGroupBy.TitleFadeColor = System.Drawing.Color.Gainsboro;
            this.pnlGroupBy.TitleHeight = 22;
            this.pnlGroupBy.UseVisualStyle = false;
            // 
            // rdbDefault
            // 
            resources.ApplyResources(this.rdbDefault, "rdbDefault");
            this.rdbDefault.BackColor = System.Drawing.Color.Transparent;
            this.rdbDefault.Checked = true;
            this.rdbDefault.ForeColor = System.Drawing.Color.Black;
            this.rdbDefault.Name = "rdbDefault";
            this.rdbDefault.TabStop = true;
            this.rdbDefault.UseVisualStyleBackColor = true;
            // 
            // rdbLogical
            // 
            resources.ApplyResources(this.rdbLogical, "rdbLogical");
            this.rdbLogical.BackColor = System.Drawing.Color.Transparent;
            this.rdbLogical.ForeColor = System.Drawing.Color.Black;
            this.rdbLogical.Name = "rdbLogical";
            this.rdbLogical.UseVisualStyleBackColor = true;
            // 
            // pnlShowHide
            // 
            this.pnlShowHide.Controls.Add(this.btnShowHideList);
            resources.ApplyResources(this.pnlShowHide, "pnlShowHide");
            this.pnlShowHide.Name = "pnlShowHide";
            // 
            // btnShowHideList
            // 
            resources.ApplyResources(this.btnShowHideList, "btnShowHideList");
            this.btnShowHideList.Name = "btnShowHideList";
            this.toolTip.SetToolTip(this.btnShowHideList, resources.GetString("btnShowHideList.ToolTip"));
            this.btnShowHideList.Click += new System.EventHandler(this.btnShowHideList_Click);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.txtFilter);
            resources.ApplyResources(this.pnlFilter, "pnlFilter");
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.TitleBackColor = System.Drawing.Color.Silver;
            this.pnlFilter.TitleFadeColor = System.Drawing.Color.Gainsboro;
            this.pnlFilter.TitleHeight = 22;
            this.pnlFilter.UseVisualStyle = false;
            // 
            // txtFilter
            // 
            resources.ApplyResources(this.txtFilter, "txtFilter");
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.pnlVariableSelector);
            this.pnlMain.Controls.Add(this.pnlVariableList);
            this.pnlMain.Name = "pnlMain";
            // 
            // pnlVariableList
            // 
            this.pnlVariableList.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.pnlVariableList, "pnlVariableList");
            this.pnlVariableList.Name = "pnlVariableList";
            // 
            // VariableSelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.btnNone);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "VariableSelector";
            this.ShowInTaskbar = false;
            this.pnlVariableSelector.ResumeLayout(false);
            this.pnlFilterBack.ResumeLayout(false);
            this.pnlOptionsBack.ResumeLayout(false);
            this.pnlOptions.ResumeLayout(false);
            this.pnlGroupBy.ResumeLayout(false);
            this.pnlGroupBy.PerformLayout();
            this.pnlShowHide.ResumeLayout(false);
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Burners.Widgets.CustomButton btnNone;
        private Burners.Widgets.CustomButton btnCancel;
        private Burners.Widgets.CustomGroupBox pnlVariableSelector;
        private System.Windows.Forms.FlowLayoutPanel pnlVariables;
        private Burners.Widgets.CustomPanel pnlOptionsBack;
        private Burners.Widgets.CustomPanel pnlFilterBack;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Panel pnlOptions;
        private System.Windows.Forms.Panel pnlShowHide;
        private Burners.Widgets.ArrowButton btnShowHideList;
        private Burners.Widgets.CustomRadioButton rdbLogical;
        private Burners.Widgets.CustomRadioButton rdbDefault;
        private Burners.Widgets.CustomGroupBox pnlFilter;
        private Burners.Widgets.CustomGroupBox pnlGroupBy;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Panel pnlVariableList;
    }
}
