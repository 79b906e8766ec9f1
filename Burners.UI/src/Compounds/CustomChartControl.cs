/*
 * Shows the series of a chart data source in a ZedGraph chart whose Y axes and curves come from
 * the pencil sets of a chart memento. LoadMementoModel rebuilds the axes and the pencil set
 * controls. LoadData hooks the data source's events so that new data and busy and idle states
 * reach the chart and status bar on the UI thread. Edits made in a pencil set control come back
 * through its events, change the curves and axes, redraw and raise PencilSetChanged. CreateMemento
 * and SetMemento carry the sets, the X path and the header and status bar visibility, and
 * SuspendRefresh and ResumeRefresh batch redraws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Burners.Data.Entities;
using Burners.LogPackage;
using Burners.UI.Dialogs;
using Burners.UI.Model;
using Burners.UI.Properties;
using Burners.Widgets;
using Burners.Widgets.CustomZedGraph;
using Kernel.Message;
using ZedGraph;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// A chart of a data source: the pencil sets of a chart memento on the left (one axis each,
    /// their pencils as curves against the memento's X path), the chart, a header with the title
    /// and the filter, and a status bar.
    /// </summary>
    public class CustomChartControl : UserControl
    {
        public enum CustomChartControlOptions
        {
            None,
            ExpandPancilsPanel
        }

        private Panel pnlHeader;
        private CustomLabel lblTitle;
        private CustomButton btnFilter;
        private Panel pnlChartControls;
        private CustomButton btnUnzoom;
        private FlowLayoutPanel pnlPencils;
        private CustomZedGraph graph;
        private StatusStrip statusBar;
        private ToolStripStatusLabel lblStatus;

        private IVarsManager _varsManager;
        private bool _isTimestampSupported;
        private IChartDataSource _dataSource;
        private IChartMemento _memento;
        private Dictionary<string, PencilSetControl> _pencilSets = new Dictionary<string, PencilSetControl>();
        private int _suspendRefresh;
        private string _xAxisFormat;
        private string _xAxisTimeFormat;

        /// <summary>
        /// Raised when the chart itself is clicked.
        /// </summary>
        public event EventHandler InnerGraphClick;

        /// <summary>
        /// Raised when a pencil or a pencil set is added, removed, shown, hidden or restyled.
        /// </summary>
        public event EventHandler PencilSetChanged;

        /// <summary>
        /// InitializeComponent must run first, since graph and pnlPencils are created there. The
        /// manager given here is the one passed to every pencil set control; LoadData replaces only
        /// the graph's, and only when the data source has its own.
        /// </summary>
        public CustomChartControl(IVarsManager varsManager, string pencilsSourceName, bool isTimestampSupported, CustomChartControlOptions options)
        {
            InitializeComponent();
            _varsManager = varsManager;
            _isTimestampSupported = isTimestampSupported;
            graph.VarsManager = varsManager;
            // With timestamps the X axis is a date axis, and LoadMementoModel defaults the X path
            // to Timestamp; otherwise the axis is linear.
            graph.XAxisType = isTimestampSupported ? AxisType.Date : AxisType.Linear;
            VisualPencilFlags = PencilSetShowFlags.ShowPencilCaption | PencilSetShowFlags.ShowPreviewPanel;
            // ExpandPancilsPanel widens the pencil panel from the designer's 250 to 320 pixels.
            // AddPencilSet sizes each set control from this width, so it has to be set before any
            // set is added.
            if (options == CustomChartControlOptions.ExpandPancilsPanel)
            {
                pnlPencils.Width = 320;
            }
        }

        #region Properties

        public IChartDataSource DataSource
        {
            get { return _dataSource; }
        }

        /// <summary>
        /// The pencil sets shown, by id.
        /// </summary>
        public Dictionary<string, PencilSetControl> PencilSets
        {
            get { return _pencilSets; }
        }

        public PencilSetShowFlags VisualPencilFlags { get; set; }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public Font GraphFont
        {
            get { return graph.Font; }
            set
            {
                graph.Font = value;
                CustomZedGraph.SetFont(graph.GraphPane, value);
            }
        }

        public bool RightAutoScroll
        {
            get { return graph.RightAutoScroll; }
            set { graph.RightAutoScroll = value; }
        }

        public bool AllowUpdateInstancesView
        {
            get { return graph.AllowUpdateInstancesView; }
            set { graph.AllowUpdateInstancesView = value; }
        }

        public bool IsZoomEnabled
        {
            get { return graph.IsEnableHZoom; }
            // One flag drives both zoom directions; the getter reports the horizontal one only.
            set { graph.IsEnableHZoom = graph.IsEnableVZoom = value; }
        }

        /// <summary>
        /// The format of the X values when the X axis is not the time.
        /// </summary>
        public string XAxisFormat
        {
            get { return _xAxisFormat; }
            set { _xAxisFormat = value; UpdateXFormat(); }
        }

        /// <summary>
        /// The format of the X values when the X axis is the time.
        /// </summary>
        public string XAxisTimeFormat
        {
            get { return _xAxisTimeFormat; }
            set { _xAxisTimeFormat = value; UpdateXFormat(); }
        }

        public bool XAxisScaleAuto
        {
            get { return graph.XAxisScaleAuto; }
            set { graph.XAxisScaleAuto = value; }
        }

        public bool IsHeaderVisible
        {
            get { return pnlHeader.Visible; }
            set { pnlHeader.Visible = value; }
        }

        public bool IsStatusBarVisible
        {
            get { return statusBar.Visible; }
            set { statusBar.Visible = value; }
        }

        public bool IsFilteringVisible
        {
            get { return btnFilter.Visible; }
            set { btnFilter.Visible = value; }
        }

        public bool IsPencilsPanelVisible
        {
            get { return pnlPencils.Visible; }
            set { pnlPencils.Visible = value; }
        }

        public bool IsChartControlsVisible
        {
            get { return pnlChartControls.Visible; }
            set { pnlChartControls.Visible = value; }
        }

        /// <summary>
        /// The options of the chart are its filter and zoom controls.
        /// </summary>
        public bool IsOptionsPanelVisible
        {
            // Reads true when either part is shown; setting it shows or hides both together.
            get { return btnFilter.Visible || pnlChartControls.Visible; }
            set { btnFilter.Visible = pnlChartControls.Visible = value; }
        }

        #endregion

        #region Data and memento

        public void LoadData(IChartDataSource dataSource)
        {
            // The previous source's handlers are detached first so it stops updating this chart.
            // Removing them with new delegate instances works because delegates compare equal by
            // target and method.
            if (_dataSource != null)
            {
                _dataSource.DataUpdated -= new EventHandler(DataSource_DataUpdated);
                _dataSource.WorkingOn -= new EventHandler(DataSource_WorkingOn);
                _dataSource.WorkingOff -= new EventHandler(DataSource_WorkingOff);
            }

            _dataSource = dataSource;
            // A null source leaves the chart without one; UpdateSeries then returns without
            // drawing.
            if (_dataSource != null)
            {
                _dataSource.DataUpdated += new EventHandler(DataSource_DataUpdated);
                _dataSource.WorkingOn += new EventHandler(DataSource_WorkingOn);
                _dataSource.WorkingOff += new EventHandler(DataSource_WorkingOff);
                if (_dataSource.VarsManager != null)
                {
                    graph.VarsManager = _dataSource.VarsManager;
                }
            }
            UpdateSeries();
        }

        public void LoadMementoModel(IChartMemento memento)
        {
            // The memento must not be null. It is kept so that CreateMemento can write the current
            // sets back into it.
            _memento = memento;

            // ToArray copies the values because RemovePencilSetControl removes each entry from
            // _pencilSets, and changing a dictionary while enumerating it throws.
            foreach (PencilSetControl control in _pencilSets.Values.ToArray())
            {
                RemovePencilSetControl(control);
            }
            // Any axes still on the graph are dropped before the new sets add theirs.
            graph.ClearAxis();

            // Example: an empty XPath gives Timestamp when timestamps are supported and an empty
            // path otherwise; a non-empty XPath is used as it is.
            graph.XAxisPath = string.IsNullOrEmpty(memento.XPath) ? (_isTimestampSupported ? "Timestamp" : string.Empty) : memento.XPath;
            // An empty memento title keeps the title already shown.
            lblTitle.Text = string.IsNullOrEmpty(memento.Title) ? lblTitle.Text : memento.Title;

            foreach (PencilSet pencilSet in memento.PencilSets)
            {
                AddPencilSet(pencilSet);
            }
            // One redraw after all sets are added, skipped while refresh is suspended.
            RefreshView();
        }

        /// <summary>
        /// The chart as a chart memento (its pencil sets, X path, options).
        /// </summary>
        public Composite CreateMemento()
        {
            PencilSetCollection pencilSets = new PencilSetCollection();
            foreach (PencilSetControl control in _pencilSets.Values)
            {
                pencilSets.Add(control.PencilSet);
            }

            Composite memento;
            // With a loaded memento, its pencil set list is overwritten with the sets now shown
            // and its own model is returned, so its other settings carry over. Without one, a new
            // trend memento is built from the current X path.
            if (_memento != null)
            {
                _memento.PencilSets.Clear();
                _memento.PencilSets.AddRange(pencilSets);
                memento = _memento.GetModel();
            }
            else
            {
                memento = ChartMementoModel.CreateMemento(graph.XAxisPath, ChartType.Trend, pencilSets);
            }
            // The visibility flags ride in the memento's properties, where SetMemento reads them
            // back.
            memento.Properties["IsHeaderVisible"] = IsHeaderVisible;
            memento.Properties["IsStatusBarVisible"] = IsStatusBarVisible;
            return memento;
        }

        public void SetMemento(Composite memento)
        {
            // Each key is optional, so a memento saved without them leaves the current visibility.
            // A value that is present must be a bool, or the cast throws.
            if (memento.Properties.ContainsKey("IsHeaderVisible")) { IsHeaderVisible = (bool)memento.Properties["IsHeaderVisible"]; }
            if (memento.Properties.ContainsKey("IsStatusBarVisible")) { IsStatusBarVisible = (bool)memento.Properties["IsStatusBarVisible"]; }
            LoadMementoModel(new ChartMementoModel(memento));
        }

        /// <summary>
        /// The scales of the pencil sets given replace those of the sets of the same id.
        /// </summary>
        public void SetScales(PencilSet[] pencilSets)
        {
            foreach (PencilSet pencilSet in pencilSets)
            {
                PencilSetControl control;
                // Sets whose id is not among the ones shown are skipped.
                if (_pencilSets.TryGetValue(pencilSet.Id, out control))
                {
                    control.PencilSet.SetConfiguration(pencilSet);
                    // The stored configuration is updated first so that the axis is set from the
                    // new scale.
                    graph.SetAxisConfiguration(control.PencilSet);
                }
            }
            RefreshView();
        }

        #endregion

        #region View

        /// <summary>
        /// The chart is redrawn by the live update loop (ScreenManager's timer).
        /// </summary>
        public void SubscribeUpdateLoop()
        {
            graph.AllowUpdateInstancesView = true;
        }

        public void UnsubscribeUpdateLoop()
        {
            graph.AllowUpdateInstancesView = false;
        }

        /// <summary>
        /// Unlike RefreshView, this redraws even while refresh is suspended.
        /// </summary>
        public void UpdateView()
        {
            // The pencil sets' scales may have been changed (SetConfiguration) since they were shown.
            foreach (PencilSetControl control in _pencilSets.Values)
            {
                graph.SetAxisConfiguration(control.PencilSet);
            }
            graph.UpdateView();
        }

        /// <summary>
        /// Calls nest, and each SuspendRefresh needs a ResumeRefresh. Example: two suspends then
        /// one resume leave the count at 1 and draw nothing; the second resume brings it to 0 and
        /// redraws.
        /// </summary>
        public void SuspendRefresh()
        {
            _suspendRefresh++;
        }

        public void ResumeRefresh()
        {
            // The count never goes below zero, so an extra resume only redraws.
            if (_suspendRefresh > 0) { _suspendRefresh--; }
            RefreshView();
        }

        private void RefreshView()
        {
            if (_suspendRefresh == 0)
            {
                graph.UpdateView();
            }
        }

        private void UpdateXFormat()
        {
            // Only the format matching the X axis type chosen in the constructor applies. A null
            // or empty one leaves the graph's current format in place.
            string format = _isTimestampSupported ? _xAxisTimeFormat : _xAxisFormat;
            if (!string.IsNullOrEmpty(format))
            {
                graph.XTickValuesFormat = format;
            }
        }

        /// <summary>
        /// The chart draws the filtered series of the data source.
        /// </summary>
        private void UpdateSeries()
        {
            // Every data update hands each filtered serie of the source to the graph again.
            if (_dataSource == null) { return; }

            foreach (KeyValuePair<string, IFilteredSerie> serie in _dataSource.FilteredSeries)
            {
                graph.AddSerie(serie.Value);
            }
            RefreshView();
        }

        #endregion

        #region Pencil sets

        private void AddPencilSet(PencilSet pencilSet)
        {
            // The translated pencil set id titles its axis, and IsY2Axis puts that axis on the Y2
            // side.
            string title = Util.Translate(Variables.ResourceManager, pencilSet.Id);
            if (pencilSet.IsY2Axis)
            {
                graph.AddY2Axis(title, pencilSet);
            }
            else
            {
                graph.AddYAxis(title, pencilSet);
            }

            PencilSetControl control = new PencilSetControl(_varsManager, pencilSet, Variables.ResourceManager, VisualPencilFlags, pencilSet.Pencils);
            // Set controls take the panel's client width less a margin, so their width follows
            // pnlPencils as it is when they are added.
            control.Width = pnlPencils.ClientSize.Width - 8;
            control.PencilCheckedChanged += new PencilSetItemEventHandler(PencilSet_PencilCheckedChanged);
            control.PencilPreferencesChanged += new PencilSetItemEventHandler(PencilSet_PencilPreferencesChanged);
            control.PencilRemove += new PencilSetItemEventHandler(PencilSet_PencilRemove);
            control.PencilSetRemove += new EventHandler(PencilSet_PencilSetRemove);
            // The indexer means a repeated id overwrites the dictionary entry instead of throwing.
            _pencilSets[control.PencilSet.Id] = control;
            pnlPencils.Controls.Add(control);

            // Only checked pencils get curves now; unchecked ones get theirs later in
            // PencilSet_PencilCheckedChanged.
            foreach (Pencil pencil in control.PencilSet.Pencils)
            {
                if (pencil.Checked)
                {
                    graph.AddCurve(Util.Translate(Variables.ResourceManager, pencil.Path), control.PencilSet.Id, pencil);
                }
            }
        }

        private void RemovePencilSetControl(PencilSetControl control)
        {
            // Handlers are detached before Dispose so the disposed control keeps no delegates into
            // this chart. The set's curves go before its axis, and the dictionary entry and panel
            // child go before the control is disposed.
            control.PencilCheckedChanged -= new PencilSetItemEventHandler(PencilSet_PencilCheckedChanged);
            control.PencilPreferencesChanged -= new PencilSetItemEventHandler(PencilSet_PencilPreferencesChanged);
            control.PencilRemove -= new PencilSetItemEventHandler(PencilSet_PencilRemove);
            control.PencilSetRemove -= new EventHandler(PencilSet_PencilSetRemove);
            graph.ClearCurves(control.PencilSet.Id);
            graph.RemoveAxis(control.PencilSet.Id);
            _pencilSets.Remove(control.PencilSet.Id);
            pnlPencils.Controls.Remove(control);
            control.Dispose();
        }

        private void RisePencilSetChanged()
        {
            // Redraws first, obeying SuspendRefresh, and then notifies listeners.
            RefreshView();
            if (PencilSetChanged != null) { PencilSetChanged(this, EventArgs.Empty); }
        }

        private void PencilSet_PencilCheckedChanged(object sender, PencilSetItemEventArgs e)
        {
            // A check adds a curve titled by the pencil's translated path; an uncheck removes the
            // curve found by set id and path.
            string psetId = e.PencilSetControl.PencilSet.Id;
            if (e.Item.Checked)
            {
                graph.AddCurve(Util.Translate(Variables.ResourceManager, e.Item.Path), psetId, e.Item.Pencil);
            }
            else
            {
                graph.RemoveCurve(psetId, e.Item.Path);
            }
            RisePencilSetChanged();
        }

        private void PencilSet_PencilPreferencesChanged(object sender, PencilSetItemEventArgs e)
        {
            graph.SetCurvePreferences(e.Item.Path, e.Item.Pencil);
            RisePencilSetChanged();
        }

        private void PencilSet_PencilRemove(object sender, PencilSetItemEventArgs e)
        {
            // The curve goes first, then the path from the set. A set left with no paths is
            // removed whole, axis included.
            graph.RemoveCurve(e.PencilSetControl.PencilSet.Id, e.Item.Path);
            e.PencilSetControl.RemovePath(e.Item.Path);
            if (e.PencilSetControl.Paths.Length == 0)
            {
                RemovePencilSetControl(e.PencilSetControl);
            }
            RisePencilSetChanged();
        }

        private void PencilSet_PencilSetRemove(object sender, EventArgs e)
        {
            // The sender is the set control that raised PencilSetRemove.
            RemovePencilSetControl((PencilSetControl)sender);
            RisePencilSetChanged();
        }

        #endregion

        #region Events

        private void DataSource_DataUpdated(object sender, EventArgs e)
        {
            // The source may raise its events on another thread. BeginInvoke posts the same
            // handler to the UI thread without waiting, and the posted call then passes this test;
            // the two handlers below do the same.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(DataSource_DataUpdated), sender, e);
                return;
            }
            UpdateSeries();
        }

        private void DataSource_WorkingOn(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(DataSource_WorkingOn), sender, e);
                return;
            }
            // The loading message stays until WorkingOff replaces it with the source's
            // description.
            lblStatus.Text = Messages.LoadingSeries;
        }

        private void DataSource_WorkingOff(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(DataSource_WorkingOff), sender, e);
                return;
            }
            // The status shows the source's ToString, or nothing if the source has been cleared
            // meanwhile.
            lblStatus.Text = (_dataSource != null) ? _dataSource.ToString() : string.Empty;
        }

        private void graph_MouseClick(object sender, MouseEventArgs e)
        {
            // The sender passed on is this control, not the graph.
            if (InnerGraphClick != null) { InnerGraphClick(this, EventArgs.Empty); }
        }

        /// <summary>
        /// The filter of the data source, edited in the condition dialog on the variables charted.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            if (_dataSource == null) { return; }

            // The paths of all sets shown are the variables the condition dialog offers.
            List<string> paths = new List<string>();
            foreach (PencilSetControl control in _pencilSets.Values)
            {
                paths.AddRange(control.Paths);
            }

            // The source's manager is preferred, with the constructor's as fallback. The dialog is
            // disposed whatever its result.
            using (ConditionDialog dialog = new ConditionDialog(_dataSource.ConditionExpression, _dataSource.VarsManager ?? _varsManager, Variables.ResourceManager, paths.ToArray()))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Only OK applies the new condition; any other result leaves the filter as it
                    // was.
                    _dataSource.SetConditionExpression(dialog.ConditionExpression);
                }
            }
        }

        private void btnUnzoom_Click(object sender, EventArgs e)
        {
            graph.UnzoomAll();
        }

        #endregion

        /// <summary>
        /// WinForms docks controls in reverse of the order they were added. The status bar, header
        /// and pencil panel therefore take their edges first, and the chart, added first with Fill,
        /// gets the rest. In the header, pnlChartControls takes the right edge, btnFilter sits to
        /// its left, and the title fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblTitle = new Burners.Widgets.CustomLabel();
            this.btnFilter = new Burners.Widgets.CustomButton();
            this.pnlChartControls = new System.Windows.Forms.Panel();
            this.btnUnzoom = new Burners.Widgets.CustomButton();
            this.pnlPencils = new System.Windows.Forms.FlowLayoutPanel();
            this.graph = new Burners.Widgets.CustomZedGraph.CustomZedGraph();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlHeader.SuspendLayout();
            this.pnlChartControls.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFilter
            // 
            this.btnFilter.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(90, 30);
            this.btnFilter.Text = "Filter";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnUnzoom
            // 
            this.btnUnzoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUnzoom.Name = "btnUnzoom";
            this.btnUnzoom.Text = "Unzoom";
            this.btnUnzoom.Click += new System.EventHandler(this.btnUnzoom_Click);
            // 
            // pnlChartControls
            // 
            this.pnlChartControls.Controls.Add(this.btnUnzoom);
            this.pnlChartControls.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlChartControls.Name = "pnlChartControls";
            this.pnlChartControls.Size = new System.Drawing.Size(90, 30);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Controls.Add(this.btnFilter);
            this.pnlHeader.Controls.Add(this.pnlChartControls);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(600, 32);
            // 
            // pnlPencils
            // 
            this.pnlPencils.AutoScroll = true;
            this.pnlPencils.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPencils.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlPencils.Name = "pnlPencils";
            this.pnlPencils.Size = new System.Drawing.Size(250, 300);
            this.pnlPencils.WrapContents = false;
            // 
            // graph
            // 
            this.graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph.Name = "graph";
            this.graph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.graph_MouseClick);
            // 
            // statusBar
            // 
            this.statusBar.Items.Add(this.lblStatus);
            this.statusBar.Name = "statusBar";
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            // 
            // CustomChartControl
            // 
            this.Controls.Add(this.graph);
            this.Controls.Add(this.pnlPencils);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.statusBar);
            this.Name = "CustomChartControl";
            this.Size = new System.Drawing.Size(800, 400);
            this.pnlHeader.ResumeLayout(false);
            this.pnlChartControls.ResumeLayout(false);
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
