/*
 * A WinForms user control that edits a table of panel configurations found in the model at
 * BasePath. It shows one PanelConfiguration child for each row counted by the table's "@Count"
 * value. The whole child list is rebuilt on Load, whenever either data holder reports a change,
 * and after the user edits the count input; that edit first adds or removes table rows. Edits in
 * the children and in the enabled checkbox are passed on as ValuesChanged. BindData subscribes the
 * bound widgets with the model manager, and Unload releases the same three.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Kernel.Message;
using Burners.Widgets.Data;
using Burners.Model;

namespace Burners.UI.Compounds.Configuration
{
    public class LocationPanels : UserControl, IView
    {
        public event EventHandler TitleClick;
        public event EventHandler ValuesChanged;
        public event EventHandler NumberOfPanelsChanged;

        #region Properties
        /// <summary>
        /// The label keeps its designer text until Title is set to a value other than this one,
        /// because only the setter calls UpdateTitle.
        /// </summary>
        private string _title = "Untitled";
        private string _basePath = "";
        /// <summary>
        /// Children currently shown, with Ids 1 to count in order. NumberOfPanels reports this
        /// list's size, not the model's count.
        /// </summary>
        private List<PanelConfiguration> _lstPanels = new List<PanelConfiguration>();
        /// <summary>
        /// Set at construction and again each time Active becomes true; IdleTime measures from it.
        /// </summary>
        private DateTime _activeStamp = DateTime.Now;
        private bool _active;
        #endregion

        #region Constructors
        public LocationPanels()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        public string Title
        {
            get { return _title; }
            set 
            {
                // The label is refreshed only when the text actually changes.
                if (!_title.Equals(value))
                {
                    _title = value;
                    UpdateTitle();
                }
            }
        }

        public string BasePath
        {
            get { return _basePath; }
            // Rebinds the checkbox to the table's Enabled field and the holder to the table
            // itself. This setter does not call UpdatePanelList, and UpdatePanelList reads
            // BasePath when it builds the children.
            set 
            {
                _basePath = value;
                ckbEnabled.DataSourcePath = _basePath + ".Enabled";
                dhModel.DataSourcePath = _basePath;
            }
        }

        public bool Editable
        {
            get { return btnNumberOfPanels.Enabled; }
            set 
            {
                // The checkbox and the count input are always enabled or disabled together; the
                // getter reads only the count input.
                ckbEnabled.Enabled = btnNumberOfPanels.Enabled = value;
            }
        }

        public int NumberOfPanels 
        {
            get
            {
                return _lstPanels.Count;
            }
        }
        #endregion

        #region Private Methods
        private void UpdateTitle()
        {
            this.lblTitle.Text = _title;
        }

        /// <summary>
        /// i is the 1-based row Id passed to the child with BasePath. The child is sized to the
        /// container's client width minus 8 pixels and recorded in _lstPanels, but the caller must
        /// add it to pnlPanels.
        /// </summary>
        private PanelConfiguration CreatePanel(int i)
        {
            PanelConfiguration panel = new PanelConfiguration(this.BasePath, i);
            panel.ValuesChanged += new EventHandler(ctrl_ValuesChanged);
            panel.BindData();
            panel.Size = new Size(pnlPanels.ClientRectangle.Width - 8, panel.Size.Height);

            _lstPanels.Add(panel);
            return panel;
        }

        private void ClearPanels()
        {
            // Each child is detached from ctrl_ValuesChanged, unloaded and disposed before the
            // list and the container are emptied, so removed children stop raising events.
            pnlPanels.SuspendLayout();
            foreach (PanelConfiguration panel in _lstPanels)
            {
                panel.ValuesChanged -= new EventHandler(ctrl_ValuesChanged);
                panel.Unload();
                panel.Dispose();
            }
            _lstPanels.Clear();
            pnlPanels.Controls.Clear();
            pnlPanels.ResumeLayout();
        }

        private void UpdatePanelList()
        {
            ClearPanels();
            // With a count of 3, the loop creates children with Ids 1, 2 and 3. Layout is
            // suspended while they are added.
            int count = Burners.DataClient.ModelManager.Instance.GetIntValue(this.BasePath + ".@Count");

            pnlPanels.SuspendLayout();
            for (int i = 1; i <= count; i++)
            {
                PanelConfiguration panel = this.CreatePanel(i);
                pnlPanels.Controls.Add(panel);
            }
            pnlPanels.ResumeLayout();

            // Keeps the count input in step with the model's count after every rebuild.
            btnNumberOfPanels.Value = Burners.DataClient.ModelManager.Instance.GetIntValue(this.BasePath + ".@Count");
        }

        private void RiseValuesChanged()
        {
            if (ValuesChanged != null)
                ValuesChanged(this, EventArgs.Empty);
        }

        private void RiseNumberOfPanelsChanged()
        {
            if (NumberOfPanelsChanged != null)
                NumberOfPanelsChanged(this, EventArgs.Empty);
        }
        #endregion

        #region Events
        private void LocationPanels_Load(object sender, EventArgs e)
        {
            // In the designer no model is read and no children are built.
            if (!this.DesignMode)
            {
                this.UpdatePanelList();
            }
        }
        #endregion

        #region Interface Methods
        private void lblTitle_Click(object sender, EventArgs e)
        {
            if (TitleClick != null)
                TitleClick(this, e);
        }

        /// <summary>
        /// Compares the table's row count with the user's new value. Going from 2 to 4 appends
        /// PanelsModel.GetPanel(3) and then GetPanel(4). Going from 4 to 2 removes the rows
        /// selected by "[Id=4]" and then "[Id=3]", so Ids are expected to run 1 to count. An equal
        /// count returns without raising any event.
        /// </summary>
        private void btnNumberOfPanels_ValueChangedUI(object sender, EventArgs e)
        {
            int newCount = btnNumberOfPanels.IntValue;
            Table table = (Table)Burners.DataClient.ModelManager.Instance.GetValue(this.BasePath);
            int count = table.Count;
            if (count < newCount)
            {
                for (int i = count + 1; i <= newCount; i++)
                {
                    DataLine dl = PanelsModel.GetPanel(i);
                    table.Add(dl);
                }
            }
            else if (count > newCount)
            {
                for (int i = count; i > newCount; i--)
                {
                    DataLine dl = (DataLine)KernelMessageUtils.GetValue(table, "[Id=" + i + "]");
                    table.Remove(dl);
                }
            }
            else
            {
                return;
            }

            // Order: ValuesChanged is raised first, then the children are rebuilt from the edited
            // table, then NumberOfPanelsChanged is raised.
            this.RiseValuesChanged();            
            UpdatePanelList();
            this.RiseNumberOfPanelsChanged();
        }

        private void btnNumberOfPanels_ValueChanged(object sender, EventArgs e)
        {
            // Raised for every ValueChanged of the count input, not only for edits made through
            // its UI.
            this.RiseNumberOfPanelsChanged();
        }

        /// <summary>
        /// Shared by every child panel and by the checkbox's UI change event.
        /// </summary>
        private void ctrl_ValuesChanged(object sender, EventArgs e)
        {
            this.RiseValuesChanged();
        }

        private void dhModel_ValueChanged(object sender, EventArgs e)
        {
            // Any change reported by either holder triggers a full rebuild; dhPanelsModel is bound
            // to the "PanelsModel" path.
            UpdatePanelList();
        }

        private void dhPanelsModel_ValueChanged(object sender, EventArgs e)
        {
            UpdatePanelList();
        }
        #endregion

        #region IView Members

        public void BindData()
        {
            // Unload must unsubscribe the same three widgets.
            Burners.DataClient.ModelManager.Instance.Subscribe(ckbEnabled);
            Burners.DataClient.ModelManager.Instance.Subscribe(dhModel);
            Burners.DataClient.ModelManager.Instance.Subscribe(dhPanelsModel);
        }

        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                // Active also sets visibility, and only activation resets the idle stamp.
                this.Visible = value;
                if (_active)
                {
                    _activeStamp = DateTime.Now;
                }
            }
        }

        public TimeSpan IdleTime
        {
            // Time since the last activation or since construction, counted even while the control
            // is active.
            get { return DateTime.Now.Subtract(_activeStamp); }
        }

        public void Unload()
        {
            Burners.DataClient.ModelManager.Instance.Unsubscribe(ckbEnabled);
            Burners.DataClient.ModelManager.Instance.Unsubscribe(dhModel);
            Burners.DataClient.ModelManager.Instance.Unsubscribe(dhPanelsModel);
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.FlowLayoutPanel pnlPanels;
        private System.Windows.Forms.Panel pnlPanelsHeader;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.ToolTip toolTip;
        private Burners.Widgets.Data.NumericInput btnNumberOfPanels;
        private System.Windows.Forms.Label lblNumberOfPanels;
        private System.Windows.Forms.Panel pnlEnabled;
        private Burners.Widgets.Data.CheckBoxDisplay ckbEnabled;
        private Burners.Widgets.Data.DataHolder dhModel;
        private Burners.Widgets.Data.DataHolder dhPanelsModel;

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; base.Dispose handles the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationPanels));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnNumberOfPanels = new Burners.Widgets.Data.NumericInput();
            this.lblNumberOfPanels = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlEnabled = new System.Windows.Forms.Panel();
            this.ckbEnabled = new Burners.Widgets.Data.CheckBoxDisplay();
            this.pnlPanels = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlPanelsHeader = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.lblId = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dhModel = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhPanelsModel = new Burners.Widgets.Data.DataHolder(this.components);
            this.pnlTop.SuspendLayout();
            this.pnlEnabled.SuspendLayout();
            this.pnlPanelsHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnNumberOfPanels);
            this.pnlTop.Controls.Add(this.lblNumberOfPanels);
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Controls.Add(this.pnlEnabled);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            // 
            // btnNumberOfPanels
            // 
            resources.ApplyResources(this.btnNumberOfPanels, "btnNumberOfPanels");
            this.btnNumberOfPanels.FontStyle = System.Drawing.FontStyle.Bold;
            this.btnNumberOfPanels.Format = "0";
            this.btnNumberOfPanels.Name = "btnNumberOfPanels";
            this.btnNumberOfPanels.NumericType = Burners.Widgets.Data.NumericType.Integer;
            this.btnNumberOfPanels.ValueChanged += new System.EventHandler(this.btnNumberOfPanels_ValueChanged);
            this.btnNumberOfPanels.ValueChangedUI += new System.EventHandler(this.btnNumberOfPanels_ValueChangedUI);
            // 
            // lblNumberOfPanels
            // 
            resources.ApplyResources(this.lblNumberOfPanels, "lblNumberOfPanels");
            this.lblNumberOfPanels.BackColor = System.Drawing.Color.LightGray;
            this.lblNumberOfPanels.ForeColor = System.Drawing.Color.DimGray;
            this.lblNumberOfPanels.Name = "lblNumberOfPanels";
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.LightGray;
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // pnlEnabled
            // 
            this.pnlEnabled.Controls.Add(this.ckbEnabled);
            resources.ApplyResources(this.pnlEnabled, "pnlEnabled");
            this.pnlEnabled.Name = "pnlEnabled";
            this.toolTip.SetToolTip(this.pnlEnabled, resources.GetString("pnlEnabled.ToolTip"));
            // 
            // ckbEnabled
            // 
            resources.ApplyResources(this.ckbEnabled, "ckbEnabled");
            this.ckbEnabled.Name = "ckbEnabled";
            this.ckbEnabled.ValueChangedUI += new System.EventHandler(this.ctrl_ValuesChanged);
            // 
            // pnlPanels
            // 
            resources.ApplyResources(this.pnlPanels, "pnlPanels");
            this.pnlPanels.BackColor = System.Drawing.Color.White;
            this.pnlPanels.Name = "pnlPanels";
            // 
            // pnlPanelsHeader
            // 
            this.pnlPanelsHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlPanelsHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPanelsHeader.Controls.Add(this.lblName);
            this.pnlPanelsHeader.Controls.Add(this.lblId);
            this.pnlPanelsHeader.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlPanelsHeader, "pnlPanelsHeader");
            this.pnlPanelsHeader.Name = "pnlPanelsHeader";
            // 
            // lblName
            // 
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblId
            // 
            this.lblId.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblId, "lblId");
            this.lblId.Name = "lblId";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // dhModel
            // 
            this.dhModel.ValueChanged += new System.EventHandler(this.dhModel_ValueChanged);
            // 
            // dhPanelsModel
            // 
            this.dhPanelsModel.DataSourcePath = "PanelsModel";
            this.dhPanelsModel.ValueChanged += new System.EventHandler(this.dhPanelsModel_ValueChanged);
            // 
            // LocationPanels
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Silver;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlPanels);
            this.Controls.Add(this.pnlPanelsHeader);
            this.Controls.Add(this.pnlTop);
            this.Name = "LocationPanels";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.LocationPanels_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlEnabled.ResumeLayout(false);
            this.pnlPanelsHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
