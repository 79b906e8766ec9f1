/*
 * Modal dialog that hosts a CustomChartControl, built either from an axis path, pencil sets and an
 * X range or from a saved chart memento. Both full constructors create the control and load the
 * chart layout before loading data from the data source. They then dock the control to fill the
 * form and add it to Controls. After the dialog closes, callers read ChartModel to get a fresh
 * memento of what the chart now shows. The parameterless constructor creates no chart, so
 * ChartModel then returns null.
 */
using System;
using System.Windows.Forms;

using Kernel.Message;

using Burners.Data.Entities;
using Burners.Model;
using Burners.UI.Compounds;
using Burners.UI.Model;
using Burners.LogPackage;
using Burners.Widgets;


namespace Burners.UI.Dialogs
{
    public class CustomChartDialog : Form
    {
        /// <summary>
        /// Null until one of the full constructors runs; ChartModel checks it before asking for a
        /// memento.
        /// </summary>
        private CustomChartControl _chart = null;

        private System.ComponentModel.IContainer components;
        private Panel pnlButtom;
        private CustomButton btnOK;
        private CustomButton btnCancel;

        #region Properties

        public IVarsManager VarsManager { get; set; }
        public IChartDataSource DataSource { get; set; }
        public bool IsTimestampSupported { get; set; } 
        public PencilSetCollection PencilSetCollection { get; set; }

        /// <summary>
        /// Builds a new memento on every read through CreateMemento rather than returning a stored
        /// one.
        /// </summary>
        public Composite ChartModel
        {
            get {
                if (_chart != null)
                    return _chart.CreateMemento();

                return null;
            }
        }
        #endregion

        public CustomChartDialog()
        {
            InitializeComponent();
        }

        public CustomChartDialog(string pencilsSourceName,
            IVarsManager varsManager,
            IChartDataSource dataSource, 
            bool isTimestampSupported, 
            PencilSetCollection defaultPencilSets,
            string xAxisPath, double xMin, double xMax) : this()
        {
            VarsManager = varsManager;
            DataSource = dataSource;
            IsTimestampSupported = isTimestampSupported;
            PencilSetCollection = defaultPencilSets;

            // Setup the chart
            ChartMementoModel chartMementoModel = new ChartMementoModel(ChartMementoModel.CreateMemento(
                xAxisPath, 
                isTimestampSupported ? ChartType.Trend : ChartType.Scatter, 
                defaultPencilSets, 
                null, null));

            // The X range is stored as options on the memento model before the control loads it,
            // so the chart starts at xMin to xMax. A source that supports timestamps gives a Trend
            // chart, otherwise a Scatter chart.
            chartMementoModel.Options.Add("XMin", xMin);
            chartMementoModel.Options.Add("XMax", xMax);

            _chart = new CustomChartControl(VarsManager, pencilsSourceName, isTimestampSupported, CustomChartControl.CustomChartControlOptions.None);
            _chart.LoadMementoModel(chartMementoModel);
            _chart.LoadData(DataSource);
            _chart.Dock = DockStyle.Fill;
            Controls.Add( _chart);
        }

        public CustomChartDialog(string pencilsSourceName, IVarsManager varsManager, IChartDataSource dataSource, IChartMemento chartMemento) : this()
        {
            VarsManager = varsManager;
            DataSource = dataSource;
            
            // IsTimestampSupported is not assigned in this constructor, so the control receives
            // the property's default of false.
            _chart = new CustomChartControl(VarsManager, pencilsSourceName, IsTimestampSupported, CustomChartControl.CustomChartControlOptions.None);
            _chart.LoadMementoModel( chartMemento );
            _chart.LoadData(DataSource);
            _chart.Dock = DockStyle.Fill;
            Controls.Add(_chart);
        }

        private void btnOK_Click( object sender, EventArgs e )
        {
            DialogResult = DialogResult.OK;
            // Close is called after setting DialogResult. The form has no control box, so these
            // buttons and the Escape key, through CancelButton, are the ways it closes.
            Close();
        }

        private void btnCancel_Click( object sender, EventArgs e )
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomChartDialog));
            this.pnlButtom = new System.Windows.Forms.Panel();
            this.btnOK = new global::Burners.Widgets.CustomButton();
            this.btnCancel = new global::Burners.Widgets.CustomButton();
            this.pnlButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.btnOK);
            this.pnlButtom.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.pnlButtom, "pnlButtom");
            this.pnlButtom.Name = "pnlButtom";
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
            // CustomChartDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.pnlButtom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "CustomChartDialog";
            this.pnlButtom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
