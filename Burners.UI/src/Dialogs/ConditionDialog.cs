/*
 * Modal dialog that lets the user edit a condition expression through an embedded ConditionsPanel.
 * The full constructor gives the panel the variable manager, resources and paths, loads any
 * starting expression, then listens for changes so it can enable the OK button. Clicking OK copies
 * the panel's expression into ConditionExpression and closes the dialog with DialogResult.OK.
 * Cancel leaves ConditionExpression as it was passed in, so callers should read it only after an
 * OK result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ColumnData = System.Collections.Generic.IList<double?>;
using Burners.UI.Compounds;
using Burners.UI.Compounds.Infrastructure;
using Burners.UI.Model;

using Burners.Data.Entities;
using Burners.Widgets;
using System.Resources;
using Burners.LogPackage;


namespace Burners.UI.Dialogs
{
    public class ConditionDialog : Form
    {
        #region Variables

        private IContainer components;
        private ConditionsPanel conditionsPanel;
        private Panel pnlControls;
        private CustomGroupBox pnlMain;
        private CustomButton btnOK;
        private CustomButton btnCancel;

        #endregion


        /// <summary>
        /// Holds the expression given to the constructor until OK is clicked; only btnOK_Click
        /// replaces it, with whatever the panel holds at that moment.
        /// </summary>
        public ConditionExpression ConditionExpression { get; private set; }
        public IVarsManager VarsManager { get; set; }
        public ResourceManager ResourceManager { get; set; }

        #region Constructors
        
        // Константный конструктор - для корректной поддержки дизайнера
        public ConditionDialog()
        {
            InitializeComponent(); 
        }

        // Полноценный конструктор 
        public ConditionDialog(ConditionExpression condExp, IVarsManager varsManager, ResourceManager resources, params string[] paths) : this()
        {
            ConditionExpression = condExp;
            VarsManager = varsManager;
            ResourceManager = resources;

            // The panel receives its variable source, resources and paths before
            // SetConditionExpression runs below.
            conditionsPanel.VarsManager = VarsManager;
            conditionsPanel.ResourceManager = ResourceManager;
            conditionsPanel.CurrentPaths = paths;

            if (condExp != null)
            {
                conditionsPanel.SetConditionExpression(condExp);
            }
            
            // Subscribed after the starting expression is loaded, so any change event raised while
            // loading does not reach this handler.
            conditionsPanel.ConditionChanged += new EventHandler(conditionsPanel_ConditionChanged);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Passes straight through to the panel; the designer sets it to true.
        /// </summary>
        public bool IsSigmaFilterVisible
        {
            get { return conditionsPanel.IsSigmaFilterVisible; }
            set { conditionsPanel.IsSigmaFilterVisible = value; }
        }

        #endregion

        #region Event Handling

        private void conditionsPanel_ConditionChanged(object sender, EventArgs e)
        {
            // Делаем кнопку OK активной.
            btnOK.Enabled = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ConditionExpression = conditionsPanel.ConditionExpression;
            // Setting DialogResult on a modal form closes it, so no explicit Close call is needed.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion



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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConditionDialog));
            this.conditionsPanel = new global::Burners.UI.Compounds.Infrastructure.ConditionsPanel();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.btnOK = new global::Burners.Widgets.CustomButton();
            this.btnCancel = new global::Burners.Widgets.CustomButton();
            this.pnlMain = new global::Burners.Widgets.CustomGroupBox();
            this.pnlControls.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // conditionsPanel
            // 
            resources.ApplyResources(this.conditionsPanel, "conditionsPanel");
            this.conditionsPanel.CurrentPaths = null;
            this.conditionsPanel.IsSigmaFilterVisible = true;
            this.conditionsPanel.Name = "conditionsPanel";
            this.conditionsPanel.ResourceManager = null;
            this.conditionsPanel.VariableSelectedValidate = null;
            this.conditionsPanel.VarsManager = null;
            // 
            // pnlControls
            // 
            resources.ApplyResources(this.pnlControls, "pnlControls");
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Name = "pnlControls";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.VisualStyle = global::Burners.Widgets.ButtonStyle.Default;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.VisualStyle = global::Burners.Widgets.ButtonStyle.CancelButton;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.conditionsPanel);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.TitleBackColor = System.Drawing.Color.Silver;
            this.pnlMain.UseVisualStyle = false;
            // 
            // ConditionDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlControls);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ConditionDialog";
            this.ShowIcon = false;
            this.pnlControls.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

}
