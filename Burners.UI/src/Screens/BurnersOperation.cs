/*
 * Shows a scrolling ZedGraph chart with one pane for each burner the user ticks, and plots in each
 * pane the series of the ticked pens against the x-axis chosen in cmbXAxis. Burner checkboxes are
 * created and removed at run time from the model's Burners table, through
 * dhBurnersModel_ValueChanged. The heat browser decides which series collection feeds the curves:
 * the live current-heat series while it follows the current heat, or a collection rebuilt from a
 * past heat's log package, which ChangeSeriesSource swaps in and replots. Every pane carries one
 * fixed set of extra axes, and the plotting, visibility and scaling code all reach those axes by
 * list position. The x-axis, burner selection, pen styles and axis scales round-trip through
 * CreateMemento and SetMemento.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

using Burners.Data.Entities;
using Burners.Diagnostics;
using Burners.DataClient;
using Burners.Alarms;
using Priority = Burners.Diagnostics.Priority;
using Burners.LogPackage;
using Burners.Model;
using Burners.UI.Compounds;
using Burners.UI.Dialogs;
using Burners.UI.Model;
using Burners.UI.Properties;
using Burners.Widgets;
using Burners.Widgets.CustomZedGraph;
using Burners.Widgets.Data;
using Kernel.Message;
using ZedGraph;

namespace Burners.UI.Screens
{
    /// <summary>
    /// The IView part is BindData. The IViewState part is CreateMemento, SetMemento and
    /// DefaultState. Active, IdleTime and Unload are grouped further down as screen members.
    /// </summary>
    public class BurnersOperation : BaseScreen, IView, IViewState
    {
        #region Inner Classes

        /// <summary>
        /// These names are the keys of _variableTypes and the Tag values of ckbRef, ckbFlow and
        /// ckbCons. ckbVariableType_Click parses a header box's tag into this enum with Enum.Parse,
        /// so each tag must spell a member name exactly.
        /// </summary>
        private enum BurnersVariableType
        {
            Ref,
            Flow,
            Cons
        }

        /// <summary>
        /// Pen Tags and IVarConfigurable Ids are parsed into this enum. Each member picks one axis
        /// of a pane: O2 and Gas are the default left and right axes, and the rest are positions in
        /// YAxisList or Y2AxisList. The member names are also the property keys under which
        /// CreateMemento stores each axis scale.
        /// </summary>
        private enum BurnersYAxis
        {
            O2,
            Gas,
            Carbon,
            Lime,
            FreeO2Ton,
            MWh,
            HeatKWhTon,
            HeatMWh,
            HeatSFAvg,
            TempEstim,
            PPMEstim
        }
    
        /// <summary>
        /// Request for a heat's logs, made either by heat number or by timestamp. IsByHeatNumber
        /// tells which constructor was used, and only that key is meaningful. Package and HeatSheet
        /// are filled in with the result.
        /// </summary>
        public sealed class HeatLogsRequestArgument
        {
            private Int64 _heatNumber;
            private DateTime _timestamp;
            private ITimePackage _resultPackage;
            private Composite _heatSheet;
            /// <summary>
            /// Set only by the constructors, so a request stays keyed by number or by timestamp for
            /// its whole life. The key it was not built with keeps its type default.
            /// </summary>
            private Boolean _isByHeatNumber;

            public HeatLogsRequestArgument(Int64 heatNumber)
            {
                _heatNumber = heatNumber;
                _isByHeatNumber = true;
            }
            public HeatLogsRequestArgument(DateTime timestamp)
            {
                _timestamp = timestamp;
                _isByHeatNumber = false;
            }

            public Int64 HeatNumber
            {
                get { return _heatNumber; }
            }

            public DateTime Timestamp
            {
                get { return _timestamp; }
            }

            public Boolean IsByHeatNumber
            {
                get { return _isByHeatNumber; }
            }

            /// <summary>
            /// Plain settable slots. Nothing in this class fills them, so they stay null until a
            /// caller assigns them.
            /// </summary>
            public ITimePackage Package
            {
                get { return _resultPackage; }
                set { _resultPackage = value; }
            }

            public Composite HeatSheet
            {
                get { return _heatSheet; }
                set { _heatSheet = value; }
            }
        }

        #endregion

        #region Fields
            
        /// <summary>
        /// Read once in the constructor from the model's current heat number, converted with the
        /// invariant culture.
        /// </summary>
        private Int64 _heatNumber;
        /// <summary>
        /// The reentrancy guard used by ShowMessageDialog. It is true only while a popup is being
        /// shown.
        /// </summary>
        private Boolean _isMessageOpen;
        
        /// <summary>
        /// The series source for every curve. The initializer is overwritten in the constructor
        /// with the current-heat series. ChangeSeriesSource later swaps in the collection of
        /// whichever heat is shown, and PerformShowVariable and the placeholder logic in
        /// penVariable_CheckedChanged read and change whichever collection is current at that
        /// moment.
        /// </summary>
        private SerieCollection _series = ModelManager.Series;
        /// <summary>
        /// Stays null until the first model update creates the "All" box, which is why the handlers
        /// test it before setting Checked.
        /// </summary>
        private CustomCheckBox _ckbAllBurners;
        /// <summary>
        /// Read by ckbVariableType_Click to set a whole Ref, Flow or Cons column at once, and by
        /// VerifyAllVariableTypeChecked to keep the three header boxes in step with their pens.
        /// </summary>
        private Dictionary<BurnersVariableType, List<PencilItem>> _variableTypes = new Dictionary<BurnersVariableType, List<PencilItem>>();
        /// <summary>
        /// Burner boxes keyed by burner path, without the "All" box. A path is added when the model
        /// first reports that burner enabled, and removed when a later update reports it disabled.
        /// </summary>
        private Dictionary<String, CustomCheckBox> _ckbBurners = new Dictionary<String, CustomCheckBox>();
        /// <summary>
        /// Open panes keyed by burner path. PerformShowBurner adds an entry and PerformHideBurner
        /// removes it, and most handlers loop over this map so that a pen change reaches every open
        /// pane.
        /// </summary>
        private Dictionary<String, GraphPane> _burnersPanel = new Dictionary<String, GraphPane>();
        private Dictionary<Int64, HeatLogsRequestArgument> _heatsCache = new Dictionary<Int64, HeatLogsRequestArgument>(10);
        private Queue<Int64> _heatsCacheIdx = new Queue<Int64>(10);
        private List<PencilItem> _penItems = new List<PencilItem>();

        /// <summary>
        /// Each axis has one scale configuration. Its Id must parse as a BurnersYAxis name so that
        /// SetScales can route it. btnScaling_Click and SetMemento replace these objects outright
        /// rather than editing them in place.
        /// </summary>
        private IVarConfigurable _varO2;
        private IVarConfigurable _varGas;
        private IVarConfigurable _varCarbon;
        private IVarConfigurable _varLime;
        private IVarConfigurable _varFreeO2Ton;
        private IVarConfigurable _varMWh;
        private IVarConfigurable _varPPMEstim;
        private IVarConfigurable _varTempEstim;

        /// <summary>
        /// The same kind of scale configuration as above, for the heat-level axes kWh/Ton, MWh and
        /// average SF.
        /// </summary>
        private IVarConfigurable _varHeatKWhTon;
        private IVarConfigurable _varHeatMWh;
        private IVarConfigurable _varHeatSFAvg;
        
        private Timer _tmrTimeline = new Timer();
        /// <summary>
        /// Set at construction, so IdleTime has a base before Active is first set to true.
        /// </summary>
        private DateTime _activeStamp = DateTime.Now;
        private Boolean _active;

        #endregion

        #region Designer Fields

        private System.ComponentModel.IContainer components;
        private Burners.Widgets.CustomGroupBox gpbMain;
        private System.Windows.Forms.Panel pnlTrends;
        private System.Windows.Forms.Panel pnlOptions;
        private Burners.Widgets.CustomGroupBox pnlBurners;
        private Burners.Widgets.CustomGroupBox pnlVariables;
        private Burners.Widgets.CustomCheckBox ckbRef;
        private Burners.Widgets.CustomLabel lblFlow;
        private Burners.Widgets.CustomCheckBox ckbFlow;
        private Burners.Widgets.CustomLabel lblCons;
        private Burners.Widgets.CustomLabel lblFreeO2;
        private Burners.Widgets.CustomCheckBox ckbCons;
        private Burners.Widgets.CustomLabel lblRef;
        /// <summary>
        /// Holds the "All" box and the burner boxes. Several loops treat every CustomCheckBox in
        /// it, except _ckbAllBurners, as a burner box, and tmrTimeline_Tick relies on the order in
        /// which the boxes were added.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flwpnlBurners;
        private Burners.Widgets.CustomButton btnScaling;
        private Burners.Widgets.CustomButton btnZoomOutAll;
        private System.Windows.Forms.ComboBox cmbXAxis;
        private Burners.Widgets.CustomLabel lblXAxis;
        private System.Windows.Forms.Panel pnlTrendsOptions;
        private Burners.UI.Compounds.PencilItem penO2Cons;
        private Burners.UI.Compounds.PencilItem penO2Flow;
        private Burners.UI.Compounds.PencilItem penO2Ref;
        private Burners.UI.Compounds.PencilItem penFreeO2;
        private Burners.Widgets.CustomLabel lblMWh;
        private System.Windows.Forms.Panel pnlO2;
        private Burners.Widgets.CustomCheckBox ckbO2;
        private System.Windows.Forms.Panel pnlLime;
        private Burners.Widgets.CustomCheckBox ckbLime;
        private Burners.UI.Compounds.PencilItem penLimeRef;
        private Burners.UI.Compounds.PencilItem penLimeFlow;
        private Burners.UI.Compounds.PencilItem penLimeCons;
        private System.Windows.Forms.Panel pnlCarbon;
        private Burners.Widgets.CustomCheckBox ckbCarbon;
        private Burners.UI.Compounds.PencilItem penCarbonRef;
        private Burners.UI.Compounds.PencilItem penCarbonFlow;
        private Burners.UI.Compounds.PencilItem penCarbonCons;
        private System.Windows.Forms.Panel pnlGas;
        private Burners.Widgets.CustomCheckBox ckbGas;
        private Burners.UI.Compounds.PencilItem penGasRef;
        private Burners.UI.Compounds.PencilItem penGasFlow;
        private Burners.UI.Compounds.PencilItem penGasCons;
        private Burners.Widgets.CustomPanel pnlShowHide;
        private Burners.Widgets.ArrowButton btnShowHide;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Timer timer;
        private Burners.UI.Compounds.PencilItem penHeatMWh;
        private Burners.Widgets.CustomLabel lblHeatMWh;
        private Burners.UI.Compounds.PencilItem penHeatkWhTon;
        private Burners.Widgets.CustomLabel lblHeatkWhTon;
        private Burners.UI.Compounds.PencilItem penMWh;
        private Burners.Widgets.CustomGroupBox customGroupBox1;
        /// <summary>
        /// Hosts one GraphPane per open burner inside its MasterPane. ResizeBurnersCharts sets its
        /// height from the pane count, and its parent panel scrolls through it.
        /// </summary>
        private ZedGraph.ZedGraphControl trendsBurners;
        private System.Windows.Forms.Panel pnlTrendsChart;
        private Burners.Widgets.BevelControl bevelControl3;
        private Burners.Widgets.BevelControl bevelControl2;
        private Burners.Widgets.BevelControl bevelControl1;
        private Burners.Widgets.BevelControl bevelControl4;
        /// <summary>
        /// Bound to the BurnersModel path. Its ValueChanged event drives the creation, relabelling
        /// and removal of burner boxes.
        /// </summary>
        private Burners.Widgets.Data.DataHolder dhBurnersModel;
        private Burners.Widgets.CustomLabel customLabel4;
        private Burners.Widgets.CustomLabel customLabel3;
        private Burners.Widgets.CustomLabel customLabel2;
        private Burners.Widgets.CustomLabel customLabel1;
        private Burners.Widgets.BevelControl bevelControl7;
        private Burners.Widgets.BevelControl bevelControl5;
        private Burners.Widgets.BevelControl bevelControl6;
        /// <summary>
        /// Shows the heat's average SF. The live subscription covers the current heat only; for a
        /// past heat the value is written directly from the heat sheet.
        /// </summary>
        private Burners.Widgets.Data.NumericDisplay dplyAvgSF;
        private Burners.Widgets.CustomLabel lblAvgSF;
        private System.Windows.Forms.Panel pnlRoot;
        private Burners.UI.Compounds.TimeLineHeatsSamplesBrowser bwrHeats;
        /// <summary>
        /// A marquee bar shown while a heat's series are being loaded or swapped in. Several
        /// handlers hide it on their completion or error paths.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar;
        private Burners.UI.Compounds.PencilItem penHeatSFAvg;
        private Burners.Widgets.CustomLabel lblHeatSFAvg;
        private Burners.Widgets.ArrowButton btnExpandTrends;
        private System.Windows.Forms.Panel pnlMainRoot;
        private Burners.Widgets.CustomLabel lblPPMEstim;
        private Burners.Widgets.CustomLabel lblTempEstim;
        private Burners.UI.Compounds.PencilItem penTempEstim;
        private Burners.UI.Compounds.PencilItem penPPMEstim;

        #endregion

        #region Constructor

        public BurnersOperation()
        {
            // The designer controls must exist before anything below, because the pen lists, axes
            // and event hookups all refer to them.
            InitializeComponent();

            // Each list holds one pen of the given type per element, in the order O2, Gas, Carbon,
            // Lime.
            _variableTypes.Add(BurnersVariableType.Ref, new List<PencilItem>(new PencilItem[] { penO2Ref, penGasRef, penCarbonRef, penLimeRef }));
            _variableTypes.Add(BurnersVariableType.Flow, new List<PencilItem>(new PencilItem[] { penO2Flow, penGasFlow, penCarbonFlow, penLimeFlow }));
            _variableTypes.Add(BurnersVariableType.Cons, new List<PencilItem>(new PencilItem[] { penO2Cons, penGasCons, penCarbonCons, penLimeCons }));
            
            // VarsManager is indexed by display names. Each VarConfig gets an Id that is a
            // BurnersYAxis member name, so SetScales can route it to an axis. HeatMWh reads the
            // same VarsManager entry as MWh but is a separate object with its own Id, so the two
            // axes are scaled separately.
            _varO2 = new VarConfig("O2", ScreenManager.Instance.VarsManager["O2 Main Flow"]);
            _varGas = new VarConfig("Gas", ScreenManager.Instance.VarsManager["Gas Flow"]);
            _varCarbon = new VarConfig("Carbon", ScreenManager.Instance.VarsManager["Carbon Flow"]);
            _varLime = new VarConfig("Lime", ScreenManager.Instance.VarsManager["Lime Flow"]);
            _varFreeO2Ton = new VarConfig("FreeO2Ton", ScreenManager.Instance.VarsManager["Free O2/Ton"]);
            _varMWh = new VarConfig("MWh", ScreenManager.Instance.VarsManager["MWh"]);
            _varHeatKWhTon = new VarConfig("HeatKWhTon", ScreenManager.Instance.VarsManager["Oper kWh/Ton"]);
            _varHeatMWh = new VarConfig("HeatMWh", ScreenManager.Instance.VarsManager["MWh"]);                        
            _varHeatSFAvg = new VarConfig("HeatSFAvg", ScreenManager.Instance.VarsManager["Avg SF"]);

            _varPPMEstim = new VarConfig("PPMEstim", ScreenManager.Instance.VarsManager["PPM Estim"]);
            _varTempEstim = new VarConfig("TempEstim", ScreenManager.Instance.VarsManager["Temp Estim"]);

            // Pens re-plotted per burner when the series source changes.
            _penItems.Add(penCarbonCons);
            _penItems.Add(penCarbonFlow);
            _penItems.Add(penCarbonRef);
            _penItems.Add(penGasCons);
            _penItems.Add(penGasFlow);
            _penItems.Add(penGasRef);
            _penItems.Add(penLimeCons);
            _penItems.Add(penLimeFlow);
            _penItems.Add(penLimeRef);
            _penItems.Add(penO2Cons);
            _penItems.Add(penO2Flow);
            _penItems.Add(penO2Ref);
            _penItems.Add(penFreeO2);
            _penItems.Add(penMWh);
            _penItems.Add(penPPMEstim);
            _penItems.Add(penTempEstim);

            // The control starts with its own default pane. Removing it leaves the master pane
            // holding only the per-burner panes added later, so the pane count used for sizing
            // matches the burner count.
            trendsBurners.MasterPane.PaneList.Remove(trendsBurners.GraphPane);
            // Every zoom in any pane re-evaluates whether the zoom-out button should be enabled.
            trendsBurners.ZoomEvent += new ZedGraphControl.ZoomEventHandler(trendsBurners_ZoomEvent);
           
            // The screen starts on the live current-heat series. The heat browser handlers switch
            // the source whenever another heat is loaded.
            _series = ModelManager.CurrentHeatSeries;            
            _heatNumber = Convert.ToInt64(ModelManager.Instance.CurrentHeatNumber, CultureInfo.InvariantCulture);

            // Fills the x-axis choices and selects the first one. XAxisPath depends on a selected
            // item, so this has to happen before any pane or curve is built.
            LoadXAxis();
            
            dhBurnersModel.ValueChanged += new EventHandler(dhBurnersModel_ValueChanged);

            // The heat browser opens on the 24 hours up to the current frontier date and follows
            // the current heat.
            this.bwrHeats.SetDateRange(Util.CalculateFrontierDate(DateTime.Now).AddHours(-24), Util.CalculateFrontierDate(DateTime.Now));
            // Following the current heat is what lets bwrHeats_HeatSheetModelLoaded return to the
            // live series instead of loading a log package.
            this.bwrHeats.IsCurrentHeatFollowing = true;
            this.bwrHeats.AllowSamplingNavigation = false;
            // These three events form the loading chain. The heat sheet model is loaded first,
            // then its log package, then the series built from that package, which end up in
            // ChangeSeriesSource.
            this.bwrHeats.HeatSheetModelLoaded += new ResponseLoadedHandler(bwrHeats_HeatSheetModelLoaded);
            this.bwrHeats.HeatSheetsLoader.HeatSheetLogPackageLoaded += new ResponseLoadedHandler(HeatSheetsLoader_HeatSheetLogPackageLoaded);
            this.bwrHeats.HeatSheetsLoader.PackageToSeriesCompleted += new ResponseLoadedHandler(HeatSheetsLoader_PackageToSeriesCompleted);
            this.bwrHeats.MessageEvent += new MessageEventHandler(bwrHeats_MessageEvent);                        
            
            // Starts the 5-second redraw timer from timer_Tick. It runs even while no pane is
            // open.
            this.timer.Start();

            // One-shot delay before the first heat sheet request; see tmrTimeline_Tick.
            this._tmrTimeline.Interval = 1000;
            this._tmrTimeline.Tick += new EventHandler(tmrTimeline_Tick);
            this._tmrTimeline.Start();

            DoubleBuffered = true;
            // Applies unit-of-measure tags to this screen's controls once, after the designer has
            // created them.
            UpdateUOMTags(this);
        }

        #endregion

        #region Private methods
        /// <summary>
        /// The cast reads SelectedItem directly, so a selection must exist. LoadXAxis provides one
        /// in the constructor.
        /// </summary>
        private String XAxisPath
        {
            // The selected item's value is the series path used as x for every curve.
            get { return Convert.ToString(((Item)cmbXAxis.SelectedItem).Value, CultureInfo.InvariantCulture); }
        }
                
        private void ShowMessageDialog(MessageType type, String message, Object tag)
        {
            // The flag stops a second popup from opening while one is already showing, for example
            // when the browser raises another message during the modal popup. The finally block
            // clears it even if showing or logging throws.
            if (!_isMessageOpen)
            {
                try
                {
                    _isMessageOpen = true;

                    // Error and Fail are both shown and logged, Fail at the UnrecoverableAttention
                    // priority. Info and Delayed are only shown. Any other message type passes
                    // through without a popup or a log entry.
                    switch (type)
                    {
                        case MessageType.Error:
                            MessagePopup.Show(Title, message, MessagePopupIcon.Error, System.Media.SystemSounds.Exclamation);
                            // The tag's text goes into the log entry. When there is no tag, an
                            // empty string is used.
                            Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.Overview", message, (tag != null) ? tag.ToString() : String.Empty, false, true);
                            break;

                        case MessageType.Fail:
                            MessagePopup.Show(Title, message, MessagePopupIcon.Fail, System.Media.SystemSounds.Exclamation);
                            Logger.Instance.Publish(Priority.UnrecoverableAttention, DateTime.UtcNow, "UI.Overview", message, (tag != null) ? tag.ToString() : String.Empty, false, true);
                            break;

                        case MessageType.Info:
                        case MessageType.Delayed:
                            MessagePopup.Show(Title, message, MessagePopupIcon.Info, System.Media.SystemSounds.Asterisk);
                            break;
                    }
                }
                finally
                {
                    _isMessageOpen = false;
                }
            }
        }

        private CustomCheckBox CreateCkbBurner(String path, String label, Color backColor)
        {
            CustomCheckBox ckb = new CustomCheckBox();
            // Dots are removed from the path so that the control name matches what
            // dhBurnersModel_ValueChanged searches for with Controls.Find.
            ckb.Name = String.Format("ckb{0}", path.Replace(".", String.Empty));
            // Tag keeps the raw path, which is the key for _burnersPanel, _ckbBurners and the
            // saved state. Name is only a lookup key derived from it.
            ckb.Tag = path;
            ckb.Text = label;
            // Only the height is fixed, at 50 px. The width keeps the control's default.
            ckb.Size = new Size(ckb.Size.Width, 50);
            ckb.Margin = new Padding(4);
            ckb.BackColor = backColor;
            // The "All" box reacts to Click instead of CheckedChanged, so setting its Checked
            // state from code while syncing never fans out to every burner.
            if (path.Equals("All"))
                ckb.Click += new EventHandler(ckbBurnerAll_Click);
            else
                ckb.CheckedChanged += new EventHandler(ckbBurner_CheckedChanged);            
            return ckb;
        }

        /// <summary>
        /// Unhooks the same event that CreateCkbBurner attached, chosen by the "All" tag, before
        /// disposing the box.
        /// </summary>
        private void DisposeCkbBurner(CustomCheckBox ckb)
        {
            if (ckb.Tag.ToString().Equals("All"))
                ckb.Click -= new EventHandler(ckbBurnerAll_Click);
            else
                ckb.CheckedChanged -= new EventHandler(ckbBurner_CheckedChanged);
            ckb.Dispose();
        }
        
        private void LoadXAxis()
        {
            // Each Item pairs a resource caption with a series path. XAxisPath returns that path,
            // and CreateMemento stores it.
            cmbXAxis.Items.Add(new Item(Burners.UI.Properties.Resources.Timestamp, "LocalTimestamp"));            
            cmbXAxis.Items.Add(new Item(Burners.UI.Properties.Resources.kWh_Ton, "HeatStatus.kWhTon"));
            cmbXAxis.Items.Add(new Item(Burners.UI.Properties.Resources.MWh, "HeatStatus.MWh"));
            // Index 0 is the timestamp path, so a new screen plots against time and
            // PerformShowBurner chooses a Date x-axis.
            cmbXAxis.SelectedIndex = 0;            
        }
        
        /// <summary>
        /// Rebuilds every open burner pane against a new series collection. It resets zoom, removes
        /// all curves, swaps the source, re-adds a curve for every checked pen, and then lays the
        /// panes out again as a single column.
        /// </summary>
        private void ChangeSeriesSource(SerieCollection sourceSeries)
        {
            try
            {
                // Holds the key of the pane being rebuilt. The same key serves as the burner
                // prefix for the pens' series paths.
                String burnerPath;

                // Zoom is reset before the curves are cleared so that no pane keeps a zoom range
                // taken from the previous heat's data.
                trendsBurners.ZoomOutAll(trendsBurners.GraphPane);
                foreach (GraphPane gp in _burnersPanel.Values)
                {
                    gp.CurveList.Clear();
                    gp.AxisChange();
                }

                // The swap comes after the old curves are cleared and before anything is
                // replotted, so every PerformShowVariable call below resolves its paths against
                // the new collection only.
                this._series = sourceSeries;

                foreach (KeyValuePair<String, GraphPane> burner in _burnersPanel)
                {
                    burnerPath = burner.Key;

                    // Each pen in _penItems is tried under this burner's path. A path the new
                    // collection does not hold is logged by PerformShowVariable and skipped, so a
                    // past heat without some variables still draws the rest.
                    foreach (PencilItem penItem in _penItems)
                    {
                        if (penItem.Checked)
                            PerformShowVariable(burner.Value, burnerPath, penItem);
                    }

                    // Heat-level pens are plotted with an empty burner path, so every burner pane
                    // shows the same heat series.
                    if (penHeatkWhTon.Checked)
                        PerformShowVariable(burner.Value, String.Empty, penHeatkWhTon);

                    if (penHeatMWh.Checked)
                        PerformShowVariable(burner.Value, String.Empty, penHeatMWh);

                    if (penHeatSFAvg.Checked)
                        PerformShowVariable(burner.Value, String.Empty, penHeatSFAvg);

                    if (penTempEstim.Checked)
                        PerformShowVariable(burner.Value, String.Empty, penTempEstim);

                    if (penPPMEstim.Checked)
                        PerformShowVariable(burner.Value, String.Empty, penPPMEstim);

                    if (penFreeO2.Checked)
                        PerformShowVariable(burner.Value, String.Empty, penFreeO2);

                    burner.Value.AxisChange();
                }

                // Letting the scroll range follow the data makes the scroll limits match the
                // replotted curves. The layout is recomputed with a Graphics object taken from the
                // control and disposed when the block ends.
                trendsBurners.IsAutoScrollRange = true;
                using (Graphics g = this.trendsBurners.CreateGraphics())
                {
                    trendsBurners.MasterPane.SetLayout(g, PaneLayout.SingleColumn);
                }
                trendsBurners.AxisChange();
                trendsBurners.Invalidate();
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, ex);
            }
            finally
            {
                // The progress bar is hidden whether or not the rebuild succeeded, because callers
                // show it before starting the load.
                this.progressBar.Visible = false;
            }
        }

        /// <summary>
        /// Adds one curve for the pen to the pane. It resolves the series path, pairs that series
        /// with the x-axis series, styles the curve from the pen, and binds it to the axis named by
        /// the pen's Tag. For example, a burner path of "ExpressionVariables.Burners.B1" does not
        /// start with "Burners.", so the MWh pen gives "ExpressionVariables.Burners.B1MWh".
        /// </summary>
        private void PerformShowVariable(GraphPane pane, String burnerPath, PencilItem penItem)
        {
            // The Tag is parsed before any lookup, so a pen whose tag is not a BurnersYAxis name
            // throws here and no curve is added.
            BurnersYAxis axis = (BurnersYAxis)Enum.Parse(typeof(BurnersYAxis), penItem.Tag.ToString());
            // A burner's registers are named with a dot after its path ("Burners.B1.O2mainFlow");
            // heat-level pens (empty path) and its expression variables ("Burners.B1MWh") have none.
            String varPath = burnerPath + (burnerPath.StartsWith("Burners.") ? "." : String.Empty) + penItem.Path;

            // A variable missing under its plain path is looked up again under
            // "ExpressionVariables.". If neither exists, the miss is logged and no curve is added,
            // so a pen can be checked without drawing anything.
            if (!_series.Contains(varPath))
            {
                // The fallback joins the parts without a dot. For example, "Burners.B2" and
                // "GasFlow" become "ExpressionVariables.Burners.B2GasFlow".
                varPath = "ExpressionVariables." + burnerPath + penItem.Path;
                if (!_series.Contains(varPath))
                {
                    Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.BurnersOperation", "Variable does not exist: " + varPath);
                    return;
                }
            }
            // The curve is labelled with the series it shows, the name PerformHideVariable is given.
            String varLabel = Util.Translate(Variables.ResourceManager, varPath);

            // Every curve pairs the selected x-axis series with the variable's series. Switching
            // the x-axis to kWh/Ton or MWh therefore plots the variable against that value instead
            // of against time.
            ISerie xSerie = _series[this.XAxisPath];
            ISerie ySerie = _series[varPath];
            // Both series come from the same collection, so changing the source or the x-axis
            // choice changes x and y together.
            IPointList values = new CustomPointPairList(xSerie, ySerie);
            LineItem curve = pane.AddCurve(varLabel, values, penItem.LineColor);
            // The line style is copied from the pen's Pencil, but symbols are hidden on the chart
            // whatever the pen's symbol settings say.
            curve.Line = penItem.Pencil.Line;
            curve.Symbol.IsVisible = false;            

            // Every BurnersYAxis member has a case here. Left-hand members use YAxisList positions
            // 0 to 5 and right-hand members use Y2AxisList positions 0 to 4, matching SetScales
            // and PerformShowHideAxis.
            switch (axis)
            {
                case BurnersYAxis.O2:
                    // Left-side axes (IsY2Axis false) come from YAxisList and right-side axes from
                    // Y2AxisList. The YAxisIndex refers to a position inside that one list only.
                    curve.YAxisIndex = pane.YAxisList.IndexOf(pane.YAxis);
                    curve.IsY2Axis = false;
                    break;
                case BurnersYAxis.Gas:
                    curve.YAxisIndex = pane.Y2AxisList.IndexOf(pane.Y2Axis);
                    curve.IsY2Axis = true;
                    break;

                case BurnersYAxis.Carbon:
                    // The index picked for each axis here has to stay in step with the index used
                    // for the same axis in SetScales and PerformShowHideAxis. Otherwise a curve
                    // would be drawn against one axis while another axis is scaled and titled for
                    // it.
                    curve.YAxisIndex = pane.YAxisList.IndexOf(pane.YAxisList[1]);
                    curve.IsY2Axis = false;
                    break;
                case BurnersYAxis.Lime:
                    curve.YAxisIndex = pane.Y2AxisList.IndexOf(pane.Y2AxisList[1]);
                    curve.IsY2Axis = true;
                    break;

                case BurnersYAxis.FreeO2Ton:
                    curve.YAxisIndex = pane.YAxisList.IndexOf(pane.YAxisList[2]);
                    curve.IsY2Axis = false;
                    break;
                case BurnersYAxis.MWh:
                    curve.YAxisIndex = pane.Y2AxisList.IndexOf(pane.Y2AxisList[2]);
                    curve.IsY2Axis = true;
                    break;

                case BurnersYAxis.TempEstim:
                    curve.YAxisIndex = pane.YAxisList.IndexOf(pane.YAxisList[3]);
                    curve.IsY2Axis = false;
                    break;
                case BurnersYAxis.PPMEstim:
                    curve.YAxisIndex = pane.Y2AxisList.IndexOf(pane.Y2AxisList[3]);
                    curve.IsY2Axis = true;
                    break;

                case BurnersYAxis.HeatKWhTon:
                    curve.YAxisIndex = pane.YAxisList.IndexOf(pane.YAxisList[4]);
                    curve.IsY2Axis = false;
                    break;
                case BurnersYAxis.HeatMWh:
                    curve.YAxisIndex = pane.Y2AxisList.IndexOf(pane.Y2AxisList[4]);
                    curve.IsY2Axis = true;
                    break;

                case BurnersYAxis.HeatSFAvg:
                    curve.YAxisIndex = pane.YAxisList.IndexOf(pane.YAxisList[5]);
                    curve.IsY2Axis = false;
                    break;
            }

            // Axis ranges are recomputed at once, so an auto-scaled axis takes the new curve into
            // account before the next paint.
            pane.AxisChange();
        }
        
        /// <summary>
        /// Curves are found by their translated label, the same label PerformShowVariable gives
        /// them. A missing curve is ignored.
        /// </summary>
        private void PerformHideVariable(GraphPane pane, String path)
        {
            // The lookup key is the translated path, so it only matches a curve that
            // PerformShowVariable labelled from exactly the same path string.
            CurveItem curve = pane.CurveList[Util.Translate(Variables.ResourceManager, path)];
            if (curve != null)
            {
                pane.CurveList.Remove(curve);
                pane.AxisChange();
            }
        }

        /// <summary>
        /// Shows or hides one axis and also rewrites its title from the current text of the
        /// matching checkbox or label. A caption change therefore reaches open panes the next time
        /// any pen toggles that axis.
        /// </summary>
        private void PerformShowHideAxis(GraphPane pane, BurnersYAxis axis, Boolean show)
        {
            switch (axis)
            {
                case BurnersYAxis.O2:
                    (pane.YAxis).Title.Text = ckbO2.Text;
                    (pane.YAxis).IsVisible = show;
                    break;
                case BurnersYAxis.Gas:
                    (pane.Y2Axis).Title.Text = ckbGas.Text;
                    (pane.Y2Axis).IsVisible = show;
                    break;

                case BurnersYAxis.Carbon:
                    pane.YAxisList[1].Title.Text = ckbCarbon.Text;
                    pane.YAxisList[1].IsVisible = show;
                    break;
                case BurnersYAxis.Lime:
                    pane.Y2AxisList[1].Title.Text = ckbLime.Text;
                    pane.Y2AxisList[1].IsVisible = show;
                    break;

                case BurnersYAxis.FreeO2Ton:
                    pane.YAxisList[2].Title.Text = lblFreeO2.Text;
                    pane.YAxisList[2].IsVisible = show;
                    break;
                case BurnersYAxis.MWh:
                    pane.Y2AxisList[2].Title.Text = lblMWh.Text;
                    pane.Y2AxisList[2].IsVisible = show;
                    break;

                case BurnersYAxis.TempEstim:
                    pane.YAxisList[3].Title.Text = lblTempEstim.Text;
                    pane.YAxisList[3].IsVisible = show;
                    break;
                case BurnersYAxis.PPMEstim:
                    pane.Y2AxisList[3].Title.Text = lblPPMEstim.Text;
                    pane.Y2AxisList[3].IsVisible = show;
                    break;

                case BurnersYAxis.HeatKWhTon:
                    pane.YAxisList[4].Title.Text = lblHeatkWhTon.Text;
                    pane.YAxisList[4].IsVisible = show;
                    break;
                case BurnersYAxis.HeatMWh:
                    pane.Y2AxisList[4].Title.Text = lblHeatMWh.Text;
                    pane.Y2AxisList[4].IsVisible = show;
                    break;

                case BurnersYAxis.HeatSFAvg:
                    pane.YAxisList[5].Title.Text = lblHeatSFAvg.Text;
                    pane.YAxisList[5].IsVisible = show;
                    break;
            }
        }

        /// <summary>
        /// Adds a curve for each checked pen in the given element panel.
        /// </summary>
        private void PerformShowAllVariables(GraphPane pane, Panel panel, String path)
        {            
            // Only PencilItem children count. The group checkbox and the caption label in the same
            // panel are skipped.
            foreach (Control c in panel.Controls)
            {
                if ((c is PencilItem) && (((PencilItem)c).Checked))
                    PerformShowVariable(pane, path, (PencilItem)c);
            }
        }

        private void PerformShowBurner(CustomCheckBox ckb)
        {
            String burnerPath = ckb.Tag.ToString();
            // The burner label comes from the model, with each dot in the path written as "{dot}"
            // inside the lookup key, and "<Burner>" is translated by GetBurnerlabel.
            String burnerLabel = GetBurnerlabel(ModelManager.Instance.GetStringValue(String.Format("BurnersModel.Burners.[Path={0}].Label", burnerPath.Replace(".", "{dot}"))));

            // An existing pane for the same burner is removed first, so checking a burner again
            // replaces its pane instead of adding a duplicate key.
            if (_burnersPanel.ContainsKey(burnerPath))
            {
                trendsBurners.MasterPane.PaneList.Remove(_burnersPanel[burnerPath]);
                _burnersPanel.Remove(burnerPath);
            }

            // Each burner gets a fresh pane. Nothing is carried over from a pane this method
            // replaced.
            GraphPane pane = new GraphPane();
            CustomZedGraph.ApplySettings(trendsBurners, pane);
            pane.Title.Text = burnerLabel;
            pane.Legend.IsVisible = false;
            pane.XAxis.Title.IsVisible = false;
            // The format string only matters when the axis is a Date axis, which the next line
            // chooses for the timestamp option.
            pane.XAxis.Scale.Format = "yyyy MM/dd HH:mm:ss";
            // A time x-axis is drawn as dates. The energy-based choices are drawn as
            // LinearAsOrdinal, which spaces points by their order rather than by their value.
            pane.XAxis.Type = (this.XAxisPath == "LocalTimestamp") ? AxisType.Date : AxisType.LinearAsOrdinal;
            
            // The extra axes are appended in a fixed order after the default YAxis and Y2Axis.
            // Later code reaches them by position, so inserting or reordering an Add here shifts
            // every axis after it.
            pane.YAxis.Title.Text = ckbO2.Text;
            // The titles given here are provisional, because PerformShowHideAxis below rewrites
            // each position's title. The final layout is left 1 Carbon, 2 FreeO2Ton, 3 TempEstim,
            // 4 HeatKWhTon, 5 HeatSFAvg, and right 1 Lime, 2 MWh, 3 PPMEstim, 4 HeatMWh.
            pane.YAxisList.Add(ckbCarbon.Text);
            pane.YAxisList.Add(lblFreeO2.Text);
            pane.YAxisList.Add(lblHeatkWhTon.Text);
            pane.YAxisList.Add(lblHeatSFAvg.Text);
            pane.YAxisList.Add(lblTempEstim.Text);

            pane.Y2Axis.Title.Text = ckbGas.Text;
            pane.Y2AxisList.Add(ckbLime.Text);
            pane.Y2AxisList.Add(lblMWh.Text);
            pane.Y2AxisList.Add(lblHeatMWh.Text);
            pane.Y2AxisList.Add(lblPPMEstim.Text);

            // Every axis gets its stored limits before any curve is added, so curves added below
            // are drawn against the configured scales.
            SetScales(pane, _varO2);
            // The order of these calls does not matter, since each configuration targets its own
            // axis, but all eleven must run so that no axis keeps ZedGraph's default scale.
            SetScales(pane, _varGas);
            SetScales(pane, _varCarbon);
            SetScales(pane, _varLime);
            SetScales(pane, _varFreeO2Ton);
            SetScales(pane, _varMWh);
            SetScales(pane, _varTempEstim);
            SetScales(pane, _varPPMEstim);
            SetScales(pane, _varHeatKWhTon);
            SetScales(pane, _varHeatMWh);
            SetScales(pane, _varHeatSFAvg);

            // An element's axis is shown when at least one of its pens is checked. The single
            // heat-level pens each control their own axis directly.
            Boolean isToShowO2 = IsShowAxis(this.pnlO2);
            Boolean isToShowGas = IsShowAxis(this.pnlGas);
            Boolean isToShowCarbon = IsShowAxis(this.pnlCarbon);
            Boolean isToShowLime = IsShowAxis(this.pnlLime);
            
            // Visibility is set for all eleven axes, so an axis whose pens are all unchecked is
            // hidden, not left at its default.
            PerformShowHideAxis(pane, BurnersYAxis.O2, isToShowO2);
            PerformShowHideAxis(pane, BurnersYAxis.Gas, isToShowGas);
            PerformShowHideAxis(pane, BurnersYAxis.Carbon, isToShowCarbon);
            PerformShowHideAxis(pane, BurnersYAxis.Lime, isToShowLime);
            PerformShowHideAxis(pane, BurnersYAxis.FreeO2Ton, penFreeO2.Checked);
            PerformShowHideAxis(pane, BurnersYAxis.MWh, penMWh.Checked);
            PerformShowHideAxis(pane, BurnersYAxis.TempEstim, penTempEstim.Checked);
            PerformShowHideAxis(pane, BurnersYAxis.PPMEstim, penPPMEstim.Checked);
            PerformShowHideAxis(pane, BurnersYAxis.HeatKWhTon, penHeatkWhTon.Checked);
            PerformShowHideAxis(pane, BurnersYAxis.HeatMWh, penHeatMWh.Checked);
            PerformShowHideAxis(pane, BurnersYAxis.HeatSFAvg, penHeatSFAvg.Checked);
            
            // The font exists only for the SetFont call and is disposed when the block ends.
            using (Font f = new Font("Royal Society of Chemistry",11.25f,FontStyle.Bold))
            {
                CustomZedGraph.SetFont(pane, f);
            }

            // Element curves are added only for panels with a visible axis. By IsShowAxis that
            // means at least one pen is checked, so PerformShowAllVariables never runs for a panel
            // with every pen unchecked.
            if (isToShowO2)
                PerformShowAllVariables(pane, this.pnlO2, burnerPath);

            if (isToShowGas)
                PerformShowAllVariables(pane, this.pnlGas, burnerPath);

            if (isToShowCarbon)
                PerformShowAllVariables(pane, this.pnlCarbon, burnerPath);            

            if (isToShowLime)
                PerformShowAllVariables(pane, this.pnlLime, burnerPath);            

            if (penFreeO2.Checked)
                PerformShowVariable(pane, String.Empty, penFreeO2);

            // The MWh pen is looked up under the expression-variable path of this burner. Free O2
            // (CarbEstim.FreeO2PerTon), the Temp and PPM estimates and the heat values use no burner prefix.
            if (penMWh.Checked)
                PerformShowVariable(pane, "ExpressionVariables." + burnerPath, penMWh);
            
            if (penTempEstim.Checked)
                PerformShowVariable(pane, String.Empty, penTempEstim);

            if (penPPMEstim.Checked)
                PerformShowVariable(pane, String.Empty, penPPMEstim);

            if (penHeatkWhTon.Checked)
                PerformShowVariable(pane, String.Empty, penHeatkWhTon);

            if (penHeatMWh.Checked)
                PerformShowVariable(pane, String.Empty, penHeatMWh);

            if (penHeatSFAvg.Checked)
                PerformShowVariable(pane, String.Empty, penHeatSFAvg);            

            // The pane is added to the chart and registered under its burner path before layout,
            // so the single-column layout includes it.
            trendsBurners.MasterPane.Add(pane);
            // Dictionary.Add would throw on a path that is already a key. The removal at the top
            // of this method prevents that when a burner is shown again.
            _burnersPanel.Add(burnerPath, pane);

            using (Graphics g = this.trendsBurners.CreateGraphics())
            {                
                // A single column stacks the panes vertically, one per burner, which
                // ResizeBurnersCharts then sizes to one visible panel height each.
                trendsBurners.MasterPane.SetLayout(g, PaneLayout.SingleColumn);
            }
            trendsBurners.AxisChange();
            trendsBurners.Invalidate();            
        }

        private void PerformHideBurner(CustomCheckBox ckb)
        {
            String burnerPath = ckb.Tag.ToString();
            // A path with no pane is ignored, so hiding a burner that was never shown changes
            // nothing.
            if (_burnersPanel.ContainsKey(burnerPath))
            {
                trendsBurners.MasterPane.PaneList.Remove(_burnersPanel[burnerPath]);
                _burnersPanel.Remove(burnerPath);
                // Refresh redraws at once so the removed pane disappears before the next timer
                // tick.
                trendsBurners.Refresh();
            }
        }

        /// <summary>
        /// Applies one variable's min, max and auto flag to the axis chosen by its Id. The Id has
        /// to parse as a BurnersYAxis name, or Enum.Parse throws.
        /// </summary>
        private void SetScales(GraphPane pane, IVarConfigurable vcfg)
        {
            BurnersYAxis axis = (BurnersYAxis)Enum.Parse(typeof(BurnersYAxis), vcfg.Id);
            Axis currentAxis = null;
            switch (axis)
            {
                case BurnersYAxis.O2: currentAxis = pane.YAxis; break;
                case BurnersYAxis.Gas: currentAxis = pane.Y2Axis; break;

                case BurnersYAxis.Carbon: currentAxis = pane.YAxisList[1]; break;
                case BurnersYAxis.Lime: currentAxis = pane.Y2AxisList[1]; break;

                case BurnersYAxis.FreeO2Ton: currentAxis = pane.YAxisList[2]; break;
                case BurnersYAxis.MWh: currentAxis = pane.Y2AxisList[2]; break;

                case BurnersYAxis.TempEstim: currentAxis = pane.YAxisList[3]; break;
                case BurnersYAxis.PPMEstim: currentAxis = pane.Y2AxisList[3]; break;

                case BurnersYAxis.HeatKWhTon: currentAxis = pane.YAxisList[4]; break;
                case BurnersYAxis.HeatMWh: currentAxis = pane.Y2AxisList[4]; break;

                case BurnersYAxis.HeatSFAvg: currentAxis = pane.YAxisList[5]; break;
            }

            if (currentAxis != null)
            {
                // For example, MinLimit 0, MaxLimit 100 and Auto false pin the axis to 0 to 100
                // until the next SetScales call.
                currentAxis.Scale.Min = vcfg.MinLimit;
                currentAxis.Scale.Max = vcfg.MaxLimit;
                // When Auto is true, ZedGraph recomputes the range on AxisChange and the stored
                // min and max have no visible effect.
                currentAxis.Scale.MaxAuto = currentAxis.Scale.MinAuto = vcfg.Auto;
            }

            // The whole pane's axes are recomputed after each call, so setting several scales in a
            // row recomputes them once per call.
            pane.AxisChange();
        }

        private Boolean IsShowAxis(Panel panel)
        {
            // Returns true as soon as one checked PencilItem is found. An all-unchecked panel, or
            // one with no pens, gives false and hides the shared axis.
            Boolean showAxis = false;
            foreach (Control c in panel.Controls)
            {
                if ((c is PencilItem) && ((PencilItem)c).Checked)
                {
                    showAxis = true;
                    break;
                }
            }

            return showAxis;
        }

        /// <summary>
        /// Sets the element's group checkbox to checked only when every pen in the same panel is
        /// checked. A panel without a CustomCheckBox is left unchanged.
        /// </summary>
        private void VerifyAllVariableChecked(PencilItem item)
        {
            Boolean isChecked = true;
            Panel panel = item.Parent as Panel;
            CustomCheckBox ckb = null;
            foreach (Control c in panel.Controls)
            {
                if (c is PencilItem)
                {
                    if (!((PencilItem)c).Checked)
                    {
                        isChecked = false;
                        break;
                    }
                }
                else if (c is CustomCheckBox)
                {
                    ckb = c as CustomCheckBox;
                }
            }

            // The element boxes react to Click, not CheckedChanged, so this assignment only
            // updates the box and does not set the pens again.
            if (ckb != null)
                ckb.Checked = isChecked;
        }

        /// <summary>
        /// Sets the Ref, Flow or Cons header box to checked only when that type's pen is checked in
        /// all four element panels.
        /// </summary>
        private void VerifyAllVariableTypeChecked(BurnersVariableType type)
        {
            Boolean isChecked = true;
            // ForEach does not stop early. The captured flag can only go from true to false, so
            // one unchecked pen in the column is enough to uncheck the header.
            _variableTypes[type].ForEach(delegate(PencilItem item)
            {
                if (!item.Checked)
                    isChecked = false;
            });

            // The header boxes are also wired to Click, so setting Checked here does not re-enter
            // ckbVariableType_Click.
            switch (type)
            {
                case BurnersVariableType.Ref:
                    ckbRef.Checked = isChecked;
                    break;
                case BurnersVariableType.Flow:
                    ckbFlow.Checked = isChecked;
                    break;
                case BurnersVariableType.Cons:
                    ckbCons.Checked = isChecked;
                    break;
            }
        }

        /// <summary>
        /// Down fills the area with the trends and hides the options; Up restores the options and
        /// docks the trends at the bottom. The arrow flips each time.
        /// </summary>
        private void PerformExpandCollapseTrendsPanel(ArrowButtonDirection direction)
        {
            if (direction == ArrowButtonDirection.Down)
            {
                this.pnlOptions.Visible = false;
                this.pnlTrends.Dock = DockStyle.Fill;
                // BringToFront puts pnlTrends at the top of the z-order, so WinForms docks it
                // after its siblings. With Fill it takes the space the others leave, and with
                // Bottom it sits below them.
                this.pnlTrends.BringToFront();
                this.btnExpandTrends.Direction = ArrowButtonDirection.Up;
            }
            else
            {
                this.pnlOptions.Visible = true;
                this.pnlTrends.Dock = DockStyle.Bottom;
                this.pnlTrends.BringToFront();
                this.btnExpandTrends.Direction = ArrowButtonDirection.Down;
            }
        }

        private void ResizeBurnersCharts()
        {
            // The constructor removed the chart's own default pane, so this count equals the
            // number of open burners. With none open it is 0 and the chart shrinks to zero height.
            int panesCount = trendsBurners.MasterPane.PaneList.Count;
            int newHeight;
            // The chart is made as tall as one visible panel per pane, and both scroll steps equal
            // one panel height, so each scroll moves by exactly one burner. For example, a 300 px
            // panel with 3 panes gives a 900 px chart that scrolls 300 px at a time.
            newHeight = (pnlTrendsChart.Size.Height) * panesCount;

            trendsBurners.Size = new Size(trendsBurners.Width, newHeight);
            trendsBurners.Invalidate();

            // Both scroll steps are refreshed after every resize, because the panel height can
            // change when the trends area is expanded or collapsed.
            pnlTrendsChart.VerticalScroll.LargeChange = pnlTrendsChart.Size.Height;
            pnlTrendsChart.VerticalScroll.SmallChange = pnlTrendsChart.Size.Height;
        }
        #endregion

        #region Events

        #region Event Handlers

        /// <summary>
        /// Runs every 5 seconds to recompute axis ranges and redraw, so live data appended to the
        /// series shows up.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Only axis ranges are recomputed here. No data is requested and no curve is rebuilt.
            foreach (KeyValuePair<string, GraphPane> burner in _burnersPanel)
            {
                burner.Value.AxisChange();
            }

            // Refresh repaints synchronously, unlike the Invalidate calls used after layout
            // changes.
            trendsBurners.Refresh();
        }

        /// <summary>
        /// The zoom-out button is enabled while any pane still has a zoom on its stack.
        /// </summary>
        private void trendsBurners_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            Boolean hasZooms = false;
            // The loop stops at the first pane whose ZoomStack is not empty. With no panes,
            // hasZooms stays false and the button is disabled.
            foreach (GraphPane pane in trendsBurners.MasterPane.PaneList)
            {
                hasZooms = pane.ZoomStack.Count > 0;
                if (hasZooms)
                    break;
            }
            this.btnZoomOutAll.Enabled = hasZooms;
        }

        private void ckbBurner_CheckedChanged(object sender, EventArgs e)
        {
            // Runs from a box's own CheckedChanged event, from the replay in ckbBurnerAll_Click,
            // and whenever SetMemento or tmrTimeline_Tick sets Checked.
            CustomCheckBox ckb = sender as CustomCheckBox;

            // Showing a burner that already has a pane replaces that pane, so repeated calls never
            // leave two panes for one burner.
            if (ckb.Checked)
                PerformShowBurner(ckb);
            else
                PerformHideBurner(ckb);

            // The "All" box follows the burner boxes: it is checked only when every burner box is
            // checked. It is skipped while checking.
            Boolean allChecked = true;            
            foreach (Control c in this.flwpnlBurners.Controls)
            {
                if (c is CustomCheckBox && c != _ckbAllBurners && !((CustomCheckBox)c).Checked)
                {
                    allChecked = false;
                    break;
                }
            }
            // The "All" box reacts to Click, not CheckedChanged, so this assignment does not
            // re-enter ckbBurnerAll_Click.
            if (_ckbAllBurners != null)
                _ckbAllBurners.Checked = allChecked;

            // The chart height is recomputed after every show or hide, so the scroll steps always
            // match the current number of panes.
            ResizeBurnersCharts();
        }

        private void ckbBurnerAll_Click(object sender, EventArgs e)
        {
            CustomCheckBox ckb = sender as CustomCheckBox;
            foreach (Control c in this.flwpnlBurners.Controls)
            {
                // The per-burner handler is detached while Checked is set, so each box does not
                // rebuild its pane and re-sync the "All" box in the middle of the loop. The
                // handler is then replayed once per box below, after every box holds its final
                // state.
                if (c is CustomCheckBox && c != _ckbAllBurners)
                {
                    (c as CustomCheckBox).CheckedChanged -= ckbBurner_CheckedChanged;
                    (c as CustomCheckBox).Checked = ckb.Checked;
                    (c as CustomCheckBox).CheckedChanged += ckbBurner_CheckedChanged;
                }
            }

            // Replaying the handler here shows or hides each burner's pane and recomputes the
            // chart height, one box at a time.
            foreach (Control c in this.flwpnlBurners.Controls)
            {
                if (c is CustomCheckBox && c != _ckbAllBurners)
                {
                    // The replay runs for every burner box, including boxes whose state did not
                    // change. Checking "All" therefore rebuilds every open pane through
                    // PerformShowBurner's replace path.
                    this.ckbBurner_CheckedChanged(c as CustomCheckBox, e);
                }
            }
        }

        private void ckbElment_Click(object sender, EventArgs e)
        {
            CustomCheckBox ckb = sender as CustomCheckBox;
            // The group box sits in the element panel together with that element's three pens, so
            // a click applies to that one element only.
            Panel panel = (Panel)ckb.Parent;
            List<PencilItem> items = new List<PencilItem>();
            foreach (Control c in panel.Controls)
            {
                if (c is PencilItem)
                {
                    PencilItem item = (PencilItem)c;
                    // Same pattern as the burner boxes: the pens are set silently first, then
                    // their handler runs once each. Each run then sees the group's final checked
                    // state when it decides whether the axis is shown.
                    item.CheckedChanged -= penVariable_CheckedChanged;
                    item.Checked = ckb.Checked;
                    item.CheckedChanged += penVariable_CheckedChanged;
                    items.Add(item);
                }
            }

            foreach (PencilItem item in items)
                this.penVariable_CheckedChanged(item, e);
        }

        private void ckbVariableType_Click(object sender, EventArgs e)
        {
            CustomCheckBox ckb = sender as CustomCheckBox;

            // The Tag is "Ref", "Flow" or "Cons", as set in the designer. It selects one list of
            // four pens, one from each element panel.
            BurnersVariableType type = (BurnersVariableType)Enum.Parse(typeof(BurnersVariableType), ckb.Tag.ToString());
            List<PencilItem> items = new List<PencilItem>();
            foreach (PencilItem item in _variableTypes[type])
            {
                // The pens of one variable type (Ref, Flow or Cons) span the four element panels,
                // so setting them silently first lets every replayed handler see the whole row
                // already updated.
                item.CheckedChanged -= penVariable_CheckedChanged;
                item.Checked = ckb.Checked;
                item.CheckedChanged += penVariable_CheckedChanged;
                items.Add(item);
            }

            foreach (PencilItem item in items)
                this.penVariable_CheckedChanged(item, e);
        }

        private void penVariable_CheckedChanged(object sender, EventArgs e)
        {
            // Element pens of the O2, Gas, Carbon and Lime panels are wired here. The pen's Path
            // is a register name that gets joined to each burner's path.
            PencilItem penItem = sender as PencilItem;
            
            String path = penItem.Path;                       
            
            foreach (KeyValuePair<String, GraphPane> burner in _burnersPanel)
            {
                String burnerPath = burner.Key;
                GraphPane pane = burner.Value;
                BurnersYAxis axis = (BurnersYAxis)Enum.Parse(typeof(BurnersYAxis), penItem.Tag.ToString());
                // The axis is shown when any pen in the same panel is still checked, not only when
                // this pen is, so unchecking one of three pens keeps the shared axis visible.
                PerformShowHideAxis(pane, axis, IsShowAxis(penItem.Parent as Panel));
                
                // The removal key joins the burner path and the pen path with a dot, for example
                // "Burners.B1.GasRef". It matches the label PerformShowVariable gives when that
                // plain path exists in the series.
                String varPath = burnerPath + "." + path;
                // The old curve is removed by its translated label before a new one is added, so
                // toggling or restyling never stacks duplicate curves.
                PerformHideVariable(pane, varPath);
                
                if (penItem.Checked)
                {
                    // Checking any variable removes the placeholder series from both the pane and
                    // the series collection before the real curve is added, so it never sits
                    // beside real data.
                    if (_series.Contains("fakeYSerie"))
                    {
                        CurveItem curve = pane.CurveList["fakeYSerie"];
                        pane.CurveList.Remove(curve);
                        _series.RemoveSerie("fakeYSerie");
                    }

                    // The new curve takes the pen's current colour and line, so re-checking a pen
                    // also picks up any style change made meanwhile.
                    PerformShowVariable(pane, burnerPath, penItem);                
                }
                else
                {
                    if (pane.CurveList.Count <= 0)
                    {
                        // A throwaway two-point series of zeros plotted in a transparent colour
                        // keeps a pane with no real curves drawable, so its axes and grid stay in
                        // place instead of collapsing. It is only added when the last curve of a
                        // pane has just been removed.
                        Serie fakeYSerie = new Serie("fakeYSerie", 7200);
                        fakeYSerie.Add(0);
                        fakeYSerie.Add(0);
                        // The placeholder goes into the shared collection, not into a per-pane
                        // store, so the Contains check in the branch above sees it from any pane.
                        _series.Add(fakeYSerie);
                            
                        ISerie xSerie = _series[XAxisPath];
                        ISerie ySerie = _series["fakeYSerie"];
                        IPointList values = new CustomPointPairList(xSerie, ySerie);
                        pane.AddCurve(String.Empty, values, Color.Transparent);
                        pane.AxisChange();
                    }
                }
            }
            // The header and group boxes are re-synced once per call, after all panes have been
            // updated.
            this.VerifyAllVariableTypeChecked(BurnersVariableType.Ref);
            this.VerifyAllVariableTypeChecked(BurnersVariableType.Flow);
            this.VerifyAllVariableTypeChecked(BurnersVariableType.Cons);
            this.VerifyAllVariableChecked(penItem);
            // A single synchronous redraw covers every pane changed above.
            trendsBurners.Refresh();
        }
        
        private void penVariable_PreferencesChanged(object sender, EventArgs e)
        {
            // Runs when a pen's line or symbol preferences change. It repeats the remove-then-add
            // of penVariable_CheckedChanged so the curve is redrawn with the new style, without
            // placeholder handling or header sync, because the checked state has not changed.
            PencilItem penItem = sender as PencilItem;

            String path = penItem.Path;
            
            foreach (KeyValuePair<String, GraphPane> burner in _burnersPanel)
            {
                String burnerPath = burner.Key;
                GraphPane pane = burner.Value;
                BurnersYAxis axis = (BurnersYAxis)Enum.Parse(typeof(BurnersYAxis), penItem.Tag.ToString());
                PerformShowHideAxis(pane, axis, IsShowAxis(penItem.Parent as Panel));
                
                String varPath = burnerPath + "." + path;
                PerformHideVariable(pane, varPath);

                if (penItem.Checked)
                {
                    PerformShowVariable(pane, burnerPath, penItem);
                }
            }
            
            trendsBurners.Refresh();
        }

        /// <summary>
        /// The MWh pen is routed here. Its curve lives under "ExpressionVariables." plus the burner
        /// path, so removal has to use that same prefixed path to find the curve label.
        /// </summary>
        private void ExpressionVariables_CheckedChanged(object sender, EventArgs e)
        {
            PencilItem penItem = sender as PencilItem;

            String path = penItem.Path;

            foreach (KeyValuePair<String, GraphPane> burner in _burnersPanel)
            {
                String burnerPath = burner.Key;
                GraphPane pane = burner.Value;
                BurnersYAxis axis = (BurnersYAxis)Enum.Parse(typeof(BurnersYAxis), penItem.Tag.ToString());
                // Axis visibility follows this single pen directly. Element pens, by contrast,
                // consult their whole panel.
                PerformShowHideAxis(pane, axis, penItem.Checked);

                // With burner "Burners.B1" and pen path "MWh", the removal key is
                // "ExpressionVariables.Burners.B1MWh".
                String varPath = "ExpressionVariables." + burnerPath + path;
                PerformHideVariable(pane, varPath);

                if (penItem.Checked)
                {
                    // Passing the prefixed string as the burner path makes PerformShowVariable add
                    // no dot, because it does not start with "Burners.". It therefore builds the
                    // same key as the removal above.
                    PerformShowVariable(pane, "ExpressionVariables." + burnerPath, penItem);
                }
            }

            trendsBurners.Refresh();
        }

        private void ExpressionVariables_LineChanged(object sender, EventArgs e)
        {
            // Wired to the MWh pen's PreferencesChanged. It repeats the steps of
            // ExpressionVariables_CheckedChanged so a style change redraws the curve in every
            // pane.
            PencilItem penItem = sender as PencilItem;

            String path = penItem.Path;

            foreach (KeyValuePair<String, GraphPane> burner in _burnersPanel)
            {
                String burnerPath = burner.Key;
                GraphPane pane = burner.Value;
                BurnersYAxis axis = (BurnersYAxis)Enum.Parse(typeof(BurnersYAxis), penItem.Tag.ToString());
                PerformShowHideAxis(pane, axis, penItem.Checked);

                String varPath = "ExpressionVariables." + burnerPath + path;
                PerformHideVariable(pane, varPath);

                if (penItem.Checked)
                {
                    PerformShowVariable(pane, "ExpressionVariables." + burnerPath, penItem);
                }
            }

            trendsBurners.Refresh();
        }
        
        /// <summary>
        /// Heat-level pens use the bare pen path for both removal and adding, so they behave the
        /// same in every burner pane.
        /// </summary>
        private void HeatVariable_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to FreeO2, the Temp and PPM estimates, and the three heat pens. Each of these
            // plots one series shared by every burner pane.
            PencilItem penItem = sender as PencilItem;
            String path = penItem.Path;

            foreach (KeyValuePair<String, GraphPane> burner in _burnersPanel)
            {                
                GraphPane pane = burner.Value;
                BurnersYAxis axis = (BurnersYAxis)Enum.Parse(typeof(BurnersYAxis), penItem.Tag.ToString());
                PerformShowHideAxis(pane, axis, penItem.Checked);

                // The key is the pen's path alone, for example "HeatStatus.OperkWhTon", the same
                // string PerformShowVariable builds from an empty burner path.
                String varPath = path;
                PerformHideVariable(pane, varPath);

                if (penItem.Checked)
                {
                    PerformShowVariable(pane, String.Empty, penItem);
                }
            }

            trendsBurners.Refresh();
        }

        private void HeatVariable_PreferencesChanged(object sender, EventArgs e)
        {
            // Wired to the PreferencesChanged of the same pens as HeatVariable_CheckedChanged. It
            // rebuilds their curve in every pane with the new style.
            PencilItem penItem = sender as PencilItem;

            String path = penItem.Path;

            foreach (KeyValuePair<String, GraphPane> burner in _burnersPanel)
            {
                String burnerPath = burner.Key;
                GraphPane pane = burner.Value;
                BurnersYAxis axis = (BurnersYAxis)Enum.Parse(typeof(BurnersYAxis), penItem.Tag.ToString());
                PerformShowHideAxis(pane, axis, penItem.Checked);

                String varPath = path;
                PerformHideVariable(pane, varPath);

                if (penItem.Checked)
                {
                    PerformShowVariable(pane, String.Empty, penItem);
                }
            }

            trendsBurners.Refresh();
        }

        /// <summary>
        /// The dialog works on copies wrapped in PencilSet. The screen's scale settings are
        /// replaced only when the user confirms with OK, and then they are applied to every open
        /// pane.
        /// </summary>
        private void btnScaling_Click(object sender, EventArgs e)
        {
            // Each copy keeps the current configuration's Id, so SetScales can still route it once
            // it replaces the field.
            PencilSet o2Ref = new PencilSet(_varO2.Id, _varO2);
            PencilSet gasRef = new PencilSet(_varGas.Id, _varGas);
            PencilSet carbRef = new PencilSet(_varCarbon.Id, _varCarbon);
            PencilSet limeRef = new PencilSet(_varLime.Id, _varLime);
            PencilSet freeO2 = new PencilSet(_varFreeO2Ton.Id, _varFreeO2Ton);
            PencilSet mwh = new PencilSet(_varMWh.Id, _varMWh);

            PencilSet tempEst = new PencilSet(_varTempEstim.Id, _varTempEstim);
            PencilSet ppmEst = new PencilSet(_varPPMEstim.Id, _varPPMEstim);

            PencilSet kwhton = new PencilSet(_varHeatKWhTon.Id, _varHeatKWhTon);
            PencilSet heatmwh = new PencilSet(_varHeatMWh.Id, _varHeatMWh);
            PencilSet avgSF = new PencilSet(_varHeatSFAvg.Id, _varHeatSFAvg);            


            DialogResult result = ScaleSelector.SelectConfig(new IVarConfigurable[] { o2Ref, gasRef, carbRef,
                                                                                limeRef,freeO2, mwh,
                                                                                kwhton, heatmwh, avgSF,
                                                                                tempEst, ppmEst });
            // On any result other than OK the copies are dropped, and both the fields and the open
            // panes stay as they were.
            if (result == DialogResult.OK)
            {
                _varO2 = o2Ref;
                _varGas = gasRef;
                _varCarbon = carbRef;
                _varLime = limeRef;
                _varFreeO2Ton = freeO2;
                _varMWh = mwh;
                _varHeatKWhTon = kwhton;
                _varHeatMWh = heatmwh;
                _varHeatSFAvg = avgSF;

                _varTempEstim = tempEst;
                _varPPMEstim = ppmEst;

                // The new scales are applied to every open pane. Panes created later pick them up
                // from the fields in PerformShowBurner.
                foreach (KeyValuePair<String, GraphPane> burner in _burnersPanel)
                {
                    SetScales(burner.Value, _varO2);
                    SetScales(burner.Value, _varGas);
                    SetScales(burner.Value, _varCarbon);
                    SetScales(burner.Value, _varLime);
                    SetScales(burner.Value, _varFreeO2Ton);
                    SetScales(burner.Value, _varMWh);
                    SetScales(burner.Value, _varTempEstim);
                    SetScales(burner.Value, _varPPMEstim);
                    SetScales(burner.Value, _varHeatKWhTon);
                    SetScales(burner.Value, _varHeatMWh);
                    SetScales(burner.Value, _varHeatSFAvg);
                }
            }
        }

        private void btnZoomOutAll_Click(object sender, EventArgs e)
        {
            // With no burner open there may be no pane to zoom out, which this check covers.
            if (trendsBurners.GraphPane != null)
                trendsBurners.ZoomOutAll(trendsBurners.GraphPane);
        }

        /// <summary>
        /// Keeps the burner boxes in step with the model. It refreshes labels and pane titles,
        /// creates the "All" box once, adds a box for each newly enabled burner, and removes and
        /// disposes the box and pane of a burner that is no longer enabled.
        /// </summary>
        private void dhBurnersModel_ValueChanged(object sender, EventArgs e)
        {
            foreach (Control control in this.flwpnlBurners.Controls)
            {
                if (control is CustomCheckBox)
                {
                    CustomCheckBox ckb = (CustomCheckBox)control;
                    String path = ckb.Tag.ToString();
                    // The "All" box keeps its resource caption. Only burner boxes are relabelled
                    // from the model.
                    if (path != "All")
                    {
                        String labelValue = GetBurnerlabel(ModelManager.Instance.GetStringValue(String.Format("BurnersModel.Burners.[Path={0}].Label", path.Replace(".", "{dot}"))));
                        ckb.Text = labelValue;

                        if (_burnersPanel.ContainsKey(path))
                            _burnersPanel[path].Title.Text = labelValue;
                    }
                }
            }
            
            // The "All" box is found by name, which CreateCkbBurner builds as "ckb" plus the path
            // without dots, so a second model update does not add a second one.
            if (this.flwpnlBurners.Controls.Find("ckbAll", false).Length == 0)
            {
                _ckbAllBurners = this.CreateCkbBurner("All", Burners.UI.Properties.Resources.AllBurners, Color.LightSlateGray);                
                this.flwpnlBurners.Controls.Add(_ckbAllBurners);
            }

            // The model composite is read anew on each update. Each row of its Burners table
            // supplies a Path, an Enabled flag and a Label.
            Composite log = (Composite)ModelManager.Instance.GetValue(BurnersModel.Model.Name);
            Table burners = (Table)log["Burners"];
            foreach (DataLine burner in burners)
            {
                String burnerPath = Convert.ToString(burner["Path"], CultureInfo.InvariantCulture);
                if (Convert.ToBoolean(burner["Enabled"], CultureInfo.InvariantCulture))
                {
                    // A burner that already has a box keeps it and its checked state. Only its
                    // text is refreshed, by the loop above.
                    if (!_ckbBurners.ContainsKey(burnerPath))
                    {
                        String label = Convert.ToString(GetBurnerlabel(burner["Label"].ToString()), CultureInfo.InvariantCulture);                
                        CustomCheckBox ckb = this.CreateCkbBurner(burnerPath, label, Color.LightGray);
                        this.flwpnlBurners.Controls.Add(ckb);
                        _ckbBurners.Add(burnerPath, ckb);
                    }
                }
                else if (_ckbBurners.ContainsKey(burnerPath))
                {
                    // The control name is rebuilt the same way CreateCkbBurner built it, so Find
                    // locates the box of a disabled burner.
                    String controlName = String.Format("ckb{0}", burnerPath.Replace(".", String.Empty));
                    // Passing false limits Find to the flow panel's direct children.
                    Control[] controls = this.flwpnlBurners.Controls.Find(controlName, false);
                    foreach (Control c in controls)
                    {
                        CustomCheckBox ckb = c as CustomCheckBox;
                        if (ckb != null)
                        {
                            // The pane is removed before the box is disposed, so no pane is left
                            // behind for a burner without a box.
                            PerformHideBurner(ckb);
                            this.flwpnlBurners.Controls.Remove(c);
                            _ckbBurners.Remove(burnerPath);
                            DisposeCkbBurner(ckb);
                        }
                    }
                }
            }
        }

        private String GetBurnerlabel(String label)
        {
            // Only the "<Burner>" token is replaced with the localized word; labels without it are
            // returned unchanged.
            if (!label.Contains("<Burner>"))
                return label;
            // For "<Burner> 2" the result is "<" plus the localized word plus "> 2". The angle
            // brackets stay.
            return label.Replace("<Burner>", "<" + Burners.UI.Properties.Resources.Burner + ">");
        }
                
        private void bwrHeats_HeatSheetModelLoaded(Object sender, LoaderResponseEvenArg e)
        {
            // Only the current heat, while the browser is following it, goes back to the live
            // series and the live subscription of the average SF display. Any other heat drops
            // that subscription, shows the heat sheet's stored average SF, and requests the heat's
            // log package. The package then arrives through HeatSheetLogPackageLoaded and
            // PackageToSeriesCompleted.
            if (e.Response.Request.Parameters.ContainsKey("HeatNumber") &&
                ((Int64)e.Response.Request.Parameters["HeatNumber"]) == ModelManager.Instance.CurrentHeatNumber &&
                bwrHeats.IsCurrentHeatFollowing)
            {
                // Unsubscribing before subscribing keeps the display from holding two live
                // subscriptions when the current heat is reloaded more than once.
                ModelManager.Instance.Unsubscribe((IDataDisplay)dplyAvgSF);                
                ModelManager.Instance.Subscribe((IDataDisplay)dplyAvgSF);
                this.progressBar.Visible = true;                
                this.ChangeSeriesSource(ModelManager.CurrentHeatSeries);
            }
            else 
            {                
                ModelManager.Instance.Unsubscribe((IDataDisplay)dplyAvgSF);
                if (this.bwrHeats.SelectedHeatSheet != null)
                {
                    // For a past heat the display shows the single stored value read from that
                    // heat sheet's model.
                    dplyAvgSF.Value = Convert.ToDouble(KernelMessageUtils.GetValue(this.bwrHeats.SelectedHeatSheet.Model, "HeatStatus.AvgSF"));
                    this.progressBar.Visible = true;
                    // The log package is requested by the heat's UTC start time, not by its heat
                    // number.
                    this.bwrHeats.HeatSheetsLoader.RequestHeatSheetLogPackage(this.bwrHeats.SelectedHeatSheet.HeatSheetHeader.UtcStartTime);
                }
            }
        }

        private void HeatSheetsLoader_HeatSheetLogPackageLoaded(Object sender, LoaderResponseEvenArg e)
        {
            try
            {
                if (e.Response.Result != null)
                {
                    // A result of any other type is ignored without logging, and the progress bar
                    // stays as it was.
                    ICollection<HeatSheet> heatSheets = e.Response.Result as ICollection<HeatSheet>;
                    if ((heatSheets != null) && (heatSheets.Count > 0))
                    {
                        // Only the first heat sheet in the response is used. The loop breaks after
                        // it whether or not it has a package, and also breaks if reading it
                        // throws.
                        foreach (HeatSheet hs in heatSheets)
                        {
                            try
                            {
                                ITimePackage package = hs.LogPackage;
                                if (package != null)
                                    this.bwrHeats.HeatSheetsLoader.RequestSeriesFromPackage(package);
                                break;
                            }
                            catch
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, ex);
                // The bar is hidden here only when an exception is caught. On the normal path it
                // stays visible until a later handler hides it.
                this.progressBar.Visible = false;
            }
        }

        private void HeatSheetsLoader_PackageToSeriesCompleted(Object sender, LoaderResponseEvenArg e)
        {
            try
            {
                if (e.Response.Result != null)
                {
                    SerieCollection con = e.Response.Result as SerieCollection;
                    if (con != null)
                    {
                        // Expression series are loaded into the returned collection before it
                        // becomes the chart source, so paths under "ExpressionVariables." resolve
                        // for past heats too.
                        ModelManager.Instance.LoadExpressionSeries(con);
                        ChangeSeriesSource(con);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, ex);
            }
            finally
            {
                // The progress bar is hidden on every path, including when the result is null or
                // not a series collection.
                this.progressBar.Visible = false;
            }
        }        

        private void bwrHeats_MessageEvent(Object sender, MessageEventArg arg)
        {
            // Forwards the browser's messages to the popup, which shows only one at a time.
            ShowMessageDialog(arg.Type, arg.Message, arg.Tag);
        }

        private void BurnersOperation_RoutedKeyDown(Object sender, KeyEventArgs e)
        {
            // PageDown moves to the previous heat and PageUp to the next one.
            if (e.KeyCode == Keys.Next)
                bwrHeats.PerformPrevHeatRequest();
            else if (e.KeyCode == Keys.Prior)
                bwrHeats.PerformNextHeatRequest();
        }

        private void tmrTimeline_Tick(object sender, EventArgs e)
        {
            // This timer fires only once: it stops itself on the first tick, asks for the heat
            // sheets of the browser's current time range, and then selects one burner if none is
            // shown yet.
            this._tmrTimeline.Stop();
            // Asks for the heat sheets of the browser's current time range, as set in the
            // constructor or changed since.
            this.bwrHeats.HeatSheetsLoader.RequestHeatSheets(this.bwrHeats.TimelineFrom, this.bwrHeats.TimelineTo);

            if (_burnersPanel.Count == 0 && _ckbBurners.Count > 1)
            {
                // Control index 1 is used because the "All" box is added to the flow panel before
                // any burner box on the first model update, so index 0 holds it. The guard
                // requires more than one known burner.
                CustomCheckBox ckb = this.flwpnlBurners.Controls[1] as CustomCheckBox;
                // Setting Checked runs ckbBurner_CheckedChanged, which builds the pane, syncs the
                // "All" box and resizes the chart.
                ckb.Checked = true;
            }
        }

        private void btnExpandTrends_Click(object sender, EventArgs e)
        {
            // The panel is re-docked first, so ResizeBurnersCharts reads pnlTrendsChart's new
            // height.
            PerformExpandCollapseTrendsPanel(this.btnExpandTrends.Direction);
            ResizeBurnersCharts();
        }

        #endregion

        #endregion

        #region IViewState Members

        /// <summary>
        /// Captures the x-axis choice, each burner box's checked state (not the "All" box), every
        /// pen's serialized settings, and each axis scale keyed by its BurnersYAxis name.
        /// SetMemento reads these same keys.
        /// </summary>
        public Composite CreateMemento()
        {
            Composite root = new Composite();
            // The series path is stored, not the caption, so the saved state is independent of the
            // display language.
            root.Properties.Add("XAxisPath", ((Item)cmbXAxis.SelectedItem).Value.ToString());
            
            Collection burners = new Collection("Burners");
            foreach (Control c in flwpnlBurners.Controls)
            {
                if (c is CustomCheckBox)
                {
                    CustomCheckBox ckb = (CustomCheckBox)c;
                    if (ckb != _ckbAllBurners)
                        burners.Add(Convert.ToString(ckb.Tag, CultureInfo.InvariantCulture), ckb.Checked);
                }
            }
            root.Add(burners.Name, burners);

            Composite pencils = new Composite("Pencils");            
            // Each pen is saved as its string form, which SetMemento restores with the pen's Parse
            // method.
            pencils.Properties.Add("FreeO2", penFreeO2.ToString());
            pencils.Properties.Add("MWh", penMWh.ToString());
            pencils.Properties.Add("TempEstim", penTempEstim.ToString());
            pencils.Properties.Add("PPMEstim", penPPMEstim.ToString());            
            pencils.Properties.Add("HeatKWhTon", penHeatkWhTon.ToString());
            pencils.Properties.Add("HeatMWh", penHeatMWh.ToString());
            pencils.Properties.Add("HeatSFAvg", penHeatSFAvg.ToString());

            #region Pencils
            #region O2
            Collection o2 = new Collection("O2");
            o2.Add("Ref", penO2Ref.ToString());
            o2.Add("Flow", penO2Flow.ToString());
            o2.Add("Cons", penO2Cons.ToString());
            pencils.Add(o2.Name, o2);
            #endregion

            #region Gas
            Collection gas = new Collection("Gas");
            gas.Add("Ref", penGasRef.ToString());
            gas.Add("Flow", penGasFlow.ToString());
            gas.Add("Cons", penGasCons.ToString());
            pencils.Add(gas.Name, gas);
            #endregion

            #region Carbon
            Collection carbon = new Collection("Carbon");
            carbon.Add("Ref", penCarbonRef.ToString());
            carbon.Add("Flow", penCarbonFlow.ToString());
            carbon.Add("Cons", penCarbonCons.ToString());
            pencils.Add(carbon.Name, carbon);
            #endregion

            #region Lime
            Collection lime = new Collection("Lime");
            lime.Add("Ref", penLimeRef.ToString());
            lime.Add("Flow", penLimeFlow.ToString());
            lime.Add("Cons", penLimeCons.ToString());
            pencils.Add(lime.Name, lime);
            #endregion
            #endregion
            
            root.Add(pencils.Name, pencils);

            // Each scale configuration is saved as its string form under its BurnersYAxis name,
            // and is read back with VarConfig.Parse.
            root.Properties.Add(BurnersYAxis.O2.ToString(), _varO2.ToString());
            root.Properties.Add(BurnersYAxis.Gas.ToString(), _varGas.ToString());
            root.Properties.Add(BurnersYAxis.Carbon.ToString(), _varCarbon.ToString());
            root.Properties.Add(BurnersYAxis.Lime.ToString(), _varLime.ToString());
            root.Properties.Add(BurnersYAxis.FreeO2Ton.ToString(), _varFreeO2Ton.ToString());
            root.Properties.Add(BurnersYAxis.MWh.ToString(), _varMWh.ToString());
            root.Properties.Add(BurnersYAxis.TempEstim.ToString(), _varTempEstim.ToString());
            root.Properties.Add(BurnersYAxis.PPMEstim.ToString(), _varPPMEstim.ToString());            
            root.Properties.Add(BurnersYAxis.HeatKWhTon.ToString(), _varHeatKWhTon.ToString());
            root.Properties.Add(BurnersYAxis.HeatMWh.ToString(), _varHeatMWh.ToString());
            root.Properties.Add(BurnersYAxis.HeatSFAvg.ToString(), _varHeatSFAvg.ToString());
            return root;
        }

        public void SetMemento(Composite momento)
        {
            // Keys for HeatSFAvg, TempEstim and PPMEstim are optional here and the pens keep their
            // current settings when absent. All other keys are read directly and must be present.
            cmbXAxis.SelectedValue = momento.Properties["XAxisPath"];

            Collection burners = (Collection)momento["Burners"];
            Boolean isAllBurnersChecked = true;
            foreach (Control c in flwpnlBurners.Controls)
            {
                if (c is CustomCheckBox)
                {
                    CustomCheckBox ckb = (CustomCheckBox)c;
                    if (ckb != _ckbAllBurners)
                    {
                        String path = ckb.Tag.ToString();
                        // Burners not named in the saved state keep their current checked state.
                        // Setting Checked here runs the normal handler, so panes are built or
                        // removed as in user interaction.
                        if (burners.ContainsKey(path))
                        {
                            // The saved value is cast straight to Boolean, as CreateMemento wrote
                            // it.
                            ckb.Checked = (Boolean)burners[path];
                            if (!ckb.Checked)
                                isAllBurnersChecked = false;
                        }
                    }
                }
            }
            if (_ckbAllBurners != null)
                _ckbAllBurners.Checked = isAllBurnersChecked;

            Composite pens = (Composite)momento["Pencils"];
            penFreeO2.Parse(pens.Properties["FreeO2"].ToString());
            penMWh.Parse(pens.Properties["MWh"].ToString());            
            penHeatkWhTon.Parse(pens.Properties["HeatKWhTon"].ToString());
            penHeatMWh.Parse(pens.Properties["HeatMWh"].ToString());

            if (pens.Properties.ContainsKey("HeatSFAvg"))
                penHeatSFAvg.Parse(pens.Properties["HeatSFAvg"].ToString());
            if (pens.Properties.ContainsKey("TempEstim"))
                penTempEstim.Parse(pens.Properties["TempEstim"].ToString());
            if (pens.Properties.ContainsKey("PPMEstim"))
                penPPMEstim.Parse(pens.Properties["PPMEstim"].ToString());

            // Each element collection holds Ref, Flow and Cons under those exact names, as
            // CreateMemento writes them.
            Collection variables = (Collection)pens["O2"];
            penO2Ref.Parse(variables["Ref"].ToString());
            penO2Flow.Parse(variables["Flow"].ToString());
            penO2Cons.Parse(variables["Cons"].ToString());

            variables = (Collection)pens["Gas"];
            penGasRef.Parse(variables["Ref"].ToString());
            penGasFlow.Parse(variables["Flow"].ToString());
            penGasCons.Parse(variables["Cons"].ToString());

            variables = (Collection)pens["Carbon"];
            penCarbonRef.Parse(variables["Ref"].ToString());
            penCarbonFlow.Parse(variables["Flow"].ToString());
            penCarbonCons.Parse(variables["Cons"].ToString());

            variables = (Collection)pens["Lime"];
            penLimeRef.Parse(variables["Ref"].ToString());
            penLimeFlow.Parse(variables["Flow"].ToString());
            penLimeCons.Parse(variables["Cons"].ToString());

            // Scale settings are read and applied inside the per-pane loop. With no pane open, the
            // scale fields keep their current values.
            foreach (GraphPane pane in _burnersPanel.Values)
            {
                // With several panes open, the same values are parsed again for each pane, and the
                // fields end up holding the saved configurations.
                _varO2 = VarConfig.Parse(Convert.ToString(momento.Properties[BurnersYAxis.O2.ToString()], CultureInfo.InvariantCulture));
                SetScales(pane, _varO2);
                _varGas = VarConfig.Parse(Convert.ToString(momento.Properties[BurnersYAxis.Gas.ToString()], CultureInfo.InvariantCulture));
                SetScales(pane, _varGas);
                _varCarbon = VarConfig.Parse(Convert.ToString(momento.Properties[BurnersYAxis.Carbon.ToString()], CultureInfo.InvariantCulture));
                SetScales(pane, _varCarbon);
                _varLime = VarConfig.Parse(Convert.ToString(momento.Properties[BurnersYAxis.Lime.ToString()], CultureInfo.InvariantCulture));
                SetScales(pane, _varLime);                
                _varFreeO2Ton = VarConfig.Parse(Convert.ToString(momento.Properties[BurnersYAxis.FreeO2Ton.ToString()], CultureInfo.InvariantCulture));
                SetScales(pane, _varFreeO2Ton);
                _varMWh = VarConfig.Parse(Convert.ToString(momento.Properties[BurnersYAxis.MWh.ToString()], CultureInfo.InvariantCulture));
                SetScales(pane, _varMWh);
                _varTempEstim = VarConfig.Parse(Convert.ToString(momento.Properties[BurnersYAxis.TempEstim.ToString()], CultureInfo.InvariantCulture));
                SetScales(pane, _varTempEstim);
                _varPPMEstim = VarConfig.Parse(Convert.ToString(momento.Properties[BurnersYAxis.PPMEstim.ToString()], CultureInfo.InvariantCulture));
                SetScales(pane, _varPPMEstim);
                _varHeatKWhTon = VarConfig.Parse(Convert.ToString(momento.Properties[BurnersYAxis.HeatKWhTon.ToString()], CultureInfo.InvariantCulture));
                SetScales(pane, _varHeatKWhTon);
                _varHeatMWh = VarConfig.Parse(Convert.ToString(momento.Properties[BurnersYAxis.HeatMWh.ToString()], CultureInfo.InvariantCulture));
                SetScales(pane, _varHeatMWh);
                _varHeatSFAvg = VarConfig.Parse(Convert.ToString(momento.Properties[BurnersYAxis.HeatSFAvg.ToString()], CultureInfo.InvariantCulture));
                SetScales(pane, _varHeatSFAvg);
            }
        }

        /// <summary>
        /// The default shows each burner that the model marks enabled, uses time on the x-axis, and
        /// takes pen and scale settings from the screen's current values.
        /// </summary>
        public Composite DefaultState
        {
            get
            {
                Composite root = new Composite();
                // The default plots against time, whatever x-axis is currently selected.
                root.Properties.Add("XAxisPath", "LocalTimestamp");
            
                Collection burners = new Collection("Burners");
                Composite log = (Composite)ModelManager.Instance.GetValue(BurnersModel.Model.Name);
                Table t = (Table)log["Burners"];
                foreach (DataLine b in t)
                {
                    // Enabled burners map to true and disabled ones to false. Applying this state
                    // through SetMemento therefore checks exactly the enabled burners that have
                    // boxes.
                    burners.Add(Convert.ToString(b["Path"], CultureInfo.InvariantCulture), 
                                Convert.ToBoolean(b["Enabled"], CultureInfo.InvariantCulture));
                }

                root.Add(burners.Name, burners);

                Composite pencils = new Composite("Pencils");                
                // Copying the current pens and scales means that applying the default changes only
                // the x-axis and the burner selection.
                pencils.Properties.Add("FreeO2", penFreeO2.ToString());
                pencils.Properties.Add("MWh", penMWh.ToString());                
                pencils.Properties.Add("TempEstim", penTempEstim.ToString());
                pencils.Properties.Add("PPMEstim", penPPMEstim.ToString());
                pencils.Properties.Add("HeatKWhTon", penHeatkWhTon.ToString());
                pencils.Properties.Add("HeatMWh", penHeatMWh.ToString());
                pencils.Properties.Add("HeatSFAvg", penHeatSFAvg.ToString());

                #region Pencils
                #region O2
                Collection o2 = new Collection("O2");
                o2.Add("Ref", penO2Ref.ToString());
                o2.Add("Flow", penO2Flow.ToString());
                o2.Add("Cons", penO2Cons.ToString());
                pencils.Add(o2.Name, o2);
                #endregion

                #region Gas
                Collection gas = new Collection("Gas");
                gas.Add("Ref", penGasRef.ToString());
                gas.Add("Flow", penGasFlow.ToString());
                gas.Add("Cons", penGasCons.ToString());
                pencils.Add(gas.Name, gas);
                #endregion

                #region Carbon
                Collection carbon = new Collection("Carbon");
                carbon.Add("Ref", penCarbonRef.ToString());
                carbon.Add("Flow", penCarbonFlow.ToString());
                carbon.Add("Cons", penCarbonCons.ToString());
                pencils.Add(carbon.Name, carbon);
                #endregion

                #region Lime
                Collection lime = new Collection("Lime");
                lime.Add("Ref", penLimeRef.ToString());
                lime.Add("Flow", penLimeFlow.ToString());
                lime.Add("Cons", penLimeCons.ToString());
                pencils.Add(lime.Name, lime);
                #endregion
                #endregion
            
                root.Add(pencils.Name, pencils);

                root.Properties.Add(BurnersYAxis.O2.ToString(), _varO2.ToString());
                root.Properties.Add(BurnersYAxis.Gas.ToString(), _varGas.ToString());
                root.Properties.Add(BurnersYAxis.Carbon.ToString(), _varCarbon.ToString());
                root.Properties.Add(BurnersYAxis.Lime.ToString(), _varLime.ToString());
                root.Properties.Add(BurnersYAxis.FreeO2Ton.ToString(), _varFreeO2Ton.ToString());
                root.Properties.Add(BurnersYAxis.MWh.ToString(), _varMWh.ToString());
                root.Properties.Add(BurnersYAxis.TempEstim.ToString(), _varTempEstim.ToString());
                root.Properties.Add(BurnersYAxis.PPMEstim.ToString(), _varPPMEstim.ToString());
                root.Properties.Add(BurnersYAxis.HeatKWhTon.ToString(), _varHeatKWhTon.ToString());
                root.Properties.Add(BurnersYAxis.HeatMWh.ToString(), _varHeatMWh.ToString());
                root.Properties.Add(BurnersYAxis.HeatSFAvg.ToString(), _varHeatSFAvg.ToString());
                return root;
            }
        }
        #endregion

        #region IView Members

        public void BindData()
        {
            // Subscribes each direct child control of the screen to the model.
            foreach (Control c in this.Controls)
            {
                ModelManager.Instance.Subscribe(c);
            }            
            // dhBurnersModel is held in components, not in Controls, so it is subscribed
            // separately. Its updates raise the ValueChanged event that builds the burner boxes.
            ModelManager.Instance.Subscribe((IDataDisplay)this.dhBurnersModel);
        }

        #endregion
        
        #region IScreen Members

        /// <summary>
        /// Becoming active also records the moment, which IdleTime measures from.
        /// </summary>
        public Boolean Active
        {
            get { return _active; }
            set
            {
                _active = value;
                // The screen's visibility follows the active flag, in both directions.
                Visible = value;
                if (_active)
                    _activeStamp = DateTime.Now;
            }
        }

        public TimeSpan IdleTime
        {
            // Measures the time since the last activation, or since construction if the screen was
            // never activated. It keeps growing while the screen stays active.
            get { return DateTime.Now.Subtract(_activeStamp); }
        }

        public void Unload()
        {
            // The counterpart to BindData. It unsubscribes the screen and the components
            // container, which holds dhBurnersModel.
            ModelManager.Instance.Unsubscribe(this);
            ModelManager.Instance.Unsubscribe(this.components);
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Burner boxes are created at run time rather than by the designer, so their event
                // handlers are detached here before the designer components are disposed.
                foreach (Control c in flwpnlBurners.Controls)
                {
                    CustomCheckBox ckb = c as CustomCheckBox;
                    if (ckb != null)
                        DisposeCkbBurner(ckb);
                }
                // The designer components, including both designer timers and the data holder, are
                // disposed after the burner boxes.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout and sets each pen's series Path and its Tag, a BurnersYAxis name. It
        /// wires pens by group: element pens to the penVariable handlers, MWh to the
        /// ExpressionVariables handlers, and FreeO2, the estimates and the heat pens to the
        /// HeatVariable handlers. Element and header boxes use Click rather than CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BurnersOperation));
            Burners.UI.Model.HeatSheetsLoader heatSheetsLoader1 = new Burners.UI.Model.HeatSheetsLoader();
            Burners.UI.Model.SlagSamplesLoader slagSamplesLoader1 = new Burners.UI.Model.SlagSamplesLoader();
            this.gpbMain = new Burners.Widgets.CustomGroupBox();
            this.pnlMainRoot = new System.Windows.Forms.Panel();
            this.pnlTrends = new System.Windows.Forms.Panel();
            this.pnlTrendsOptions = new System.Windows.Forms.Panel();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.cmbXAxis = new System.Windows.Forms.ComboBox();
            this.btnScaling = new Burners.Widgets.CustomButton();
            this.btnZoomOutAll = new Burners.Widgets.CustomButton();
            this.lblXAxis = new Burners.Widgets.CustomLabel();
            this.pnlTrendsChart = new System.Windows.Forms.Panel();
            this.trendsBurners = new ZedGraph.ZedGraphControl();
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.customGroupBox1 = new Burners.Widgets.CustomGroupBox();
            this.penHeatSFAvg = new Burners.UI.Compounds.PencilItem();
            this.lblHeatSFAvg = new Burners.Widgets.CustomLabel();
            this.dplyAvgSF = new Burners.Widgets.Data.NumericDisplay();
            this.lblAvgSF = new Burners.Widgets.CustomLabel();
            this.penHeatkWhTon = new Burners.UI.Compounds.PencilItem();
            this.penHeatMWh = new Burners.UI.Compounds.PencilItem();
            this.lblHeatkWhTon = new Burners.Widgets.CustomLabel();
            this.lblHeatMWh = new Burners.Widgets.CustomLabel();
            this.pnlVariables = new Burners.Widgets.CustomGroupBox();
            this.penPPMEstim = new Burners.UI.Compounds.PencilItem();
            this.penTempEstim = new Burners.UI.Compounds.PencilItem();
            this.lblPPMEstim = new Burners.Widgets.CustomLabel();
            this.lblTempEstim = new Burners.Widgets.CustomLabel();
            this.bevelControl7 = new Burners.Widgets.BevelControl();
            this.bevelControl5 = new Burners.Widgets.BevelControl();
            this.bevelControl6 = new Burners.Widgets.BevelControl();
            this.bevelControl4 = new Burners.Widgets.BevelControl();
            this.bevelControl3 = new Burners.Widgets.BevelControl();
            this.bevelControl2 = new Burners.Widgets.BevelControl();
            this.bevelControl1 = new Burners.Widgets.BevelControl();
            this.penMWh = new Burners.UI.Compounds.PencilItem();
            this.pnlLime = new System.Windows.Forms.Panel();
            this.ckbLime = new Burners.Widgets.CustomCheckBox();
            this.penLimeRef = new Burners.UI.Compounds.PencilItem();
            this.penLimeFlow = new Burners.UI.Compounds.PencilItem();
            this.penLimeCons = new Burners.UI.Compounds.PencilItem();
            this.customLabel4 = new Burners.Widgets.CustomLabel();
            this.pnlCarbon = new System.Windows.Forms.Panel();
            this.ckbCarbon = new Burners.Widgets.CustomCheckBox();
            this.penCarbonRef = new Burners.UI.Compounds.PencilItem();
            this.penCarbonFlow = new Burners.UI.Compounds.PencilItem();
            this.penCarbonCons = new Burners.UI.Compounds.PencilItem();
            this.customLabel3 = new Burners.Widgets.CustomLabel();
            this.pnlGas = new System.Windows.Forms.Panel();
            this.ckbGas = new Burners.Widgets.CustomCheckBox();
            this.penGasRef = new Burners.UI.Compounds.PencilItem();
            this.penGasFlow = new Burners.UI.Compounds.PencilItem();
            this.penGasCons = new Burners.UI.Compounds.PencilItem();
            this.customLabel2 = new Burners.Widgets.CustomLabel();
            this.lblMWh = new Burners.Widgets.CustomLabel();
            this.penFreeO2 = new Burners.UI.Compounds.PencilItem();
            this.ckbCons = new Burners.Widgets.CustomCheckBox();
            this.ckbFlow = new Burners.Widgets.CustomCheckBox();
            this.ckbRef = new Burners.Widgets.CustomCheckBox();
            this.lblRef = new Burners.Widgets.CustomLabel();
            this.lblFlow = new Burners.Widgets.CustomLabel();
            this.lblCons = new Burners.Widgets.CustomLabel();
            this.lblFreeO2 = new Burners.Widgets.CustomLabel();
            this.pnlO2 = new System.Windows.Forms.Panel();
            this.ckbO2 = new Burners.Widgets.CustomCheckBox();
            this.penO2Ref = new Burners.UI.Compounds.PencilItem();
            this.penO2Flow = new Burners.UI.Compounds.PencilItem();
            this.penO2Cons = new Burners.UI.Compounds.PencilItem();
            this.customLabel1 = new Burners.Widgets.CustomLabel();
            this.pnlBurners = new Burners.Widgets.CustomGroupBox();
            this.flwpnlBurners = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlShowHide = new Burners.Widgets.CustomPanel();
            this.btnShowHide = new Burners.Widgets.ArrowButton();
            this.btnExpandTrends = new Burners.Widgets.ArrowButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlRoot = new System.Windows.Forms.Panel();
            this.bwrHeats = new Burners.UI.Compounds.TimeLineHeatsSamplesBrowser();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.dhBurnersModel = new Burners.Widgets.Data.DataHolder(this.components);
            this.gpbMain.SuspendLayout();
            this.pnlMainRoot.SuspendLayout();
            this.pnlTrends.SuspendLayout();
            this.pnlTrendsOptions.SuspendLayout();
            this.pnlTrendsChart.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.customGroupBox1.SuspendLayout();
            this.pnlVariables.SuspendLayout();
            this.pnlLime.SuspendLayout();
            this.pnlCarbon.SuspendLayout();
            this.pnlGas.SuspendLayout();
            this.pnlO2.SuspendLayout();
            this.pnlBurners.SuspendLayout();
            this.pnlShowHide.SuspendLayout();
            this.pnlRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbMain
            // 
            resources.ApplyResources(this.gpbMain, "gpbMain");
            this.gpbMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gpbMain.Controls.Add(this.pnlMainRoot);
            this.gpbMain.Controls.Add(this.btnExpandTrends);
            this.gpbMain.Name = "gpbMain";
            this.gpbMain.TitleBackColor = System.Drawing.Color.LightSlateGray;
            this.gpbMain.TitleFadeColor = System.Drawing.Color.LightSlateGray;
            this.toolTip.SetToolTip(this.gpbMain, resources.GetString("gpbMain.ToolTip"));
            this.gpbMain.UseVisualStyle = false;
            // 
            // pnlMainRoot
            // 
            resources.ApplyResources(this.pnlMainRoot, "pnlMainRoot");
            this.pnlMainRoot.Controls.Add(this.pnlTrends);
            this.pnlMainRoot.Controls.Add(this.pnlOptions);
            this.pnlMainRoot.Name = "pnlMainRoot";
            this.toolTip.SetToolTip(this.pnlMainRoot, resources.GetString("pnlMainRoot.ToolTip"));
            // 
            // pnlTrends
            // 
            resources.ApplyResources(this.pnlTrends, "pnlTrends");
            this.pnlTrends.Controls.Add(this.pnlTrendsOptions);
            this.pnlTrends.Controls.Add(this.pnlTrendsChart);
            this.pnlTrends.Name = "pnlTrends";
            this.toolTip.SetToolTip(this.pnlTrends, resources.GetString("pnlTrends.ToolTip"));
            // 
            // pnlTrendsOptions
            // 
            resources.ApplyResources(this.pnlTrendsOptions, "pnlTrendsOptions");
            this.pnlTrendsOptions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTrendsOptions.Controls.Add(this.progressBar);
            this.pnlTrendsOptions.Controls.Add(this.cmbXAxis);
            this.pnlTrendsOptions.Controls.Add(this.btnScaling);
            this.pnlTrendsOptions.Controls.Add(this.btnZoomOutAll);
            this.pnlTrendsOptions.Controls.Add(this.lblXAxis);
            this.pnlTrendsOptions.Name = "pnlTrendsOptions";
            this.toolTip.SetToolTip(this.pnlTrendsOptions, resources.GetString("pnlTrendsOptions.ToolTip"));
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.toolTip.SetToolTip(this.progressBar, resources.GetString("progressBar.ToolTip"));
            // 
            // cmbXAxis
            // 
            resources.ApplyResources(this.cmbXAxis, "cmbXAxis");
            this.cmbXAxis.FormattingEnabled = true;
            this.cmbXAxis.Name = "cmbXAxis";
            this.toolTip.SetToolTip(this.cmbXAxis, resources.GetString("cmbXAxis.ToolTip"));
            // 
            // btnScaling
            // 
            resources.ApplyResources(this.btnScaling, "btnScaling");
            this.btnScaling.ButtonType = Burners.Widgets.ButtonType.Scaling;
            this.btnScaling.Name = "btnScaling";
            this.toolTip.SetToolTip(this.btnScaling, resources.GetString("btnScaling.ToolTip"));
            this.btnScaling.VisualStyle = Burners.Widgets.ButtonStyle.Flat;
            this.btnScaling.Click += new System.EventHandler(this.btnScaling_Click);
            // 
            // btnZoomOutAll
            // 
            resources.ApplyResources(this.btnZoomOutAll, "btnZoomOutAll");
            this.btnZoomOutAll.ButtonType = Burners.Widgets.ButtonType.ZoomOut;
            this.btnZoomOutAll.Name = "btnZoomOutAll";
            this.toolTip.SetToolTip(this.btnZoomOutAll, resources.GetString("btnZoomOutAll.ToolTip"));
            this.btnZoomOutAll.VisualStyle = Burners.Widgets.ButtonStyle.Flat;
            this.btnZoomOutAll.Click += new System.EventHandler(this.btnZoomOutAll_Click);
            // 
            // lblXAxis
            // 
            resources.ApplyResources(this.lblXAxis, "lblXAxis");
            this.lblXAxis.Name = "lblXAxis";
            this.toolTip.SetToolTip(this.lblXAxis, resources.GetString("lblXAxis.ToolTip"));
            // 
            // pnlTrendsChart
            // 
            resources.ApplyResources(this.pnlTrendsChart, "pnlTrendsChart");
            this.pnlTrendsChart.Controls.Add(this.trendsBurners);
            this.pnlTrendsChart.Name = "pnlTrendsChart";
            this.toolTip.SetToolTip(this.pnlTrendsChart, resources.GetString("pnlTrendsChart.ToolTip"));
            // 
            // trendsBurners
            // 
            resources.ApplyResources(this.trendsBurners, "trendsBurners");
            this.trendsBurners.ForeColor = System.Drawing.Color.Black;
            this.trendsBurners.IsAntiAlias = true;
            this.trendsBurners.IsAutoScrollRange = true;
            this.trendsBurners.IsScrollY2 = true;
            this.trendsBurners.IsShowHScrollBar = true;
            this.trendsBurners.IsShowPointValues = true;
            this.trendsBurners.IsSynchronizeXAxes = true;
            this.trendsBurners.Name = "trendsBurners";
            this.trendsBurners.ScrollGrace = 0D;
            this.trendsBurners.ScrollMaxX = 0D;
            this.trendsBurners.ScrollMaxY = 0D;
            this.trendsBurners.ScrollMaxY2 = 0D;
            this.trendsBurners.ScrollMinX = 0D;
            this.trendsBurners.ScrollMinY = 0D;
            this.trendsBurners.ScrollMinY2 = 0D;
            this.toolTip.SetToolTip(this.trendsBurners, resources.GetString("trendsBurners.ToolTip"));
            // 
            // pnlOptions
            // 
            resources.ApplyResources(this.pnlOptions, "pnlOptions");
            this.pnlOptions.Controls.Add(this.customGroupBox1);
            this.pnlOptions.Controls.Add(this.pnlVariables);
            this.pnlOptions.Controls.Add(this.pnlBurners);
            this.pnlOptions.Controls.Add(this.pnlShowHide);
            this.pnlOptions.Name = "pnlOptions";
            this.toolTip.SetToolTip(this.pnlOptions, resources.GetString("pnlOptions.ToolTip"));
            // 
            // customGroupBox1
            // 
            resources.ApplyResources(this.customGroupBox1, "customGroupBox1");
            this.customGroupBox1.Controls.Add(this.penHeatSFAvg);
            this.customGroupBox1.Controls.Add(this.lblHeatSFAvg);
            this.customGroupBox1.Controls.Add(this.dplyAvgSF);
            this.customGroupBox1.Controls.Add(this.lblAvgSF);
            this.customGroupBox1.Controls.Add(this.penHeatkWhTon);
            this.customGroupBox1.Controls.Add(this.penHeatMWh);
            this.customGroupBox1.Controls.Add(this.lblHeatkWhTon);
            this.customGroupBox1.Controls.Add(this.lblHeatMWh);
            this.customGroupBox1.Name = "customGroupBox1";
            this.customGroupBox1.TitleFadeColor = System.Drawing.Color.Gray;
            this.customGroupBox1.TitleHeight = 22;
            this.toolTip.SetToolTip(this.customGroupBox1, resources.GetString("customGroupBox1.ToolTip"));
            this.customGroupBox1.UseVisualStyle = false;
            // 
            // penHeatSFAvg
            // 
            resources.ApplyResources(this.penHeatSFAvg, "penHeatSFAvg");
            this.penHeatSFAvg.AutoSizeCaption = false;
            this.penHeatSFAvg.BackColor = System.Drawing.Color.White;
            this.penHeatSFAvg.Caption = " ";
            this.penHeatSFAvg.IsLineVisible = true;
            this.penHeatSFAvg.IsSymolVisible = true;
            this.penHeatSFAvg.LineColor = System.Drawing.Color.Red;
            this.penHeatSFAvg.LinePreviewWidht = 30;
            this.penHeatSFAvg.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.penHeatSFAvg.LineWidth = 3F;
            this.penHeatSFAvg.Name = "penHeatSFAvg";
            this.penHeatSFAvg.Path = "HeatStatus.AvgSF";
            this.penHeatSFAvg.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penHeatSFAvg.Pencil")));
            this.penHeatSFAvg.ShowLinePreferences = true;
            this.penHeatSFAvg.ShowSymbolPreferences = true;
            this.penHeatSFAvg.SymbolBorderColor = System.Drawing.Color.Black;
            this.penHeatSFAvg.SymbolFillColor = System.Drawing.Color.Black;
            this.penHeatSFAvg.SymbolFilled = true;
            this.penHeatSFAvg.SymbolSize = 8F;
            this.penHeatSFAvg.SymbolType = ZedGraph.SymbolType.None;
            this.penHeatSFAvg.Tag = "HeatSFAvg";
            this.penHeatSFAvg.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penHeatSFAvg, resources.GetString("penHeatSFAvg.ToolTip"));
            this.penHeatSFAvg.CheckedChanged += new System.EventHandler(this.HeatVariable_CheckedChanged);
            this.penHeatSFAvg.PreferencesChanged += new System.EventHandler(this.HeatVariable_PreferencesChanged);
            // 
            // lblHeatSFAvg
            // 
            resources.ApplyResources(this.lblHeatSFAvg, "lblHeatSFAvg");
            this.lblHeatSFAvg.ForeColor = System.Drawing.Color.Red;
            this.lblHeatSFAvg.Name = "lblHeatSFAvg";
            this.toolTip.SetToolTip(this.lblHeatSFAvg, resources.GetString("lblHeatSFAvg.ToolTip"));
            // 
            // dplyAvgSF
            // 
            resources.ApplyResources(this.dplyAvgSF, "dplyAvgSF");
            this.dplyAvgSF.DataSourcePath = "HeatStatus.AvgSF";
            this.dplyAvgSF.Format = "0";
            this.dplyAvgSF.Name = "dplyAvgSF";
            this.dplyAvgSF.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblAvgSF
            // 
            resources.ApplyResources(this.lblAvgSF, "lblAvgSF");
            this.lblAvgSF.BackColor2 = System.Drawing.Color.White;
            this.lblAvgSF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAvgSF.Name = "lblAvgSF";
            this.toolTip.SetToolTip(this.lblAvgSF, resources.GetString("lblAvgSF.ToolTip"));
            // 
            // penHeatkWhTon
            // 
            resources.ApplyResources(this.penHeatkWhTon, "penHeatkWhTon");
            this.penHeatkWhTon.AutoSizeCaption = false;
            this.penHeatkWhTon.BackColor = System.Drawing.Color.White;
            this.penHeatkWhTon.Caption = " ";
            this.penHeatkWhTon.IsLineVisible = true;
            this.penHeatkWhTon.IsSymolVisible = true;
            this.penHeatkWhTon.LineColor = System.Drawing.Color.Orange;
            this.penHeatkWhTon.LinePreviewWidht = 30;
            this.penHeatkWhTon.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.penHeatkWhTon.LineWidth = 3F;
            this.penHeatkWhTon.Name = "penHeatkWhTon";
            this.penHeatkWhTon.Path = "HeatStatus.OperkWhTon";
            this.penHeatkWhTon.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penHeatkWhTon.Pencil")));
            this.penHeatkWhTon.ShowLinePreferences = true;
            this.penHeatkWhTon.ShowSymbolPreferences = false;
            this.penHeatkWhTon.SymbolBorderColor = System.Drawing.Color.Red;
            this.penHeatkWhTon.SymbolFillColor = System.Drawing.Color.Black;
            this.penHeatkWhTon.SymbolFilled = false;
            this.penHeatkWhTon.SymbolSize = 8F;
            this.penHeatkWhTon.SymbolType = ZedGraph.SymbolType.Diamond;
            this.penHeatkWhTon.Tag = "HeatKWhTon";
            this.penHeatkWhTon.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penHeatkWhTon, resources.GetString("penHeatkWhTon.ToolTip"));
            this.penHeatkWhTon.CheckedChanged += new System.EventHandler(this.HeatVariable_CheckedChanged);
            this.penHeatkWhTon.PreferencesChanged += new System.EventHandler(this.HeatVariable_PreferencesChanged);
            // 
            // penHeatMWh
            // 
            resources.ApplyResources(this.penHeatMWh, "penHeatMWh");
            this.penHeatMWh.AutoSizeCaption = false;
            this.penHeatMWh.BackColor = System.Drawing.Color.White;
            this.penHeatMWh.Caption = " ";
            this.penHeatMWh.IsLineVisible = true;
            this.penHeatMWh.IsSymolVisible = true;
            this.penHeatMWh.LineColor = System.Drawing.Color.DarkGoldenrod;
            this.penHeatMWh.LinePreviewWidht = 30;
            this.penHeatMWh.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.penHeatMWh.LineWidth = 3F;
            this.penHeatMWh.Name = "penHeatMWh";
            this.penHeatMWh.Path = "HeatStatus.MWh";
            this.penHeatMWh.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penHeatMWh.Pencil")));
            this.penHeatMWh.ShowLinePreferences = true;
            this.penHeatMWh.ShowSymbolPreferences = false;
            this.penHeatMWh.SymbolBorderColor = System.Drawing.Color.Red;
            this.penHeatMWh.SymbolFillColor = System.Drawing.Color.Black;
            this.penHeatMWh.SymbolFilled = false;
            this.penHeatMWh.SymbolSize = 8F;
            this.penHeatMWh.SymbolType = ZedGraph.SymbolType.Diamond;
            this.penHeatMWh.Tag = "HeatMWh";
            this.penHeatMWh.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penHeatMWh, resources.GetString("penHeatMWh.ToolTip"));
            this.penHeatMWh.CheckedChanged += new System.EventHandler(this.HeatVariable_CheckedChanged);
            this.penHeatMWh.PreferencesChanged += new System.EventHandler(this.HeatVariable_PreferencesChanged);
            // 
            // lblHeatkWhTon
            // 
            resources.ApplyResources(this.lblHeatkWhTon, "lblHeatkWhTon");
            this.lblHeatkWhTon.ForeColor = System.Drawing.Color.Orange;
            this.lblHeatkWhTon.Name = "lblHeatkWhTon";
            this.toolTip.SetToolTip(this.lblHeatkWhTon, resources.GetString("lblHeatkWhTon.ToolTip"));
            // 
            // lblHeatMWh
            // 
            resources.ApplyResources(this.lblHeatMWh, "lblHeatMWh");
            this.lblHeatMWh.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.lblHeatMWh.Name = "lblHeatMWh";
            this.toolTip.SetToolTip(this.lblHeatMWh, resources.GetString("lblHeatMWh.ToolTip"));
            // 
            // pnlVariables
            // 
            resources.ApplyResources(this.pnlVariables, "pnlVariables");
            this.pnlVariables.Controls.Add(this.penPPMEstim);
            this.pnlVariables.Controls.Add(this.penTempEstim);
            this.pnlVariables.Controls.Add(this.lblPPMEstim);
            this.pnlVariables.Controls.Add(this.lblTempEstim);
            this.pnlVariables.Controls.Add(this.bevelControl7);
            this.pnlVariables.Controls.Add(this.bevelControl5);
            this.pnlVariables.Controls.Add(this.bevelControl6);
            this.pnlVariables.Controls.Add(this.bevelControl4);
            this.pnlVariables.Controls.Add(this.bevelControl3);
            this.pnlVariables.Controls.Add(this.bevelControl2);
            this.pnlVariables.Controls.Add(this.bevelControl1);
            this.pnlVariables.Controls.Add(this.penMWh);
            this.pnlVariables.Controls.Add(this.pnlLime);
            this.pnlVariables.Controls.Add(this.pnlCarbon);
            this.pnlVariables.Controls.Add(this.pnlGas);
            this.pnlVariables.Controls.Add(this.lblMWh);
            this.pnlVariables.Controls.Add(this.penFreeO2);
            this.pnlVariables.Controls.Add(this.ckbCons);
            this.pnlVariables.Controls.Add(this.ckbFlow);
            this.pnlVariables.Controls.Add(this.ckbRef);
            this.pnlVariables.Controls.Add(this.lblRef);
            this.pnlVariables.Controls.Add(this.lblFlow);
            this.pnlVariables.Controls.Add(this.lblCons);
            this.pnlVariables.Controls.Add(this.lblFreeO2);
            this.pnlVariables.Controls.Add(this.pnlO2);
            this.pnlVariables.Name = "pnlVariables";
            this.pnlVariables.TitleFadeColor = System.Drawing.Color.Gray;
            this.pnlVariables.TitleHeight = 22;
            this.toolTip.SetToolTip(this.pnlVariables, resources.GetString("pnlVariables.ToolTip"));
            this.pnlVariables.UseVisualStyle = false;
            // 
            // penPPMEstim
            // 
            resources.ApplyResources(this.penPPMEstim, "penPPMEstim");
            this.penPPMEstim.AutoSizeCaption = false;
            this.penPPMEstim.BackColor = System.Drawing.Color.White;
            this.penPPMEstim.Caption = " ";
            this.penPPMEstim.IsLineVisible = true;
            this.penPPMEstim.IsSymolVisible = false;
            this.penPPMEstim.LineColor = System.Drawing.Color.DarkSlateGray;
            this.penPPMEstim.LinePreviewWidht = 25;
            this.penPPMEstim.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.penPPMEstim.LineWidth = 3F;
            this.penPPMEstim.Name = "penPPMEstim";
            this.penPPMEstim.Path = "CarbEstim.PPMEstim";
            this.penPPMEstim.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penPPMEstim.Pencil")));
            this.penPPMEstim.ShowLinePreferences = true;
            this.penPPMEstim.ShowSymbolPreferences = true;
            this.penPPMEstim.SymbolBorderColor = System.Drawing.Color.Black;
            this.penPPMEstim.SymbolFillColor = System.Drawing.Color.Black;
            this.penPPMEstim.SymbolFilled = true;
            this.penPPMEstim.SymbolSize = 8F;
            this.penPPMEstim.SymbolType = ZedGraph.SymbolType.Diamond;
            this.penPPMEstim.Tag = "PPMEstim";
            this.penPPMEstim.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penPPMEstim, resources.GetString("penPPMEstim.ToolTip"));
            this.penPPMEstim.CheckedChanged += new System.EventHandler(this.HeatVariable_CheckedChanged);
            this.penPPMEstim.PreferencesChanged += new System.EventHandler(this.HeatVariable_PreferencesChanged);
            // 
            // penTempEstim
            // 
            resources.ApplyResources(this.penTempEstim, "penTempEstim");
            this.penTempEstim.AutoSizeCaption = false;
            this.penTempEstim.BackColor = System.Drawing.Color.White;
            this.penTempEstim.Caption = " ";
            this.penTempEstim.IsLineVisible = true;
            this.penTempEstim.IsSymolVisible = true;
            this.penTempEstim.LineColor = System.Drawing.Color.DarkBlue;
            this.penTempEstim.LinePreviewWidht = 25;
            this.penTempEstim.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.penTempEstim.LineWidth = 3F;
            this.penTempEstim.Name = "penTempEstim";
            this.penTempEstim.Path = "CarbEstim.TempEstim";
            this.penTempEstim.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penTempEstim.Pencil")));
            this.penTempEstim.ShowLinePreferences = true;
            this.penTempEstim.ShowSymbolPreferences = true;
            this.penTempEstim.SymbolBorderColor = System.Drawing.Color.Black;
            this.penTempEstim.SymbolFillColor = System.Drawing.Color.Black;
            this.penTempEstim.SymbolFilled = true;
            this.penTempEstim.SymbolSize = 8F;
            this.penTempEstim.SymbolType = ZedGraph.SymbolType.None;
            this.penTempEstim.Tag = "TempEstim";
            this.penTempEstim.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penTempEstim, resources.GetString("penTempEstim.ToolTip"));
            this.penTempEstim.CheckedChanged += new System.EventHandler(this.HeatVariable_CheckedChanged);
            this.penTempEstim.PreferencesChanged += new System.EventHandler(this.HeatVariable_PreferencesChanged);
            // 
            // lblPPMEstim
            // 
            resources.ApplyResources(this.lblPPMEstim, "lblPPMEstim");
            this.lblPPMEstim.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.lblPPMEstim.Name = "lblPPMEstim";
            this.toolTip.SetToolTip(this.lblPPMEstim, resources.GetString("lblPPMEstim.ToolTip"));
            // 
            // lblTempEstim
            // 
            resources.ApplyResources(this.lblTempEstim, "lblTempEstim");
            this.lblTempEstim.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblTempEstim.Name = "lblTempEstim";
            this.toolTip.SetToolTip(this.lblTempEstim, resources.GetString("lblTempEstim.ToolTip"));
            // 
            // bevelControl7
            // 
            resources.ApplyResources(this.bevelControl7, "bevelControl7");
            this.bevelControl7.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl7.Name = "bevelControl7";
            this.bevelControl7.ShadowColor = System.Drawing.Color.DarkGray;
            this.toolTip.SetToolTip(this.bevelControl7, resources.GetString("bevelControl7.ToolTip"));
            // 
            // bevelControl5
            // 
            resources.ApplyResources(this.bevelControl5, "bevelControl5");
            this.bevelControl5.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl5.Name = "bevelControl5";
            this.bevelControl5.ShadowColor = System.Drawing.Color.DarkGray;
            this.toolTip.SetToolTip(this.bevelControl5, resources.GetString("bevelControl5.ToolTip"));
            // 
            // bevelControl6
            // 
            resources.ApplyResources(this.bevelControl6, "bevelControl6");
            this.bevelControl6.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl6.Name = "bevelControl6";
            this.bevelControl6.ShadowColor = System.Drawing.Color.DarkGray;
            this.toolTip.SetToolTip(this.bevelControl6, resources.GetString("bevelControl6.ToolTip"));
            // 
            // bevelControl4
            // 
            resources.ApplyResources(this.bevelControl4, "bevelControl4");
            this.bevelControl4.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl4.BevelType = Burners.Widgets.BevelType.VerticalLine;
            this.bevelControl4.Name = "bevelControl4";
            this.toolTip.SetToolTip(this.bevelControl4, resources.GetString("bevelControl4.ToolTip"));
            // 
            // bevelControl3
            // 
            resources.ApplyResources(this.bevelControl3, "bevelControl3");
            this.bevelControl3.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl3.BevelType = Burners.Widgets.BevelType.VerticalLine;
            this.bevelControl3.Name = "bevelControl3";
            this.toolTip.SetToolTip(this.bevelControl3, resources.GetString("bevelControl3.ToolTip"));
            // 
            // bevelControl2
            // 
            resources.ApplyResources(this.bevelControl2, "bevelControl2");
            this.bevelControl2.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl2.BevelType = Burners.Widgets.BevelType.VerticalLine;
            this.bevelControl2.Name = "bevelControl2";
            this.toolTip.SetToolTip(this.bevelControl2, resources.GetString("bevelControl2.ToolTip"));
            // 
            // bevelControl1
            // 
            resources.ApplyResources(this.bevelControl1, "bevelControl1");
            this.bevelControl1.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl1.BevelType = Burners.Widgets.BevelType.VerticalLine;
            this.bevelControl1.Name = "bevelControl1";
            this.toolTip.SetToolTip(this.bevelControl1, resources.GetString("bevelControl1.ToolTip"));
            // 
            // penMWh
            // 
            resources.ApplyResources(this.penMWh, "penMWh");
            this.penMWh.AutoSizeCaption = false;
            this.penMWh.BackColor = System.Drawing.Color.White;
            this.penMWh.Caption = " ";
            this.penMWh.IsLineVisible = true;
            this.penMWh.IsSymolVisible = true;
            this.penMWh.LineColor = System.Drawing.Color.Aquamarine;
            this.penMWh.LinePreviewWidht = 30;
            this.penMWh.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.penMWh.LineWidth = 3F;
            this.penMWh.Name = "penMWh";
            this.penMWh.Path = "MWh";
            this.penMWh.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penMWh.Pencil")));
            this.penMWh.ShowLinePreferences = true;
            this.penMWh.ShowSymbolPreferences = false;
            this.penMWh.SymbolBorderColor = System.Drawing.Color.Red;
            this.penMWh.SymbolFillColor = System.Drawing.Color.Black;
            this.penMWh.SymbolFilled = false;
            this.penMWh.SymbolSize = 8F;
            this.penMWh.SymbolType = ZedGraph.SymbolType.Diamond;
            this.penMWh.Tag = "MWh";
            this.penMWh.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penMWh, resources.GetString("penMWh.ToolTip"));
            this.penMWh.CheckedChanged += new System.EventHandler(this.ExpressionVariables_CheckedChanged);
            this.penMWh.PreferencesChanged += new System.EventHandler(this.ExpressionVariables_LineChanged);
            // 
            // pnlLime
            // 
            resources.ApplyResources(this.pnlLime, "pnlLime");
            this.pnlLime.BackColor = System.Drawing.Color.White;
            this.pnlLime.Controls.Add(this.ckbLime);
            this.pnlLime.Controls.Add(this.penLimeRef);
            this.pnlLime.Controls.Add(this.penLimeFlow);
            this.pnlLime.Controls.Add(this.penLimeCons);
            this.pnlLime.Controls.Add(this.customLabel4);
            this.pnlLime.Name = "pnlLime";
            this.toolTip.SetToolTip(this.pnlLime, resources.GetString("pnlLime.ToolTip"));
            // 
            // ckbLime
            // 
            resources.ApplyResources(this.ckbLime, "ckbLime");
            this.ckbLime.BackColor = System.Drawing.Color.Gainsboro;
            this.ckbLime.BackColor2 = System.Drawing.Color.Gainsboro;
            this.ckbLime.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbLime.ForeColor = System.Drawing.Color.Orchid;
            this.ckbLime.Name = "ckbLime";
            this.toolTip.SetToolTip(this.ckbLime, resources.GetString("ckbLime.ToolTip"));
            this.ckbLime.UseVisualStyleBackColor = false;
            this.ckbLime.Click += new System.EventHandler(this.ckbElment_Click);
            // 
            // penLimeRef
            // 
            resources.ApplyResources(this.penLimeRef, "penLimeRef");
            this.penLimeRef.AutoSizeCaption = false;
            this.penLimeRef.BackColor = System.Drawing.Color.White;
            this.penLimeRef.Caption = " ";
            this.penLimeRef.ForeColor = System.Drawing.Color.White;
            this.penLimeRef.IsLineVisible = true;
            this.penLimeRef.IsSymolVisible = true;
            this.penLimeRef.LineColor = System.Drawing.Color.Orchid;
            this.penLimeRef.LinePreviewWidht = 40;
            this.penLimeRef.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.penLimeRef.LineWidth = 3F;
            this.penLimeRef.Name = "penLimeRef";
            this.penLimeRef.Path = "LimeRef";
            this.penLimeRef.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penLimeRef.Pencil")));
            this.penLimeRef.ShowLinePreferences = true;
            this.penLimeRef.ShowSymbolPreferences = false;
            this.penLimeRef.SymbolBorderColor = System.Drawing.Color.Red;
            this.penLimeRef.SymbolFillColor = System.Drawing.Color.Black;
            this.penLimeRef.SymbolFilled = false;
            this.penLimeRef.SymbolSize = 8F;
            this.penLimeRef.SymbolType = ZedGraph.SymbolType.Diamond;
            this.penLimeRef.Tag = "Lime";
            this.penLimeRef.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penLimeRef, resources.GetString("penLimeRef.ToolTip"));
            this.penLimeRef.CheckedChanged += new System.EventHandler(this.penVariable_CheckedChanged);
            this.penLimeRef.PreferencesChanged += new System.EventHandler(this.penVariable_PreferencesChanged);
            // 
            // penLimeFlow
            // 
            resources.ApplyResources(this.penLimeFlow, "penLimeFlow");
            this.penLimeFlow.AutoSizeCaption = false;
            this.penLimeFlow.BackColor = System.Drawing.Color.White;
            this.penLimeFlow.Caption = " ";
            this.penLimeFlow.ForeColor = System.Drawing.Color.White;
            this.penLimeFlow.IsLineVisible = true;
            this.penLimeFlow.IsSymolVisible = true;
            this.penLimeFlow.LineColor = System.Drawing.Color.Orchid;
            this.penLimeFlow.LinePreviewWidht = 40;
            this.penLimeFlow.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.penLimeFlow.LineWidth = 3F;
            this.penLimeFlow.Name = "penLimeFlow";
            this.penLimeFlow.Path = "LimeFlow";
            this.penLimeFlow.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penLimeFlow.Pencil")));
            this.penLimeFlow.ShowLinePreferences = true;
            this.penLimeFlow.ShowSymbolPreferences = false;
            this.penLimeFlow.SymbolBorderColor = System.Drawing.Color.Red;
            this.penLimeFlow.SymbolFillColor = System.Drawing.Color.Black;
            this.penLimeFlow.SymbolFilled = false;
            this.penLimeFlow.SymbolSize = 8F;
            this.penLimeFlow.SymbolType = ZedGraph.SymbolType.Diamond;
            this.penLimeFlow.Tag = "Lime";
            this.penLimeFlow.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penLimeFlow, resources.GetString("penLimeFlow.ToolTip"));
            this.penLimeFlow.CheckedChanged += new System.EventHandler(this.penVariable_CheckedChanged);
            this.penLimeFlow.PreferencesChanged += new System.EventHandler(this.penVariable_PreferencesChanged);
            // 
            // penLimeCons
            // 
            resources.ApplyResources(this.penLimeCons, "penLimeCons");
            this.penLimeCons.AutoSizeCaption = false;
            this.penLimeCons.BackColor = System.Drawing.Color.White;
            this.penLimeCons.Caption = " ";
            this.penLimeCons.ForeColor = System.Drawing.Color.White;
            this.penLimeCons.IsLineVisible = true;
            this.penLimeCons.IsSymolVisible = true;
            this.penLimeCons.LineColor = System.Drawing.Color.Purple;
            this.penLimeCons.LinePreviewWidht = 40;
            this.penLimeCons.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.penLimeCons.LineWidth = 3F;
            this.penLimeCons.Name = "penLimeCons";
            this.penLimeCons.Path = "LimeCons";
            this.penLimeCons.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penLimeCons.Pencil")));
            this.penLimeCons.ShowLinePreferences = true;
            this.penLimeCons.ShowSymbolPreferences = false;
            this.penLimeCons.SymbolBorderColor = System.Drawing.Color.Red;
            this.penLimeCons.SymbolFillColor = System.Drawing.Color.Black;
            this.penLimeCons.SymbolFilled = false;
            this.penLimeCons.SymbolSize = 8F;
            this.penLimeCons.SymbolType = ZedGraph.SymbolType.Diamond;
            this.penLimeCons.Tag = "Lime";
            this.penLimeCons.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penLimeCons, resources.GetString("penLimeCons.ToolTip"));
            this.penLimeCons.CheckedChanged += new System.EventHandler(this.penVariable_CheckedChanged);
            this.penLimeCons.PreferencesChanged += new System.EventHandler(this.penVariable_PreferencesChanged);
            // 
            // customLabel4
            // 
            resources.ApplyResources(this.customLabel4, "customLabel4");
            this.customLabel4.BackColor = System.Drawing.Color.Gainsboro;
            this.customLabel4.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel4.Name = "customLabel4";
            this.toolTip.SetToolTip(this.customLabel4, resources.GetString("customLabel4.ToolTip"));
            // 
            // pnlCarbon
            // 
            resources.ApplyResources(this.pnlCarbon, "pnlCarbon");
            this.pnlCarbon.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlCarbon.Controls.Add(this.ckbCarbon);
            this.pnlCarbon.Controls.Add(this.penCarbonRef);
            this.pnlCarbon.Controls.Add(this.penCarbonFlow);
            this.pnlCarbon.Controls.Add(this.penCarbonCons);
            this.pnlCarbon.Controls.Add(this.customLabel3);
            this.pnlCarbon.Name = "pnlCarbon";
            this.toolTip.SetToolTip(this.pnlCarbon, resources.GetString("pnlCarbon.ToolTip"));
            // 
            // ckbCarbon
            // 
            resources.ApplyResources(this.ckbCarbon, "ckbCarbon");
            this.ckbCarbon.BackColor = System.Drawing.Color.Gainsboro;
            this.ckbCarbon.BackColor2 = System.Drawing.Color.Gainsboro;
            this.ckbCarbon.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbCarbon.ForeColor = System.Drawing.Color.Lime;
            this.ckbCarbon.Name = "ckbCarbon";
            this.toolTip.SetToolTip(this.ckbCarbon, resources.GetString("ckbCarbon.ToolTip"));
            this.ckbCarbon.UseVisualStyleBackColor = false;
            this.ckbCarbon.Click += new System.EventHandler(this.ckbElment_Click);
            // 
            // penCarbonRef
            // 
            resources.ApplyResources(this.penCarbonRef, "penCarbonRef");
            this.penCarbonRef.AutoSizeCaption = false;
            this.penCarbonRef.BackColor = System.Drawing.Color.WhiteSmoke;
            this.penCarbonRef.Caption = " ";
            this.penCarbonRef.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.penCarbonRef.IsLineVisible = true;
            this.penCarbonRef.IsSymolVisible = true;
            this.penCarbonRef.LineColor = System.Drawing.Color.Lime;
            this.penCarbonRef.LinePreviewWidht = 40;
            this.penCarbonRef.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.penCarbonRef.LineWidth = 3F;
            this.penCarbonRef.Name = "penCarbonRef";
            this.penCarbonRef.Path = "CarbonRef";
            this.penCarbonRef.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penCarbonRef.Pencil")));
            this.penCarbonRef.ShowLinePreferences = true;
            this.penCarbonRef.ShowSymbolPreferences = false;
            this.penCarbonRef.SymbolBorderColor = System.Drawing.Color.Red;
            this.penCarbonRef.SymbolFillColor = System.Drawing.Color.Black;
            this.penCarbonRef.SymbolFilled = false;
            this.penCarbonRef.SymbolSize = 8F;
            this.penCarbonRef.SymbolType = ZedGraph.SymbolType.Diamond;
            this.penCarbonRef.Tag = "Carbon";
            this.penCarbonRef.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penCarbonRef, resources.GetString("penCarbonRef.ToolTip"));
            this.penCarbonRef.CheckedChanged += new System.EventHandler(this.penVariable_CheckedChanged);
            this.penCarbonRef.PreferencesChanged += new System.EventHandler(this.penVariable_PreferencesChanged);
            // 
            // penCarbonFlow
            // 
            resources.ApplyResources(this.penCarbonFlow, "penCarbonFlow");
            this.penCarbonFlow.AutoSizeCaption = false;
            this.penCarbonFlow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.penCarbonFlow.Caption = " ";
            this.penCarbonFlow.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.penCarbonFlow.IsLineVisible = true;
            this.penCarbonFlow.IsSymolVisible = true;
            this.penCarbonFlow.LineColor = System.Drawing.Color.Lime;
            this.penCarbonFlow.LinePreviewWidht = 40;
            this.penCarbonFlow.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.penCarbonFlow.LineWidth = 3F;
            this.penCarbonFlow.Name = "penCarbonFlow";
            this.penCarbonFlow.Path = "CarbonFlow";
            this.penCarbonFlow.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penCarbonFlow.Pencil")));
            this.penCarbonFlow.ShowLinePreferences = true;
            this.penCarbonFlow.ShowSymbolPreferences = false;
            this.penCarbonFlow.SymbolBorderColor = System.Drawing.Color.Red;
            this.penCarbonFlow.SymbolFillColor = System.Drawing.Color.Black;
            this.penCarbonFlow.SymbolFilled = false;
            this.penCarbonFlow.SymbolSize = 8F;
            this.penCarbonFlow.SymbolType = ZedGraph.SymbolType.Diamond;
            this.penCarbonFlow.Tag = "Carbon";
            this.penCarbonFlow.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penCarbonFlow, resources.GetString("penCarbonFlow.ToolTip"));
            this.penCarbonFlow.CheckedChanged += new System.EventHandler(this.penVariable_CheckedChanged);
            this.penCarbonFlow.PreferencesChanged += new System.EventHandler(this.penVariable_PreferencesChanged);
            // 
            // penCarbonCons
            // 
            resources.ApplyResources(this.penCarbonCons, "penCarbonCons");
            this.penCarbonCons.AutoSizeCaption = false;
            this.penCarbonCons.BackColor = System.Drawing.Color.WhiteSmoke;
            this.penCarbonCons.Caption = " ";
            this.penCarbonCons.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.penCarbonCons.IsLineVisible = true;
            this.penCarbonCons.IsSymolVisible = true;
            this.penCarbonCons.LineColor = System.Drawing.Color.Green;
            this.penCarbonCons.LinePreviewWidht = 40;
            this.penCarbonCons.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.penCarbonCons.LineWidth = 3F;
            this.penCarbonCons.Name = "penCarbonCons";
            this.penCarbonCons.Path = "CarbonCons";
            this.penCarbonCons.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penCarbonCons.Pencil")));
            this.penCarbonCons.ShowLinePreferences = true;
            this.penCarbonCons.ShowSymbolPreferences = false;
            this.penCarbonCons.SymbolBorderColor = System.Drawing.Color.Red;
            this.penCarbonCons.SymbolFillColor = System.Drawing.Color.Black;
            this.penCarbonCons.SymbolFilled = false;
            this.penCarbonCons.SymbolSize = 8F;
            this.penCarbonCons.SymbolType = ZedGraph.SymbolType.Diamond;
            this.penCarbonCons.Tag = "Carbon";
            this.penCarbonCons.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penCarbonCons, resources.GetString("penCarbonCons.ToolTip"));
            this.penCarbonCons.CheckedChanged += new System.EventHandler(this.penVariable_CheckedChanged);
            this.penCarbonCons.PreferencesChanged += new System.EventHandler(this.penVariable_PreferencesChanged);
            // 
            // customLabel3
            // 
            resources.ApplyResources(this.customLabel3, "customLabel3");
            this.customLabel3.BackColor = System.Drawing.Color.Gainsboro;
            this.customLabel3.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel3.Name = "customLabel3";
            this.toolTip.SetToolTip(this.customLabel3, resources.GetString("customLabel3.ToolTip"));
            // 
            // pnlGas
            // 
            resources.ApplyResources(this.pnlGas, "pnlGas");
            this.pnlGas.BackColor = System.Drawing.Color.White;
            this.pnlGas.Controls.Add(this.ckbGas);
            this.pnlGas.Controls.Add(this.penGasRef);
            this.pnlGas.Controls.Add(this.penGasFlow);
            this.pnlGas.Controls.Add(this.penGasCons);
            this.pnlGas.Controls.Add(this.customLabel2);
            this.pnlGas.Name = "pnlGas";
            this.toolTip.SetToolTip(this.pnlGas, resources.GetString("pnlGas.ToolTip"));
            // 
            // ckbGas
            // 
            resources.ApplyResources(this.ckbGas, "ckbGas");
            this.ckbGas.BackColor = System.Drawing.Color.Gainsboro;
            this.ckbGas.BackColor2 = System.Drawing.Color.Gainsboro;
            this.ckbGas.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbGas.ForeColor = System.Drawing.Color.OrangeRed;
            this.ckbGas.Name = "ckbGas";
            this.toolTip.SetToolTip(this.ckbGas, resources.GetString("ckbGas.ToolTip"));
            this.ckbGas.UseVisualStyleBackColor = false;
            this.ckbGas.Click += new System.EventHandler(this.ckbElment_Click);
            // 
            // penGasRef
            // 
            resources.ApplyResources(this.penGasRef, "penGasRef");
            this.penGasRef.AutoSizeCaption = false;
            this.penGasRef.BackColor = System.Drawing.Color.White;
            this.penGasRef.Caption = " ";
            this.penGasRef.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.penGasRef.IsLineVisible = true;
            this.penGasRef.IsSymolVisible = true;
            this.penGasRef.LineColor = System.Drawing.Color.Red;
            this.penGasRef.LinePreviewWidht = 40;
            this.penGasRef.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.penGasRef.LineWidth = 3F;
            this.penGasRef.Name = "penGasRef";
            this.penGasRef.Path = "GasRef";
            this.penGasRef.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penGasRef.Pencil")));
            this.penGasRef.ShowLinePreferences = true;
            this.penGasRef.ShowSymbolPreferences = false;
            this.penGasRef.SymbolBorderColor = System.Drawing.Color.Red;
            this.penGasRef.SymbolFillColor = System.Drawing.Color.Black;
            this.penGasRef.SymbolFilled = false;
            this.penGasRef.SymbolSize = 8F;
            this.penGasRef.SymbolType = ZedGraph.SymbolType.Diamond;
            this.penGasRef.Tag = "Gas";
            this.penGasRef.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penGasRef, resources.GetString("penGasRef.ToolTip"));
            this.penGasRef.CheckedChanged += new System.EventHandler(this.penVariable_CheckedChanged);
            this.penGasRef.PreferencesChanged += new System.EventHandler(this.penVariable_PreferencesChanged);
            // 
            // penGasFlow
            // 
            resources.ApplyResources(this.penGasFlow, "penGasFlow");
            this.penGasFlow.AutoSizeCaption = false;
            this.penGasFlow.BackColor = System.Drawing.Color.White;
            this.penGasFlow.Caption = " ";
            this.penGasFlow.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.penGasFlow.IsLineVisible = true;
            this.penGasFlow.IsSymolVisible = true;
            this.penGasFlow.LineColor = System.Drawing.Color.OrangeRed;
            this.penGasFlow.LinePreviewWidht = 40;
            this.penGasFlow.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.penGasFlow.LineWidth = 3F;
            this.penGasFlow.Name = "penGasFlow";
            this.penGasFlow.Path = "GasFlow";
            this.penGasFlow.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penGasFlow.Pencil")));
            this.penGasFlow.ShowLinePreferences = true;
            this.penGasFlow.ShowSymbolPreferences = false;
            this.penGasFlow.SymbolBorderColor = System.Drawing.Color.Red;
            this.penGasFlow.SymbolFillColor = System.Drawing.Color.Black;
            this.penGasFlow.SymbolFilled = false;
            this.penGasFlow.SymbolSize = 8F;
            this.penGasFlow.SymbolType = ZedGraph.SymbolType.Diamond;
            this.penGasFlow.Tag = "Gas";
            this.penGasFlow.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penGasFlow, resources.GetString("penGasFlow.ToolTip"));
            this.penGasFlow.CheckedChanged += new System.EventHandler(this.penVariable_CheckedChanged);
            this.penGasFlow.PreferencesChanged += new System.EventHandler(this.penVariable_PreferencesChanged);
            // 
            // penGasCons
            // 
            resources.ApplyResources(this.penGasCons, "penGasCons");
            this.penGasCons.AutoSizeCaption = false;
            this.penGasCons.BackColor = System.Drawing.Color.White;
            this.penGasCons.Caption = " ";
            this.penGasCons.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.penGasCons.IsLineVisible = true;
            this.penGasCons.IsSymolVisible = true;
            this.penGasCons.LineColor = System.Drawing.Color.IndianRed;
            this.penGasCons.LinePreviewWidht = 40;
            this.penGasCons.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.penGasCons.LineWidth = 3F;
            this.penGasCons.Name = "penGasCons";
            this.penGasCons.Path = "GasCons";
            this.penGasCons.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penGasCons.Pencil")));
            this.penGasCons.ShowLinePreferences = true;
            this.penGasCons.ShowSymbolPreferences = false;
            this.penGasCons.SymbolBorderColor = System.Drawing.Color.Red;
            this.penGasCons.SymbolFillColor = System.Drawing.Color.Black;
            this.penGasCons.SymbolFilled = false;
            this.penGasCons.SymbolSize = 8F;
            this.penGasCons.SymbolType = ZedGraph.SymbolType.Diamond;
            this.penGasCons.Tag = "Gas";
            this.penGasCons.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penGasCons, resources.GetString("penGasCons.ToolTip"));
            this.penGasCons.CheckedChanged += new System.EventHandler(this.penVariable_CheckedChanged);
            this.penGasCons.PreferencesChanged += new System.EventHandler(this.penVariable_PreferencesChanged);
            // 
            // customLabel2
            // 
            resources.ApplyResources(this.customLabel2, "customLabel2");
            this.customLabel2.BackColor = System.Drawing.Color.Gainsboro;
            this.customLabel2.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel2.Name = "customLabel2";
            this.toolTip.SetToolTip(this.customLabel2, resources.GetString("customLabel2.ToolTip"));
            // 
            // lblMWh
            // 
            resources.ApplyResources(this.lblMWh, "lblMWh");
            this.lblMWh.ForeColor = System.Drawing.Color.Aquamarine;
            this.lblMWh.Name = "lblMWh";
            this.toolTip.SetToolTip(this.lblMWh, resources.GetString("lblMWh.ToolTip"));
            // 
            // penFreeO2
            // 
            resources.ApplyResources(this.penFreeO2, "penFreeO2");
            this.penFreeO2.AutoSizeCaption = false;
            this.penFreeO2.BackColor = System.Drawing.Color.White;
            this.penFreeO2.Caption = " ";
            this.penFreeO2.IsLineVisible = true;
            this.penFreeO2.IsSymolVisible = true;
            this.penFreeO2.LineColor = System.Drawing.Color.Gold;
            this.penFreeO2.LinePreviewWidht = 30;
            this.penFreeO2.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.penFreeO2.LineWidth = 3F;
            this.penFreeO2.Name = "penFreeO2";
            this.penFreeO2.Path = "CarbEstim.FreeO2PerTon";
            this.penFreeO2.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penFreeO2.Pencil")));
            this.penFreeO2.ShowLinePreferences = true;
            this.penFreeO2.ShowSymbolPreferences = false;
            this.penFreeO2.SymbolBorderColor = System.Drawing.Color.Red;
            this.penFreeO2.SymbolFillColor = System.Drawing.Color.Black;
            this.penFreeO2.SymbolFilled = false;
            this.penFreeO2.SymbolSize = 8F;
            this.penFreeO2.SymbolType = ZedGraph.SymbolType.Diamond;
            this.penFreeO2.Tag = "FreeO2Ton";
            this.penFreeO2.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penFreeO2, resources.GetString("penFreeO2.ToolTip"));
            this.penFreeO2.CheckedChanged += new System.EventHandler(this.HeatVariable_CheckedChanged);
            this.penFreeO2.PreferencesChanged += new System.EventHandler(this.HeatVariable_PreferencesChanged);
            // 
            // ckbCons
            // 
            resources.ApplyResources(this.ckbCons, "ckbCons");
            this.ckbCons.BackColor = System.Drawing.Color.Gainsboro;
            this.ckbCons.BackColor2 = System.Drawing.Color.Gainsboro;
            this.ckbCons.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbCons.ForeColor = System.Drawing.Color.Black;
            this.ckbCons.Name = "ckbCons";
            this.ckbCons.Tag = "Cons";
            this.toolTip.SetToolTip(this.ckbCons, resources.GetString("ckbCons.ToolTip"));
            this.ckbCons.UseVisualStyleBackColor = false;
            this.ckbCons.Click += new System.EventHandler(this.ckbVariableType_Click);
            // 
            // ckbFlow
            // 
            resources.ApplyResources(this.ckbFlow, "ckbFlow");
            this.ckbFlow.BackColor = System.Drawing.Color.Gainsboro;
            this.ckbFlow.BackColor2 = System.Drawing.Color.Gainsboro;
            this.ckbFlow.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbFlow.ForeColor = System.Drawing.Color.Black;
            this.ckbFlow.Name = "ckbFlow";
            this.ckbFlow.Tag = "Flow";
            this.toolTip.SetToolTip(this.ckbFlow, resources.GetString("ckbFlow.ToolTip"));
            this.ckbFlow.UseVisualStyleBackColor = false;
            this.ckbFlow.Click += new System.EventHandler(this.ckbVariableType_Click);
            // 
            // ckbRef
            // 
            resources.ApplyResources(this.ckbRef, "ckbRef");
            this.ckbRef.BackColor = System.Drawing.Color.Gainsboro;
            this.ckbRef.BackColor2 = System.Drawing.Color.Gainsboro;
            this.ckbRef.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbRef.ForeColor = System.Drawing.Color.Black;
            this.ckbRef.Name = "ckbRef";
            this.ckbRef.Tag = "Ref";
            this.toolTip.SetToolTip(this.ckbRef, resources.GetString("ckbRef.ToolTip"));
            this.ckbRef.UseVisualStyleBackColor = false;
            this.ckbRef.Click += new System.EventHandler(this.ckbVariableType_Click);
            // 
            // lblRef
            // 
            resources.ApplyResources(this.lblRef, "lblRef");
            this.lblRef.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblRef.BackColor2 = System.Drawing.Color.Gainsboro;
            this.lblRef.Name = "lblRef";
            this.toolTip.SetToolTip(this.lblRef, resources.GetString("lblRef.ToolTip"));
            // 
            // lblFlow
            // 
            resources.ApplyResources(this.lblFlow, "lblFlow");
            this.lblFlow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblFlow.BackColor2 = System.Drawing.Color.Gainsboro;
            this.lblFlow.Name = "lblFlow";
            this.toolTip.SetToolTip(this.lblFlow, resources.GetString("lblFlow.ToolTip"));
            // 
            // lblCons
            // 
            resources.ApplyResources(this.lblCons, "lblCons");
            this.lblCons.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCons.BackColor2 = System.Drawing.Color.Gainsboro;
            this.lblCons.Name = "lblCons";
            this.toolTip.SetToolTip(this.lblCons, resources.GetString("lblCons.ToolTip"));
            // 
            // lblFreeO2
            // 
            resources.ApplyResources(this.lblFreeO2, "lblFreeO2");
            this.lblFreeO2.ForeColor = System.Drawing.Color.Gold;
            this.lblFreeO2.Name = "lblFreeO2";
            this.toolTip.SetToolTip(this.lblFreeO2, resources.GetString("lblFreeO2.ToolTip"));
            // 
            // pnlO2
            // 
            resources.ApplyResources(this.pnlO2, "pnlO2");
            this.pnlO2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlO2.Controls.Add(this.ckbO2);
            this.pnlO2.Controls.Add(this.penO2Ref);
            this.pnlO2.Controls.Add(this.penO2Flow);
            this.pnlO2.Controls.Add(this.penO2Cons);
            this.pnlO2.Controls.Add(this.customLabel1);
            this.pnlO2.Name = "pnlO2";
            this.toolTip.SetToolTip(this.pnlO2, resources.GetString("pnlO2.ToolTip"));
            // 
            // ckbO2
            // 
            resources.ApplyResources(this.ckbO2, "ckbO2");
            this.ckbO2.BackColor = System.Drawing.Color.Gainsboro;
            this.ckbO2.BackColor2 = System.Drawing.Color.Gainsboro;
            this.ckbO2.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbO2.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckbO2.Name = "ckbO2";
            this.toolTip.SetToolTip(this.ckbO2, resources.GetString("ckbO2.ToolTip"));
            this.ckbO2.UseVisualStyleBackColor = false;
            this.ckbO2.Click += new System.EventHandler(this.ckbElment_Click);
            // 
            // penO2Ref
            // 
            resources.ApplyResources(this.penO2Ref, "penO2Ref");
            this.penO2Ref.AutoSizeCaption = false;
            this.penO2Ref.BackColor = System.Drawing.Color.WhiteSmoke;
            this.penO2Ref.Caption = " ";
            this.penO2Ref.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.penO2Ref.IsLineVisible = true;
            this.penO2Ref.IsSymolVisible = true;
            this.penO2Ref.LineColor = System.Drawing.Color.SkyBlue;
            this.penO2Ref.LinePreviewWidht = 40;
            this.penO2Ref.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.penO2Ref.LineWidth = 3F;
            this.penO2Ref.Name = "penO2Ref";
            this.penO2Ref.Path = "O2mainRef";
            this.penO2Ref.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penO2Ref.Pencil")));
            this.penO2Ref.ShowLinePreferences = true;
            this.penO2Ref.ShowSymbolPreferences = false;
            this.penO2Ref.SymbolBorderColor = System.Drawing.Color.Red;
            this.penO2Ref.SymbolFillColor = System.Drawing.Color.Black;
            this.penO2Ref.SymbolFilled = false;
            this.penO2Ref.SymbolSize = 8F;
            this.penO2Ref.SymbolType = ZedGraph.SymbolType.Diamond;
            this.penO2Ref.Tag = "O2";
            this.penO2Ref.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penO2Ref, resources.GetString("penO2Ref.ToolTip"));
            this.penO2Ref.CheckedChanged += new System.EventHandler(this.penVariable_CheckedChanged);
            this.penO2Ref.PreferencesChanged += new System.EventHandler(this.penVariable_PreferencesChanged);
            // 
            // penO2Flow
            // 
            resources.ApplyResources(this.penO2Flow, "penO2Flow");
            this.penO2Flow.AutoSizeCaption = false;
            this.penO2Flow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.penO2Flow.Caption = " ";
            this.penO2Flow.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.penO2Flow.IsLineVisible = true;
            this.penO2Flow.IsSymolVisible = true;
            this.penO2Flow.LineColor = System.Drawing.Color.DodgerBlue;
            this.penO2Flow.LinePreviewWidht = 40;
            this.penO2Flow.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.penO2Flow.LineWidth = 3F;
            this.penO2Flow.Name = "penO2Flow";
            this.penO2Flow.Path = "O2mainFlow";
            this.penO2Flow.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penO2Flow.Pencil")));
            this.penO2Flow.ShowLinePreferences = true;
            this.penO2Flow.ShowSymbolPreferences = false;
            this.penO2Flow.SymbolBorderColor = System.Drawing.Color.Red;
            this.penO2Flow.SymbolFillColor = System.Drawing.Color.Black;
            this.penO2Flow.SymbolFilled = false;
            this.penO2Flow.SymbolSize = 8F;
            this.penO2Flow.SymbolType = ZedGraph.SymbolType.Diamond;
            this.penO2Flow.Tag = "O2";
            this.penO2Flow.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penO2Flow, resources.GetString("penO2Flow.ToolTip"));
            this.penO2Flow.CheckedChanged += new System.EventHandler(this.penVariable_CheckedChanged);
            this.penO2Flow.PreferencesChanged += new System.EventHandler(this.penVariable_PreferencesChanged);
            // 
            // penO2Cons
            // 
            resources.ApplyResources(this.penO2Cons, "penO2Cons");
            this.penO2Cons.AutoSizeCaption = false;
            this.penO2Cons.BackColor = System.Drawing.Color.WhiteSmoke;
            this.penO2Cons.Caption = " ";
            this.penO2Cons.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.penO2Cons.IsLineVisible = true;
            this.penO2Cons.IsSymolVisible = true;
            this.penO2Cons.LineColor = System.Drawing.Color.MidnightBlue;
            this.penO2Cons.LinePreviewWidht = 40;
            this.penO2Cons.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.penO2Cons.LineWidth = 3F;
            this.penO2Cons.Name = "penO2Cons";
            this.penO2Cons.Path = "O2mainCons";
            this.penO2Cons.Pencil = ((Burners.Data.Entities.Pencil)(resources.GetObject("penO2Cons.Pencil")));
            this.penO2Cons.ShowLinePreferences = true;
            this.penO2Cons.ShowSymbolPreferences = false;
            this.penO2Cons.SymbolBorderColor = System.Drawing.Color.Red;
            this.penO2Cons.SymbolFillColor = System.Drawing.Color.Black;
            this.penO2Cons.SymbolFilled = false;
            this.penO2Cons.SymbolSize = 8F;
            this.penO2Cons.SymbolType = ZedGraph.SymbolType.Diamond;
            this.penO2Cons.Tag = "O2";
            this.penO2Cons.ToggleableLabel = false;
            this.toolTip.SetToolTip(this.penO2Cons, resources.GetString("penO2Cons.ToolTip"));
            this.penO2Cons.CheckedChanged += new System.EventHandler(this.penVariable_CheckedChanged);
            this.penO2Cons.PreferencesChanged += new System.EventHandler(this.penVariable_PreferencesChanged);
            // 
            // customLabel1
            // 
            resources.ApplyResources(this.customLabel1, "customLabel1");
            this.customLabel1.BackColor = System.Drawing.Color.Gainsboro;
            this.customLabel1.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel1.Name = "customLabel1";
            this.toolTip.SetToolTip(this.customLabel1, resources.GetString("customLabel1.ToolTip"));
            // 
            // pnlBurners
            // 
            resources.ApplyResources(this.pnlBurners, "pnlBurners");
            this.pnlBurners.Controls.Add(this.flwpnlBurners);
            this.pnlBurners.Name = "pnlBurners";
            this.pnlBurners.TitleFadeColor = System.Drawing.Color.Gray;
            this.pnlBurners.TitleHeight = 22;
            this.toolTip.SetToolTip(this.pnlBurners, resources.GetString("pnlBurners.ToolTip"));
            this.pnlBurners.UseVisualStyle = false;
            // 
            // flwpnlBurners
            // 
            resources.ApplyResources(this.flwpnlBurners, "flwpnlBurners");
            this.flwpnlBurners.ForeColor = System.Drawing.Color.Black;
            this.flwpnlBurners.Name = "flwpnlBurners";
            this.toolTip.SetToolTip(this.flwpnlBurners, resources.GetString("flwpnlBurners.ToolTip"));
            // 
            // pnlShowHide
            // 
            resources.ApplyResources(this.pnlShowHide, "pnlShowHide");
            this.pnlShowHide.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlShowHide.BackColor2 = System.Drawing.Color.LightGray;
            this.pnlShowHide.BorderColor = System.Drawing.Color.Gray;
            this.pnlShowHide.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlShowHide.Controls.Add(this.btnShowHide);
            this.pnlShowHide.Name = "pnlShowHide";
            this.toolTip.SetToolTip(this.pnlShowHide, resources.GetString("pnlShowHide.ToolTip"));
            // 
            // btnShowHide
            // 
            resources.ApplyResources(this.btnShowHide, "btnShowHide");
            this.btnShowHide.Direction = Burners.Widgets.ArrowButtonDirection.Down;
            this.btnShowHide.Name = "btnShowHide";
            this.toolTip.SetToolTip(this.btnShowHide, resources.GetString("btnShowHide.ToolTip"));
            // 
            // btnExpandTrends
            // 
            resources.ApplyResources(this.btnExpandTrends, "btnExpandTrends");
            this.btnExpandTrends.BackColor1 = System.Drawing.Color.White;
            this.btnExpandTrends.BackColor2 = System.Drawing.Color.Gray;
            this.btnExpandTrends.Direction = Burners.Widgets.ArrowButtonDirection.Down;
            this.btnExpandTrends.Name = "btnExpandTrends";
            this.toolTip.SetToolTip(this.btnExpandTrends, resources.GetString("btnExpandTrends.ToolTip"));
            this.btnExpandTrends.Click += new System.EventHandler(this.btnExpandTrends_Click);
            // 
            // pnlRoot
            // 
            resources.ApplyResources(this.pnlRoot, "pnlRoot");
            this.pnlRoot.Controls.Add(this.gpbMain);
            this.pnlRoot.Controls.Add(this.bwrHeats);
            this.pnlRoot.Name = "pnlRoot";
            this.toolTip.SetToolTip(this.pnlRoot, resources.GetString("pnlRoot.ToolTip"));
            // 
            // bwrHeats
            // 
            resources.ApplyResources(this.bwrHeats, "bwrHeats");
            this.bwrHeats.AllowSamplingNavigation = true;
            this.bwrHeats.BackColor = System.Drawing.Color.White;
            this.bwrHeats.HeatSheetsLoader = heatSheetsLoader1;
            this.bwrHeats.IsCurrentHeatFollowing = false;
            this.bwrHeats.Name = "bwrHeats";
            this.bwrHeats.SlagSamplesLoader = slagSamplesLoader1;
            this.toolTip.SetToolTip(this.bwrHeats, resources.GetString("bwrHeats.ToolTip"));
            // 
            // timer
            // 
            this.timer.Interval = 5000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // dhBurnersModel
            // 
            this.dhBurnersModel.DataSourcePath = "BurnersModel";
            // 
            // BurnersOperation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.pnlRoot);
            this.Name = "BurnersOperation";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.RoutedKeyDown += new System.Windows.Forms.KeyEventHandler(this.BurnersOperation_RoutedKeyDown);
            this.Controls.SetChildIndex(this.pnlRoot, 0);
            this.gpbMain.ResumeLayout(false);
            this.pnlMainRoot.ResumeLayout(false);
            this.pnlTrends.ResumeLayout(false);
            this.pnlTrendsOptions.ResumeLayout(false);
            this.pnlTrendsChart.ResumeLayout(false);
            this.pnlOptions.ResumeLayout(false);
            this.customGroupBox1.ResumeLayout(false);
            this.pnlVariables.ResumeLayout(false);
            this.pnlVariables.PerformLayout();
            this.pnlLime.ResumeLayout(false);
            this.pnlLime.PerformLayout();
            this.pnlCarbon.ResumeLayout(false);
            this.pnlCarbon.PerformLayout();
            this.pnlGas.ResumeLayout(false);
            this.pnlGas.PerformLayout();
            this.pnlO2.ResumeLayout(false);
            this.pnlO2.PerformLayout();
            this.pnlBurners.ResumeLayout(false);
            this.pnlShowHide.ResumeLayout(false);
            this.pnlRoot.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
