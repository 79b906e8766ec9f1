/*
 * Shows a two-tab energy-balance screen. The first tab has pies of per-ton energy inputs and
 * outputs, redrawn when some of the bound displays change value. The second has a trend chart and
 * a gas-efficiency scatter, both filled from heat records fetched off the UI thread. The
 * constructor or a period button calls RequestTrends; a BackgroundWorker asks the web client for
 * one heat table, and the completion handler feeds that same table to UpdateTrendsView and then
 * UpdateGasEstimationView. The charts, checkbox handlers and fit share string-keyed series
 * collections, and those keys must be registered before any curve names them. Checkboxes add or
 * remove curves and axes, and the scaling dialogs swap in edited copies of the axis settings only
 * on OK.
 */
namespace Burners.UI.Screens
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    using Burners.Data.Entities;
    using Burners.LogPackage;
    using Burners.Widgets;
    using Burners.Diagnostics;
    using Util = Burners.UI.Util;
    using Burners.DataClient;
    using Burners.UI.Dialogs;
    using Burners.UI.Properties;
    using SYNOLIO.Utilities;
    using ZedGraph;
    using NCalc;



    /// <summary>
    /// A BaseScreen that also implements IView, so callers can subscribe its controls with
    /// BindData, show or hide it through Active, read how long ago it was activated through
    /// IdleTime, and release its subscriptions with Unload.
    /// </summary>
    public class EnergyBalance : BaseScreen, IView
    {
        #region attributes

        /// <summary>
        /// Backing value of Active. It starts false, and setting it also drives Visible, so the
        /// screen's visibility and this flag always move together.
        /// </summary>
        private bool _active = false;
        /// <summary>
        /// Holds only GasEnergyFitX and GasEnergyFitY. Keeping the fit in its own collection lets
        /// ResetSeries clear the fit without touching the measured gas series, and the reverse.
        /// Both UpdateGasEstimationView and cmbXAxis_SelectedIndexChanged refill it.
        /// </summary>
        private SerieCollection _fitSeries = new SerieCollection();
        /// <summary>
        /// Axis settings for the electrical curve on the trend chart. btnEnergyInScaling_Click
        /// replaces this reference with an edited copy built from the same Id, so the AddCurve and
        /// RemoveAxis calls that pass the Id still reach the same axis afterwards.
        /// </summary>
        private IVarConfigurable _psetElectricalEnergyIn;
        private IVarConfigurable _psetChemicalEnergyIn;
        private IVarConfigurable _psetMetal;
        private IVarConfigurable _psetSlag;
        /// <summary>
        /// Off-gas axis settings. Like the other five trend pencil sets, it is created in the
        /// constructor from its checkbox's Tag and Text and is replaced only when the scaling
        /// dialog returns OK.
        /// </summary>
        private IVarConfigurable _psetOffGas;
        private IVarConfigurable _psetWaterLosses;
        /// <summary>
        /// Axis settings for the heat-energy Y axis on the gas chart. The scatter and the fit line
        /// are both attached to its Id, so ClearCurves on that Id removes both.
        /// </summary>
        private IVarConfigurable _psetHeatEnergy;
        /// <summary>
        /// Overlay docked over pnlTrends. RequestTrends shows it, and the finally block in
        /// TrendWorker_Completed hides it, so it is visible exactly while a fetch is being handled.
        /// </summary>
        private WorkingStateControl _wsc = new WorkingStateControl();
        private WorkingStateControl _wscGas = new WorkingStateControl();
        /// <summary>
        /// Trend series keyed by "Timestamp" and by the six checkbox Tags. The indexer in
        /// UpdateTrendsView looks up these keys for every row, so the constructor must add all of
        /// them before the first result is handled.
        /// </summary>
        private SerieCollection _seriesTrends = new SerieCollection();
        /// <summary>
        /// Gas-chart series keyed by the heat-table column names plus the computed "TotalGas". The
        /// Value of each X-axis selector item and ckbHeatEnergy's Tag are used directly as keys
        /// into it.
        /// </summary>
        private SerieCollection _seriesGas = new SerieCollection();
        /// <summary>
        /// One worker is reused for every fetch. Its IsBusy flag is what lets RequestTrends drop a
        /// request made while another is still running.
        /// </summary>
        private BackgroundWorker _trendWorker = new BackgroundWorker();
        /// <summary>
        /// Start of the period on screen. The constructor seeds it, and UpdateTrendsView overwrites
        /// it only when a result arrives, so a failed fetch leaves the last shown period in place.
        /// </summary>
        private DateTime _from;
        /// <summary>
        /// End of the period on screen. It is set together with _from and follows the same rule.
        /// </summary>
        private DateTime _to;
        /// <summary>
        /// The period button behind the request now in flight. It is null for the constructor's
        /// request. UpdateTrendsView moves it into _btnTimeSpanSelected and clears it.
        /// </summary>
        private CustomButton _btnTimeSpanClicked;
        /// <summary>
        /// The period button currently highlighted. It stays null after construction until the
        /// first button-driven fetch completes, even though the designer already styles Today as
        /// selected.
        /// </summary>
        private CustomButton _btnTimeSpanSelected;
        /// <summary>
        /// Reentrancy guard read and written only by ShowMessageDialog.
        /// </summary>
        private bool _isMessageOpen;
        /// <summary>
        /// Local time of the last activation. It is initialised at construction, so IdleTime
        /// returns a sensible value even before Active is first set to true.
        /// </summary>
        private DateTime _activeStamp = DateTime.Now;

        /// <summary>
        /// Designer container that owns toolTip and tmrGasEfficiency. Dispose releases it, and
        /// Unload passes it to ModelManager.Unsubscribe.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The only control InitializeComponent adds to the screen itself. Both tab pages, and
        /// through them every panel and display, hang beneath it.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageEnergyInOut;
        /// <summary>
        /// Group box holding the input pie and its panel of displays and labels.
        /// </summary>
        private Burners.Widgets.CustomGroupBox pnlEnergyIn;
        private System.Windows.Forms.Panel pnlEnergyInPlus;
        private Burners.Widgets.CustomLabel lblEnergyIn;
        private Burners.Widgets.CustomLabel lblElectricalEnergyIn;
        /// <summary>
        /// Bound to Energy.CH4kWhPerTon. Its ValueChanged event triggers a full rebuild of the
        /// input pie through EnergyIn_ValueChanged.
        /// </summary>
        private Burners.Widgets.Data.NumericDisplay dplyCH4In;
        private Burners.Widgets.CustomLabel lblCH4In;
        private Burners.Widgets.Data.NumericDisplay dplyCInjectedIn;
        private Burners.Widgets.CustomLabel lblCInjectedIn;
        private Burners.Widgets.Data.NumericDisplay dplyCTopFeedIn;
        private Burners.Widgets.CustomLabel lblCTopFeedIn;
        private Burners.Widgets.Data.NumericDisplay dplyCChargeIn;
        private Burners.Widgets.CustomLabel lblCChargeIn;
        private Burners.Widgets.Data.NumericDisplay dplyFeIn;
        private Burners.Widgets.CustomLabel lblFeIn;
        private Burners.Widgets.Data.NumericDisplay dplySiIn;
        private Burners.Widgets.CustomLabel lblSiIn;
        private Burners.Widgets.Data.NumericDisplay dplyMnIn;
        private Burners.Widgets.CustomLabel lblMnIn;
        /// <summary>
        /// Bound to Energy.ChemicalkWhPerTon. Its ValueChanged event is wired to
        /// EnergyIn_ValueChanged like the other input displays.
        /// </summary>
        private Burners.Widgets.Data.NumericDisplay dplyChemicalEnergyIn;
        private Burners.Widgets.CustomLabel lblChemicalEnergyIn;
        /// <summary>
        /// Bound to Energy.ElectricalkWhPerTon. It supplies the first, blue slice of the input pie.
        /// </summary>
        private Burners.Widgets.Data.NumericDisplay dplyElectricalEnergyIn;
        private System.Windows.Forms.TabPage tabPageGasEfficiency;
        private Burners.Widgets.CustomGroupBox pnlGasEfficiency;
        private Burners.Widgets.Data.NumericDisplay dplyPreheatGas;
        private Burners.Widgets.CustomLabel lblGas;
        private Burners.Widgets.Data.NumericDisplay dplyPreheatO2GasRatio;
        private Burners.Widgets.CustomLabel lblO2GasRAtio;
        private Burners.Widgets.Data.NumericDisplay dplyPreheatEnergyIn;
        private Burners.Widgets.CustomLabel lblGasEffEnergyIn;
        private Burners.Widgets.Data.NumericDisplay dplyPreheatTime;
        private Burners.Widgets.CustomLabel lblTime;
        private Burners.Widgets.CustomLabel lblPreheat;
        /// <summary>
        /// Scatter chart of heat energy against a selectable gas amount. The designer gives it a
        /// linear X axis with "0.##" tick labels, and cmbXAxis switches its XAxisPath.
        /// </summary>
        private Burners.Widgets.CustomZedGraph.CustomZedGraph graphGasEfficiency;
        private Burners.Widgets.Data.NumericDisplay dplyMeltingGas;
        private Burners.Widgets.Data.NumericDisplay dplyMeltingO2GasRatio;
        private Burners.Widgets.Data.NumericDisplay dplyMeltingEnergyIn;
        private Burners.Widgets.Data.NumericDisplay dplyMeltingTime;
        private Burners.Widgets.CustomLabel lblMelting;
        /// <summary>
        /// Input pie. It is cleared and refilled with eleven slices on every rebuild, and the
        /// constructor hides its title, legend, border and axes.
        /// </summary>
        private ZedGraph.ZedGraphControl pieEnergyIn;
        private Burners.Widgets.CustomButton btnGasEfficiencyScaling;
        private Burners.Widgets.CustomLabel lblXAxis;
        /// <summary>
        /// Its Tag "OperkWhTon" is both the key of the Y series in _seriesGas and the heat-table
        /// column those Y values are read from.
        /// </summary>
        private Burners.Widgets.CustomCheckBox ckbHeatEnergy;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Timer with a 10-second interval; Unload stops it.
        /// </summary>
        private System.Windows.Forms.Timer tmrGasEfficiency;
        private Burners.Widgets.CustomGroupBox pnlEnergyOut;
        /// <summary>
        /// Output pie, rebuilt with seven slices by UpdateEnergyOutPie.
        /// </summary>
        private ZedGraph.ZedGraphControl pieEnergyOut;
        private System.Windows.Forms.Panel pnlEnergyOutPlus;
        private Burners.Widgets.Data.NumericDisplay dplyDuctOut;
        private Burners.Widgets.CustomLabel lblDuctOut;
        private Burners.Widgets.Data.NumericDisplay dplyRoofOut;
        private Burners.Widgets.CustomLabel lblRoofOut;
        private Burners.Widgets.Data.NumericDisplay dplySideWallsOut;
        private Burners.Widgets.CustomLabel lblSideWallsOut;
        /// <summary>
        /// Bound to Energy.WaterLosseskWhPerTon, the same path as the water-losses trend checkbox
        /// Tag, and wired to EnergyOut_ValueChanged.
        /// </summary>
        private Burners.Widgets.Data.NumericDisplay dplyWaterCooledPanelsOut;
        private Burners.Widgets.CustomLabel lblWaterCooledPanelsOut;
        private Burners.Widgets.Data.NumericDisplay dplyOffGasOut;
        private Burners.Widgets.CustomLabel lblOffGassOut;
        private Burners.Widgets.Data.NumericDisplay dplySlagOut;
        private Burners.Widgets.CustomLabel lblSlagOut;
        private Burners.Widgets.Data.NumericDisplay dplyMetalOut;
        private Burners.Widgets.CustomLabel lblEnergyOut;
        private Burners.Widgets.CustomLabel lblMetalOut;
        private System.Windows.Forms.Panel pnlGasEfficiencyOpts;
        /// <summary>
        /// Supplies the white slice of the output pie. It has no ValueChanged handler, so the pie
        /// picks up its value the next time a wired output display changes.
        /// </summary>
        private Burners.Widgets.Data.NumericDisplay dplyUnacountableOut;
        private Burners.Widgets.CustomLabel lblUnacountableOut;
        /// <summary>
        /// Supplies the white slice of the input pie. Like the output counterpart, it has no
        /// ValueChanged handler, so the pie reads it only when a wired input display changes.
        /// </summary>
        private Burners.Widgets.Data.NumericDisplay dplyUnaccountableIn;
        private Burners.Widgets.CustomLabel lblUncountableIn;
        private Burners.Widgets.Data.NumericDisplay dplyAlIn;
        private Burners.Widgets.CustomLabel lblAlIn;
        private Burners.Widgets.Data.NumericDisplay dplyCElectrodesIn;
        private Burners.Widgets.CustomLabel lblCElectrodesIn;
        /// <summary>
        /// Each item carries a display Name and a series-key Value. The constructor fills the items
        /// and attaches SelectedIndexChanged only after selecting the first one.
        /// </summary>
        private Burners.Widgets.CustomComboBox cmbXAxis;
        /// <summary>
        /// Hosts the trend chart and its options panel, plus the working-state overlay that the
        /// constructor adds on top of them.
        /// </summary>
        private Burners.Widgets.CustomGroupBox pnlTrends;
        private System.Windows.Forms.Panel pnlEnergyInOptions;
        private System.Windows.Forms.Panel pnlTrendsEnergyOut;
        /// <summary>
        /// Its Tag "Energy.EnergyInSteelkWhPerTon" is used three ways: as the variable path for the
        /// pencil set, as the series key, and, without the "Energy." prefix, as the heat-table
        /// column name.
        /// </summary>
        private Burners.Widgets.CustomCheckBox ckbEnergyInSteelkWhPerTon;
        private Burners.Widgets.CustomCheckBox ckbOffGasLosseskWhPerTon;
        private Burners.Widgets.CustomCheckBox ckbWaterLosseskWhPerTon;
        private Burners.Widgets.CustomCheckBox ckbEnergyInSlagkWhPerTon;
        private Burners.Widgets.CustomLabel lblTrendsEnergyOut;
        private System.Windows.Forms.GroupBox gprFilteredBy;
        /// <summary>
        /// Its Tag "Custom" is not matched by any case in TimeSpan_Click, so it reaches the default
        /// branch that opens the range dialog.
        /// </summary>
        private Burners.Widgets.CustomButton btnCustom;
        private Burners.Widgets.CustomButton btnYTD;
        private Burners.Widgets.CustomButton btnMTD;
        private Burners.Widgets.CustomButton btnWTD;
        /// <summary>
        /// Styled Selected by the designer to match the constructor's first request, which covers
        /// today.
        /// </summary>
        private Burners.Widgets.CustomButton btnToday;
        private System.Windows.Forms.Panel pnlTrendsEnergyIn;
        private Burners.Widgets.CustomCheckBox ckbElectricalkWhPerTon;
        private Burners.Widgets.CustomCheckBox ckbChemicalkWhPerTon;
        private Burners.Widgets.CustomLabel lblTrendsEnergyIn;
        private Burners.Widgets.CustomButton btnEnergyInScaling;
        /// <summary>
        /// Trend chart with a date X axis over the "Timestamp" series. It carries six curves that
        /// alternate between the left and right Y axes.
        /// </summary>
        private Burners.Widgets.CustomZedGraph.CustomZedGraph graphTrends;
        private Burners.Widgets.CustomLabel lblEfficiencyUnits;
        /// <summary>
        /// Bound to Energy.EnergyEfficiency and formatted "0.#", so 87.24 shows as 87.2 and 90
        /// shows as 90.
        /// </summary>
        private Burners.Widgets.Data.NumericDisplay dplyEfficiency;
        private Burners.Widgets.CustomLabel customLabel1;
        /// <summary>
        /// Its Enabled state follows graphTrends.Zoomed through graphTrends_ZoomStackChanged.
        /// </summary>
        private Burners.Widgets.CustomButton btnTrendsZoomOutAll;
        private Burners.Widgets.CustomButton btnGasEfficiencyZoomOutAll;
        /// <summary>
        /// Its Tag is "GasEnergyFitY". It is checked by default, so the fit line is drawn as soon
        /// as the first data load completes.
        /// </summary>
        private Burners.Widgets.CustomCheckBox ckbHeatEnergyFit;

        #endregion

        #region methods

        /// <summary>
        /// Builds both tabs in a fixed order: the trend curves, then the first trend request, then
        /// the gas chart and its axis selector. The series collections must hold their entries
        /// before any curve refers to them by path.
        /// </summary>
        public EnergyBalance()
        {
            // This must run first, because every later step reads designer values such as checkbox
            // Tags, Texts, ForeColors and the pie panes.
            this.InitializeComponent();

            // The working-state overlay fills the trends panel and sits on top of it. It stays
            // hidden until a request is running.
            this._wsc.Dock = DockStyle.Fill;
            this.pnlTrends.Controls.Add(this._wsc);
            // BringToFront places the overlay above the chart and options panel the designer
            // added, so it covers them whenever it is shown.
            this._wsc.BringToFront();
            this._wsc.Hide();

            // The pies show only slices and their labels. Titles, legends, borders and axes are
            // turned off on both panes.
            this.pieEnergyIn.GraphPane.Title.IsVisible = this.pieEnergyOut.GraphPane.Title.IsVisible = false;
            this.pieEnergyIn.GraphPane.Legend.IsVisible = this.pieEnergyOut.GraphPane.Legend.IsVisible = false;
            this.pieEnergyIn.GraphPane.Border.IsVisible = this.pieEnergyOut.GraphPane.Border.IsVisible = false;
            this.pieEnergyIn.GraphPane.XAxis.IsVisible = this.pieEnergyOut.GraphPane.XAxis.IsVisible = false;
            this.pieEnergyIn.GraphPane.YAxis.IsVisible = this.pieEnergyOut.GraphPane.YAxis.IsVisible = false;

            // X values on the trend chart are OLE automation dates, matching what UpdateTrendsView
            // stores through XDate.DateTimeToXLDate.
            graphTrends.XAxisType = AxisType.Date;
            graphTrends.XAxisTitle = Resources.Timestamp;
            graphTrends.XTickValuesFormat = "yyyy MM/dd HH:mm:ss";
            graphTrends.XAxisPath = "Timestamp";

            // DoWork runs on a pool thread and must not touch controls. Completed marshals back to
            // the UI thread before updating anything.
            this._trendWorker.DoWork += new DoWorkEventHandler(TrendWorker_DoWork);
            this._trendWorker.RunWorkerCompleted += new
                RunWorkerCompletedEventHandler(this.TrendWorker_Completed);

            //PENCIL TRENDS

            // Set initial configuration
            _psetElectricalEnergyIn = new PencilSet(
               this.ckbElectricalkWhPerTon.Text,
               ScreenManager.Instance.VarsManager
                   .GetByPath(this.ckbElectricalkWhPerTon.Tag.ToString())
               );

            // Each pencil set is bound to the variable named by its checkbox Tag, so a Tag such as
            // "Energy.ChemicalkWhPerTon" must exist in VarsManager.
            _psetChemicalEnergyIn = new PencilSet(
               this.ckbChemicalkWhPerTon.Text,
               ScreenManager.Instance.VarsManager
                   .GetByPath(this.ckbChemicalkWhPerTon.Tag.ToString())
               );

            // As with the other pencil sets, the checkbox Text names the set, and the Tag selects
            // the variable it is bound to.
            _psetMetal = new PencilSet(
               this.ckbEnergyInSteelkWhPerTon.Text,
               ScreenManager.Instance.VarsManager
                   .GetByPath(this.ckbEnergyInSteelkWhPerTon.Tag.ToString())
               );

            _psetSlag = new PencilSet(
               this.ckbEnergyInSlagkWhPerTon.Text,
               ScreenManager.Instance.VarsManager
                   .GetByPath(this.ckbEnergyInSlagkWhPerTon.Tag.ToString())
               );

            _psetOffGas = new PencilSet(
               this.ckbOffGasLosseskWhPerTon.Text,
               ScreenManager.Instance.VarsManager
                   .GetByPath(this.ckbOffGasLosseskWhPerTon.Tag.ToString())
               );

            _psetWaterLosses = new PencilSet(
               this.ckbWaterLosseskWhPerTon.Text,
               ScreenManager.Instance.VarsManager
                   .GetByPath(this.ckbWaterLosseskWhPerTon.Tag.ToString())
               );

            graphTrends.XAxisPath = "Timestamp";
            // Axes alternate between the left Y axis and the right Y2 axis. Electrical, steel and
            // off-gas go left; chemical, slag and water losses go right. The checkbox handlers
            // re-add each axis on the same side.
            graphTrends.AddYAxis(this.ckbElectricalkWhPerTon.Text, _psetElectricalEnergyIn);
            graphTrends.AddY2Axis(this.ckbChemicalkWhPerTon.Text, _psetChemicalEnergyIn);
            graphTrends.AddYAxis(this.ckbEnergyInSteelkWhPerTon.Text, _psetMetal);
            graphTrends.AddY2Axis(this.ckbEnergyInSlagkWhPerTon.Text, _psetSlag);
            graphTrends.AddYAxis(this.ckbOffGasLosseskWhPerTon.Text, _psetOffGas);
            graphTrends.AddY2Axis(this.ckbWaterLosseskWhPerTon.Text, _psetWaterLosses);

            // Series are keyed by the full Tag, e.g. "Energy.ElectricalkWhPerTon".
            // UpdateTrendsView strips the "Energy." prefix only to find the matching column in the
            // heat table.
            this._seriesTrends.Add("Timestamp");
            this._seriesTrends.Add(this.ckbElectricalkWhPerTon.Tag.ToString());
            this._seriesTrends.Add(this.ckbChemicalkWhPerTon.Tag.ToString());
            this._seriesTrends.Add(this.ckbEnergyInSteelkWhPerTon.Tag.ToString());
            this._seriesTrends.Add(this.ckbEnergyInSlagkWhPerTon.Tag.ToString());
            this._seriesTrends.Add(this.ckbOffGasLosseskWhPerTon.Tag.ToString());
            this._seriesTrends.Add(this.ckbWaterLosseskWhPerTon.Tag.ToString());

            // Registering each series with the graph is what ContainsSerie checks later, before a
            // checkbox handler re-adds a curve.
            graphTrends.AddSerie(this._seriesTrends["Timestamp"]);
            graphTrends.AddSerie(this._seriesTrends[this.ckbElectricalkWhPerTon.Tag.ToString()]);
            graphTrends.AddSerie(this._seriesTrends[this.ckbChemicalkWhPerTon.Tag.ToString()]);
            graphTrends.AddSerie(this._seriesTrends[this.ckbEnergyInSteelkWhPerTon.Tag.ToString()]);
            graphTrends.AddSerie(this._seriesTrends[this.ckbEnergyInSlagkWhPerTon.Tag.ToString()]);
            graphTrends.AddSerie(this._seriesTrends[this.ckbOffGasLosseskWhPerTon.Tag.ToString()]);
            graphTrends.AddSerie(this._seriesTrends[this.ckbWaterLosseskWhPerTon.Tag.ToString()]);

            // Curves reference their series by Tag and their axis by pencil-set Id. Both must
            // already be registered above.
            graphTrends.AddCurve(
                this.ckbElectricalkWhPerTon.Text,
                _psetElectricalEnergyIn.Id,
                Pencil.CreateSymbolLineTrend(
                    this.ckbElectricalkWhPerTon.Tag.ToString(),
                    this.ckbElectricalkWhPerTon.ForeColor));
            graphTrends.AddCurve(
                this.ckbChemicalkWhPerTon.Text,
                _psetChemicalEnergyIn.Id,
                Pencil.CreateSymbolLineTrend(
                    this.ckbChemicalkWhPerTon.Tag.ToString(),
                    this.ckbChemicalkWhPerTon.ForeColor));
            graphTrends.AddCurve(
                this.ckbEnergyInSteelkWhPerTon.Text,
                _psetMetal.Id,
                Pencil.CreateSymbolLineTrend(
                    this.ckbEnergyInSteelkWhPerTon.Tag.ToString(),
                    this.ckbEnergyInSteelkWhPerTon.ForeColor));
            graphTrends.AddCurve(
                this.ckbEnergyInSlagkWhPerTon.Text,
                _psetSlag.Id,
                Pencil.CreateSymbolLineTrend(
                    this.ckbEnergyInSlagkWhPerTon.Tag.ToString(),
                    this.ckbEnergyInSlagkWhPerTon.ForeColor));
            graphTrends.AddCurve(
                this.ckbOffGasLosseskWhPerTon.Text,
                _psetOffGas.Id,
                Pencil.CreateSymbolLineTrend(
                    this.ckbOffGasLosseskWhPerTon.Tag.ToString(),
                    this.ckbOffGasLosseskWhPerTon.ForeColor));
            graphTrends.AddCurve(
                this.ckbWaterLosseskWhPerTon.Text,
                _psetWaterLosses.Id,
                Pencil.CreateSymbolLineTrend(
                    this.ckbWaterLosseskWhPerTon.Tag.ToString(),
                    this.ckbWaterLosseskWhPerTon.ForeColor));

            // The first request covers midnight today up to now, matching the Today button that
            // the designer marks as selected.
            this._to = DateTime.Now;
            // The date part of now at local midnight. For example, if _to is 14:35, then _from is
            // 00:00 on the same date.
            this._from = new DateTime(this._to.Year, this._to.Month, this._to.Day);
            // _btnTimeSpanClicked is still null here, so when this result arrives,
            // UpdateTrendsView leaves the designer's highlight as it is.
            this.RequestTrends(_from, _to);

            // Gas efficiency tab

            // Set initial configuration
            this._psetHeatEnergy = new PencilSet("Energy",
                ScreenManager.Instance.VarsManager.GetByPath("HeatStatus.OperkWhTon"));

            // These keys are both column names in the heat table and the values of the X-axis
            // selector items. "TotalGas" is not a column: UpdateGasEstimationView computes it from
            // preheat and melting gas.
            this._seriesGas.Add("GasPreheat");
            this._seriesGas.Add("GasMelting");
            this._seriesGas.Add("TotalGas");
            this._seriesGas.Add("ConsTotGas");
            this._seriesGas.Add("OperkWhTon");

            graphGasEfficiency.AddSerie(this._seriesGas["GasPreheat"]);
            graphGasEfficiency.AddSerie(this._seriesGas["GasMelting"]);
            graphGasEfficiency.AddSerie(this._seriesGas["TotalGas"]);
            graphGasEfficiency.AddSerie(this._seriesGas["ConsTotGas"]);
            graphGasEfficiency.AddSerie(this._seriesGas["OperkWhTon"]);

            // The fit is held in its own pair of series so it can be reset and recomputed without
            // touching the measured points.
            this._fitSeries.Add("GasEnergyFitX");
            this._fitSeries.Add("GasEnergyFitY");
            graphGasEfficiency.AddSerie(this._fitSeries["GasEnergyFitX"]);
            graphGasEfficiency.AddSerie(this._fitSeries["GasEnergyFitY"]);

            // The first item, whose Value is ConsTotGas, becomes the default X column once index 0
            // is selected below.
            cmbXAxis.Items.Add(new Burners.Widgets.Item(Resources.TotalGas, "ConsTotGas"));
            cmbXAxis.Items.Add(new Burners.Widgets.Item(Resources.PreheatGas, "GasPreheat"));
            cmbXAxis.Items.Add(new Burners.Widgets.Item(Resources.MeltingGas, "GasMelting"));
            cmbXAxis.Items.Add(new Burners.Widgets.Item(Resources.PreMeltGas, "TotalGas"));
            // The handler is attached only after the initial selection is set. If it were attached
            // first, it would fire during construction and fit the still empty series.
            cmbXAxis.SelectedIndex = 0;
            this.cmbXAxis.SelectedIndexChanged += new System.EventHandler(this.cmbXAxis_SelectedIndexChanged);
            // Title and path are set here directly, because the selection handler was not attached
            // when index 0 was chosen.
            graphGasEfficiency.XAxisTitle = ((Burners.Widgets.Item)cmbXAxis.SelectedItem).Name;
            graphGasEfficiency.XAxisPath = (string)((Burners.Widgets.Item)cmbXAxis.SelectedItem).Value;

            // The heat-energy axis and its diamond scatter are added once here. Later, only the
            // curve is removed and re-added; the axis itself stays.
            graphGasEfficiency.AddYAxis(this.ckbHeatEnergy.Text, this._psetHeatEnergy);
            graphGasEfficiency.AddCurve(
                this.ckbHeatEnergy.Text,
                this._psetHeatEnergy.Id,
                Pencil.CreateSymbolScater(
                    this.ckbHeatEnergy.Tag.ToString(),
                    this.ckbHeatEnergy.ForeColor,
                    ZedGraph.SymbolType.Diamond));

            // Runs once with the screen itself as the control. The lblGas branch only applies when
            // lblGas is the control passed in.
            UpdateUOMTags(this);
        }

        /// <summary>
        /// Adds one pie slice with its name and percentage as the label. Each slice is pulled out
        /// by 0.05 of the radius. Labels may draw outside the chart rectangle so that long names
        /// are not cut off.
        /// </summary>
        private void AddSlice(GraphPane pane, double value, Color color, string label)
        {
            PieItem slice = pane.AddPieSlice(value, color, 0.05, label);
            // A white slice gets a black label, and every other label takes its slice's own color.
            // The label font is bold, 14 points.
            slice.LabelDetail.FontSpec = new FontSpec(
                "Royal Society of Chemistry",
                14,
                color == Color.White ? Color.Black : color,
                true,
                false,
                false);
            slice.LabelDetail.FontSpec.Border.IsVisible = false;
            slice.LabelDetail.IsClippedToChartRect = false;
            // Name_Percent shows the label text with the slice's share of the total of all slices.
            // For example, a value of 300 in a pie totalling 600 shows 50%.
            slice.LabelType = PieLabelType.Name_Percent;
        }

        /// <summary>
        /// Rebuilds the energy-input pie from the current display values. Wired to ValueChanged of
        /// most input displays.
        /// </summary>
        private void UpdateEnergyInPie()
        {
            // Skips the rebuild entirely when the control has no pane.
            if (pieEnergyIn.GraphPane != null)
            {
                // All eleven values are read before the pane is cleared, so each slice in one
                // rebuild reflects the same moment.
                double eE = this.dplyElectricalEnergyIn.DoubleValue;
                double mn = this.dplyMnIn.DoubleValue;
                double si = this.dplySiIn.DoubleValue;
                double fe = this.dplyFeIn.DoubleValue;
                double al = this.dplyAlIn.DoubleValue;
                double cCharge = this.dplyCChargeIn.DoubleValue;
                double cTopFeed = this.dplyCTopFeedIn.DoubleValue;
                double cInjected = this.dplyCInjectedIn.DoubleValue;
                double cElectrodes = this.dplyCElectrodesIn.DoubleValue;
                double ch4 = this.dplyCH4In.DoubleValue;
                double uEnergy = this.dplyUnaccountableIn.DoubleValue;

                // Clearing first keeps the number of slices fixed at eleven. Each value change
                // would otherwise append a duplicate set.
                pieEnergyIn.GraphPane.CurveList.Clear();
                AddSlice(pieEnergyIn.GraphPane, eE, Color.Blue, this.lblElectricalEnergyIn.Text);
                AddSlice(pieEnergyIn.GraphPane, mn, Color.Maroon, this.lblMnIn.Text);
                AddSlice(pieEnergyIn.GraphPane, si, Color.IndianRed, this.lblSiIn.Text);
                AddSlice(pieEnergyIn.GraphPane, fe, Color.OrangeRed, this.lblFeIn.Text);
                AddSlice(pieEnergyIn.GraphPane, al, Color.Gold, this.lblAlIn.Text);
                AddSlice(pieEnergyIn.GraphPane, cCharge, Color.RosyBrown, this.lblCChargeIn.Text);
                AddSlice(pieEnergyIn.GraphPane, cTopFeed, Color.Salmon, this.lblCTopFeedIn.Text);
                AddSlice(pieEnergyIn.GraphPane, cInjected, Color.LightPink, this.lblCInjectedIn.Text);
                AddSlice(pieEnergyIn.GraphPane, cElectrodes, Color.MediumPurple, this.lblCElectrodesIn.Text);
                AddSlice(pieEnergyIn.GraphPane, ch4, Color.Orange, this.lblCH4In.Text);
                // The unaccountable share is always the white slice, so its label is always drawn
                // in black.
                AddSlice(pieEnergyIn.GraphPane, uEnergy, Color.White, this.lblUncountableIn.Text);
                // Refresh redraws the control right away, so the new slices appear without waiting
                // for the next paint.
                pieEnergyIn.Refresh();
            }
        }

        /// <summary>
        /// Rebuilds the energy-output pie from the current display values.
        /// </summary>
        private void UpdateEnergyOutPie()
        {
            if (pieEnergyOut.GraphPane != null)
            {
                // The output pie reads seven displays, one per slice, in the order they are added
                // below.
                double metal = this.dplyMetalOut.DoubleValue;
                double slag = this.dplySlagOut.DoubleValue;
                double offGas = this.dplyOffGasOut.DoubleValue;
                double sideWall = this.dplySideWallsOut.DoubleValue;
                double roof = this.dplyRoofOut.DoubleValue;
                double duct = this.dplyDuctOut.DoubleValue;
                double uEnegy = this.dplyUnacountableOut.DoubleValue;

                // Cleared for the same reason as the input pie: the seven slices are re-added on
                // every value change.
                pieEnergyOut.GraphPane.CurveList.Clear();
                AddSlice(pieEnergyOut.GraphPane, metal, Color.Blue, this.lblMetalOut.Text);
                AddSlice(pieEnergyOut.GraphPane, slag, Color.Green, this.lblSlagOut.Text);
                AddSlice(pieEnergyOut.GraphPane, offGas, Color.Gold, this.lblOffGassOut.Text);
                AddSlice(pieEnergyOut.GraphPane, sideWall, Color.RosyBrown, this.lblSideWallsOut.Text);
                AddSlice(pieEnergyOut.GraphPane, roof, Color.Tomato, this.lblRoofOut.Text);
                AddSlice(pieEnergyOut.GraphPane, duct, Color.LightPink, this.lblDuctOut.Text);
                AddSlice(pieEnergyOut.GraphPane, uEnegy, Color.White, this.lblUnacountableOut.Text);
                pieEnergyOut.Refresh();
            }
        }

        /// <summary>
        /// Shows at most one popup at a time. A call made while one is already open skips the
        /// popup. An exception passed in is still logged either way.
        /// </summary>
        private void ShowMessageDialog(string message, Exception ex)
        {
            if (!_isMessageOpen)
            {
                try
                {
                    // MessagePopup.Show blocks until it is closed. The flag stays set for that
                    // time, so nested calls during the popup skip showing another one.
                    _isMessageOpen = true;

                    // A non-null exception selects the warning style. A null exception means an
                    // informational notice such as "no data".
                    if (ex != null)
                    {
                        MessagePopup.Show(
                            this.Title,
                                message,
                                MessagePopupIcon.Warning,
                                System.Media.SystemSounds.Exclamation);
                    }
                    else
                    {
                        MessagePopup.Show(
                              this.Title,
                              message,
                              MessagePopupIcon.Information,
                              System.Media.SystemSounds.Asterisk);
                    }
                }
                finally
                {
                    // Cleared in finally so a failing popup cannot leave later messages suppressed
                    // for good.
                    _isMessageOpen = false;
                }
            }
            // Only warnings are logged, at High priority; informational calls with a null
            // exception leave no log entry.
            if (ex != null)
            {
                Logger.Instance.Publish(
                    Priority.High,
                    DateTime.UtcNow,
                    "UI.EnergyBalance",
                    ex,
                    false,
                    true);
            }
        }

        /// <summary>
        /// Replaces all trend points with the rows in samples. An empty or null table leaves the
        /// chart with no points rather than the previous ones.
        /// </summary>
        private void UpdateTrendsView(DateTime from, DateTime to, Kernel.Message.Table samples)
        {
            // The period is stored before any row is parsed. If a row throws later, the stored
            // period has still changed even though the chart was not redrawn.
            this._from = from;
            this._to = to;

            // The button highlight moves only after data arrives, so a dropped or failed request
            // leaves the old period highlighted.
            if (this._btnTimeSpanClicked != null)
            {
                // The chained assignment sets the four fixed-period buttons to Default before the
                // clicked button is marked Selected.
                this.btnToday.VisualStyle = this.btnWTD.VisualStyle =
                    this.btnMTD.VisualStyle = this.btnYTD.VisualStyle = ButtonStyle.Default;
                this._btnTimeSpanClicked.VisualStyle = ButtonStyle.Selected;
                this._btnTimeSpanSelected = this._btnTimeSpanClicked;
                this._btnTimeSpanClicked = null;
            }

            // The reset comes before the null check so an empty result really clears the chart.
            this._seriesTrends.ResetSeries();
            if (samples != null && samples.Count > 0)
            {
                double electricalEnergy;
                double chemicalEnergy;
                double offGasLosses;
                double waterLosses;
                double energySlag;
                double energyMetal;
                DateTime timestamp;

                foreach (Kernel.Message.DataLine line in samples)
                {

                    // StartTime is parsed with the invariant culture and stamped as UTC without
                    // shifting. The value is taken to already be in UTC as sent by the data
                    // service.
                    timestamp = DateTime.SpecifyKind(Convert.ToDateTime(line["StartTime"]
                        , CultureInfo.InvariantCulture), DateTimeKind.Utc);

                    // Column names are the Tags without "Energy.", e.g.
                    // "Energy.EnergyInSlagkWhPerTon" becomes "EnergyInSlagkWhPerTon". They must
                    // match the field list requested in TrendWorker_DoWork. A missing or
                    // non-numeric cell throws, and that exception is caught and logged in
                    // TrendWorker_Completed.
                    energySlag = Convert.ToDouble(
                        line[ckbEnergyInSlagkWhPerTon.Tag.ToString().Replace("Energy.", "")],
                        CultureInfo.InvariantCulture);

                    energyMetal = Convert.ToDouble(
                        line[ckbEnergyInSteelkWhPerTon.Tag.ToString().Replace("Energy.", "")],
                        CultureInfo.InvariantCulture);

                    electricalEnergy = Convert.ToDouble(
                        line[ckbElectricalkWhPerTon.Tag.ToString().Replace("Energy.", "")],
                        CultureInfo.InvariantCulture);

                    chemicalEnergy = Convert.ToDouble(
                        line[ckbChemicalkWhPerTon.Tag.ToString().Replace("Energy.", "")],
                        CultureInfo.InvariantCulture);

                    offGasLosses = Convert.ToDouble(
                        line[ckbOffGasLosseskWhPerTon.Tag.ToString().Replace("Energy.", "")],
                        CultureInfo.InvariantCulture);

                    waterLosses = Convert.ToDouble(
                        line[ckbWaterLosseskWhPerTon.Tag.ToString().Replace("Energy.", "")],
                        CultureInfo.InvariantCulture);

                    // Every series gets exactly one value per row, so index i means the same heat
                    // in all of them.
                    _seriesTrends["Timestamp"].Add(ZedGraph.XDate.DateTimeToXLDate(timestamp));
                    _seriesTrends[this.ckbElectricalkWhPerTon.Tag.ToString()].Add(electricalEnergy);
                    _seriesTrends[this.ckbChemicalkWhPerTon.Tag.ToString()].Add(chemicalEnergy);
                    _seriesTrends[this.ckbEnergyInSteelkWhPerTon.Tag.ToString()].Add(energyMetal);
                    _seriesTrends[this.ckbEnergyInSlagkWhPerTon.Tag.ToString()].Add(energySlag);
                    _seriesTrends[this.ckbOffGasLosseskWhPerTon.Tag.ToString()].Add(offGasLosses);
                    _seriesTrends[this.ckbWaterLosseskWhPerTon.Tag.ToString()].Add(waterLosses);
                }
            }
            // UpdateView runs even when the result is empty, so the cleared series are redrawn as
            // an empty chart.
            graphTrends.UpdateView();
        }

        /// <summary>
        /// Fills the gas series from the heat rows and recomputes the linear fit of heat energy
        /// against the currently selected X column.
        /// </summary>
        private void UpdateGasEstimationView(DateTime from, DateTime to, Kernel.Message.Table samples)
        {
            // Both the measured and the fitted series are reset, so a new period never mixes with
            // the old points.
            this._seriesGas.ResetSeries();
            this._fitSeries.ResetSeries();
            if (samples != null && samples.Count > 0)
            {
                foreach (Kernel.Message.DataLine line in samples)
                {
                    // These keys are fixed strings that must also appear in the DoWork field list.
                    // A non-numeric cell throws out of this method, leaving the series filled only
                    // up to the previous row, and the exception is then logged by the catch in
                    // TrendWorker_Completed.
                    double preheatGas = Convert.ToDouble(line["GasPreheat"]
                        , CultureInfo.InvariantCulture);
                    double meltingGas = Convert.ToDouble(line["GasMelting"]
                        , CultureInfo.InvariantCulture);
                    double totalGas = Convert.ToDouble(line["ConsTotGas"]
                        , CultureInfo.InvariantCulture);
                    double heatEnergy = Convert.ToDouble(line["OperkWhTon"]
                        , CultureInfo.InvariantCulture);
                    // Stays NaN when the expression cannot be evaluated. The heat still gets a
                    // "TotalGas" entry, which keeps all series the same length.
                    double gasPreMelt = Double.NaN;
                    try
                    {
                        // The pre-melt gas formula comes from the model's configured expressions
                        // rather than being hard-coded. Its parameters are named
                        // "Energy.GasPreheat" and "Energy.GasMelting".
                        NCalc.Expression preMeltGasExp =
                            Burners.DataClient.ModelManager.Instance.Expressions["ExpressionVariables.Energy.TotalGas"];

                        preMeltGasExp.Parameters["Energy.GasPreheat"] = preheatGas;
                        preMeltGasExp.Parameters["Energy.GasMelting"] = meltingGas;

                        // The cast assumes the expression yields a double. Any other result type
                        // throws and is logged like an evaluation failure.
                        gasPreMelt = (double)preMeltGasExp.Evaluate();
                    }
                    catch (Exception ex)
                    {
                        // A failed evaluation is logged per heat and does not stop the loop.
                        Logger.Instance.Publish(
                            Priority.Critical,
                            DateTime.UtcNow,
                            "UI.EnergyBalance",
                            "Preheat + Melting Gas evaluation failed.",
                            ex,
                            false,
                            true);
                    }

                    // These Adds run only after all four conversions have succeeded, so a row
                    // never adds to some series and not others.
                    _seriesGas["GasPreheat"].Add(preheatGas);
                    _seriesGas["GasMelting"].Add(meltingGas);
                    _seriesGas["ConsTotGas"].Add(totalGas);
                    _seriesGas["OperkWhTon"].Add(heatEnergy);
                    _seriesGas["TotalGas"].Add(gasPreMelt);
                }
            }

            // The selected item's Value is a series key. Choosing "TotalGas" fits against the
            // computed pre-melt gas, which may contain NaN.
            string xValue = (string)((Burners.Widgets.Item)cmbXAxis.SelectedItem).Value;

            // The old fit curve is removed before the fit series are refilled, so at most one fit
            // curve is on the chart.
            this.graphGasEfficiency.RemoveCurve("GasEnergyFitY");
            // With no rows, both arrays are empty, and they are passed to CurveFit as they are.
            double[] xs = _seriesGas[xValue].Items;
            double[] ys = _seriesGas[ckbHeatEnergy.Tag.ToString()].Items;

            // A linear fit of heat energy (y) against the chosen gas amount (x). The fitted line
            // is drawn over x values in sorted order so it plots as one straight segment.
            CurveFit curveFit = new SYNOLIO.Utilities.CurveFit(
                xs,
                ys,
                SYNOLIO.Utilities.FitType.Linear);

            this._fitSeries["GasEnergyFitX"].Add(curveFit.SortedXValues);
            this._fitSeries["GasEnergyFitY"].Add(curveFit.GetCurveFit());

            // The fit is recomputed whether or not its checkbox is ticked. Ticking it later can
            // then show the line without a new request.
            if (ckbHeatEnergyFit.Checked)
            {
                graphGasEfficiency.AddCurve(
                    "Gas Energy Fit",
                    "GasEnergyFitX",
                    this._psetHeatEnergy.Id,
                    Pencil.CreateLineTrend("GasEnergyFitY", ckbHeatEnergyFit.ForeColor));
            }
            // UpdateView redraws the refreshed series whether or not the fit curve was added.
            graphGasEfficiency.UpdateView();
        }

        /// <summary>
        /// Starts a background fetch for the given period. While a fetch is running, further
        /// requests are ignored, not queued.
        /// </summary>
        private void RequestTrends(DateTime from, DateTime to)
        {
            if (!this._trendWorker.IsBusy)
            {
                lock (this._trendWorker)
                {

                    // The overlay is shown here and hidden in the finally block of
                    // TrendWorker_Completed, so every started request hides it again.
                    this._wsc.Show();
                    // DoWork reads only the FromDate and ToDate properties of this composite and
                    // adds "Heats" to it.
                    Kernel.Message.Composite args = new Kernel.Message.Composite("TrendsRequest");
                    // The period travels inside the composite, and DoWork returns the same
                    // composite, so Completed can read back the range it answers.
                    args.Properties.Add("FromDate", from);
                    args.Properties.Add("ToDate", to);

                    // RunWorkerAsync throws InvalidOperationException if the worker is already
                    // busy. The IsBusy check above prevents that call from happening.
                    this._trendWorker.RunWorkerAsync(args);
                }
            }
        }

        /// <summary>
        /// Adds the gas unit to lblGas as a second line, e.g. "Gas" with "(Nm3)" below it. A unit
        /// not known to the UOM manager is shown as stored.
        /// </summary>
        public override void UpdateUOMTags(Control ctrl)
        {
            // The base class handles the control first; this override adds only the lblGas case.
            base.UpdateUOMTags(ctrl);
            // Any exception in this block is swallowed. Because the Text assignment is the last
            // step, a failure leaves lblGas with its previous text.
            try
            {
                if (ctrl == lblGas)
                {
                    // The unit is taken from the variable named "Gas Preheat", so the label
                    // follows whatever units that variable is configured with.
                    string unit = ScreenManager.Instance.VarsManager["Gas Preheat"].Units;
                    if (ScreenManager.Instance.UOMManager.Exist(unit))
                        unit = ScreenManager.Instance.UOMManager.GetUnit(unit).Symbol;

                    lblGas.Text = String.Format("{0}\n({1})", Resources.Gas, unit);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shared by nine input displays. Each change rebuilds the whole pie rather than a single
        /// slice.
        /// </summary>
        private void EnergyIn_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateEnergyInPie();
        }

        /// <summary>
        /// Checking shows the electrical curve again on the left axis. Unchecking removes its whole
        /// axis by pencil-set Id.
        /// </summary>
        private void ckbElectricalEnergyIn_Click(object sender, EventArgs e)
        {
            // Add curve
            string pname = this.ckbElectricalkWhPerTon.Tag.ToString();
            if (this.ckbElectricalkWhPerTon.Checked)
            {
                // The curve is only re-added if the series is registered with the graph.
                if (this.graphTrends.ContainsSerie(pname))
                {
                    // The axis is re-added before the curve, because AddCurve attaches the curve
                    // to the axis through the pencil-set Id.
                    this.graphTrends.AddYAxis(this.ckbElectricalkWhPerTon.Text, _psetElectricalEnergyIn);
                    this.graphTrends.AddCurve(this.ckbElectricalkWhPerTon.Text, _psetElectricalEnergyIn.Id,
                        Pencil.CreateSymbolLineTrend(pname, this.ckbElectricalkWhPerTon.ForeColor));
                }
            }
            else
                this.graphTrends.RemoveAxis(_psetElectricalEnergyIn.Id);
        }

        /// <summary>
        /// Same pattern as the electrical handler, but on the right-hand Y2 axis, matching the
        /// constructor. Unchecking removes the chemical axis by its Id.
        /// </summary>
        private void ckbChemicalEnergyIn_Click(object sender, EventArgs e)
        {
            // Add curve
            string pname = this.ckbChemicalkWhPerTon.Tag.ToString();
            if (this.ckbChemicalkWhPerTon.Checked)
            {
                if (this.graphTrends.ContainsSerie(pname))
                {
                    this.graphTrends.AddY2Axis(this.ckbChemicalkWhPerTon.Text, _psetChemicalEnergyIn);
                    this.graphTrends.AddCurve(this.ckbChemicalkWhPerTon.Text, _psetChemicalEnergyIn.Id,
                        Pencil.CreateSymbolLineTrend(pname, this.ckbChemicalkWhPerTon.ForeColor));
                }
            }
            else
                this.graphTrends.RemoveAxis(_psetChemicalEnergyIn.Id);
        }

        /// <summary>
        /// The dialog edits copies, so Cancel leaves the current axis settings untouched. Only OK
        /// replaces the fields and reapplies every axis.
        /// </summary>
        private void btnEnergyInScaling_Click(object sender, EventArgs e)
        {
            // Each copy keeps the old Id, which is what the curves and the RemoveAxis calls use to
            // identify the axis.
            PencilSet psetElectricalEnergyIn = new PencilSet(_psetElectricalEnergyIn.Id, _psetElectricalEnergyIn);
            PencilSet psetChemicalEnergyIn = new PencilSet(_psetChemicalEnergyIn.Id, _psetChemicalEnergyIn);
            PencilSet psetMetal = new PencilSet(_psetMetal.Id, _psetMetal);
            PencilSet psetSlag = new PencilSet(_psetSlag.Id, _psetSlag);
            PencilSet psetOffGas = new PencilSet(_psetOffGas.Id, _psetOffGas);
            PencilSet psetWaterLosses = new PencilSet(_psetWaterLosses.Id, _psetWaterLosses);

            DialogResult dResult = ScaleSelector.SelectConfig(
                psetElectricalEnergyIn,
                psetChemicalEnergyIn,
                psetMetal,
                psetSlag,
                psetOffGas,
                psetWaterLosses);
            if (dResult == DialogResult.OK)
            {
                this._psetElectricalEnergyIn = psetElectricalEnergyIn;
                this._psetChemicalEnergyIn = psetChemicalEnergyIn;
                this._psetMetal = psetMetal;
                this._psetSlag = psetSlag;
                this._psetOffGas = psetOffGas;
                this._psetWaterLosses = psetWaterLosses;
                // All six axes are reapplied, including any the dialog left unchanged.
                this.graphTrends.SetAxisConfiguration(_psetElectricalEnergyIn);
                this.graphTrends.SetAxisConfiguration(_psetChemicalEnergyIn);
                this.graphTrends.SetAxisConfiguration(_psetMetal);
                this.graphTrends.SetAxisConfiguration(_psetSlag);
                this.graphTrends.SetAxisConfiguration(_psetOffGas);
                this.graphTrends.SetAxisConfiguration(_psetWaterLosses);
            }
        }

        /// <summary>
        /// Shared by seven output displays. Each change rebuilds the whole output pie.
        /// </summary>
        private void EnergyOut_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateEnergyOutPie();
        }

        /// <summary>
        /// Off-gas losses go on the left axis, as in the constructor.
        /// </summary>
        private void ckbOffGassOut_Click(object sender, EventArgs e)
        {
            // Add curve
            string pname = this.ckbOffGasLosseskWhPerTon.Tag.ToString();
            if (this.ckbOffGasLosseskWhPerTon.Checked)
            {
                if (this.graphTrends.ContainsSerie(pname))
                {
                    this.graphTrends.AddYAxis(this.ckbOffGasLosseskWhPerTon.Text, _psetOffGas);
                    this.graphTrends.AddCurve(this.ckbOffGasLosseskWhPerTon.Text, _psetOffGas.Id,
                        Pencil.CreateSymbolLineTrend(pname, this.ckbOffGasLosseskWhPerTon.ForeColor));
                }
            }
            else
                this.graphTrends.RemoveAxis(_psetOffGas.Id);
        }

        /// <summary>
        /// Steel energy goes on the left axis, as in the constructor. This handler is wired to
        /// ckbEnergyInSteelkWhPerTon.
        /// </summary>
        private void ckbMetalOut_Click(object sender, EventArgs e)
        {
            // Add curve
            string pname = this.ckbEnergyInSteelkWhPerTon.Tag.ToString();
            if (this.ckbEnergyInSteelkWhPerTon.Checked)
            {
                if (this.graphTrends.ContainsSerie(pname))
                {
                    this.graphTrends.AddYAxis(this.ckbEnergyInSteelkWhPerTon.Text, _psetMetal);
                    this.graphTrends.AddCurve(this.ckbEnergyInSteelkWhPerTon.Text, _psetMetal.Id,
                        Pencil.CreateSymbolLineTrend(pname, this.ckbEnergyInSteelkWhPerTon.ForeColor));
                }
            }
            else
                this.graphTrends.RemoveAxis(_psetMetal.Id);
        }

        /// <summary>
        /// Slag goes on the right axis, as in the constructor.
        /// </summary>
        private void ckbSlagOut_Click(object sender, EventArgs e)
        {
            // Add curve
            string pname = this.ckbEnergyInSlagkWhPerTon.Tag.ToString();
            if (this.ckbEnergyInSlagkWhPerTon.Checked)
            {
                if (this.graphTrends.ContainsSerie(pname))
                {
                    this.graphTrends.AddY2Axis(this.ckbEnergyInSlagkWhPerTon.Text, _psetSlag);
                    this.graphTrends.AddCurve(this.ckbEnergyInSlagkWhPerTon.Text, _psetSlag.Id,
                        Pencil.CreateSymbolLineTrend(pname, this.ckbEnergyInSlagkWhPerTon.ForeColor));
                }
            }
            else
                this.graphTrends.RemoveAxis(_psetSlag.Id);
        }

        /// <summary>
        /// Water losses go on the right axis, as in the constructor.
        /// </summary>
        private void ckbWaterLossesOut_Click(object sender, EventArgs e)
        {
            // Add curve
            string pname = this.ckbWaterLosseskWhPerTon.Tag.ToString();
            if (this.ckbWaterLosseskWhPerTon.Checked)
            {
                if (this.graphTrends.ContainsSerie(pname))
                {
                    this.graphTrends.AddY2Axis(this.ckbWaterLosseskWhPerTon.Text, _psetWaterLosses);
                    this.graphTrends.AddCurve(this.ckbWaterLosseskWhPerTon.Text, _psetWaterLosses.Id,
                        Pencil.CreateSymbolLineTrend(pname, this.ckbWaterLosseskWhPerTon.ForeColor));
                }
            }
            else
                this.graphTrends.RemoveAxis(_psetWaterLosses.Id);
        }

        /// <summary>
        /// Switching the X column rebuilds the scatter and the fit from the data already loaded. No
        /// new request is made.
        /// </summary>
        private void cmbXAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The fit series are emptied first, so the refill below replaces the old fit instead
            // of appending to it.
            this._fitSeries.ResetSeries();
            this.graphGasEfficiency.RemoveCurve("GasEnergyFitY");
            // All curves on the heat-energy axis are cleared. The scatter is then re-added only if
            // its checkbox is ticked.
            this.graphGasEfficiency.ClearCurves(this._psetHeatEnergy.Id);

            string xValue = (string)((Burners.Widgets.Item)cmbXAxis.SelectedItem).Value;
            graphGasEfficiency.XAxisPath = xValue;
            graphGasEfficiency.XAxisTitle = ((Burners.Widgets.Item)cmbXAxis.SelectedItem).Name;

            if (this.ckbHeatEnergy.Checked)
                graphGasEfficiency.AddCurve(
                    this.ckbHeatEnergy.Text,
                    this._psetHeatEnergy.Id,
                    Pencil.CreateSymbolScater(
                        this.ckbHeatEnergy.Tag.ToString(),
                        this.ckbHeatEnergy.ForeColor,
                        ZedGraph.SymbolType.Diamond));

            // Same fit as in UpdateGasEstimationView, recomputed for the new X column.
            double[] xs = _seriesGas[xValue].Items;
            double[] ys = _seriesGas[ckbHeatEnergy.Tag.ToString()].Items;

            CurveFit curveFit = new SYNOLIO.Utilities.CurveFit(
                xs,
                ys,
                SYNOLIO.Utilities.FitType.Linear);

            this._fitSeries["GasEnergyFitX"].Add(curveFit.SortedXValues);
            this._fitSeries["GasEnergyFitY"].Add(curveFit.GetCurveFit());

            if (ckbHeatEnergyFit.Checked)
            {
                graphGasEfficiency.AddCurve(
                    "Gas Energy Fit",
                    "GasEnergyFitX",
                    this._psetHeatEnergy.Id,
                    Pencil.CreateLineTrend("GasEnergyFitY", ckbHeatEnergyFit.ForeColor));
            }
        }

        /// <summary>
        /// Adds the scatter only when its series is registered. Unchecking removes just that curve
        /// by axis Id and Tag, so the fit line stays.
        /// </summary>
        private void ckbHeatEnergy_Click(object sender, EventArgs e)
        {
            if (this.ckbHeatEnergy.Checked)
            {
                if (graphGasEfficiency.ContainsSerie(this.ckbHeatEnergy.Tag.ToString()))
                    graphGasEfficiency.AddCurve(
                        this.ckbHeatEnergy.Text,
                        this._psetHeatEnergy.Id,
                        Pencil.CreateSymbolScater(
                            this.ckbHeatEnergy.Tag.ToString(),
                            this.ckbHeatEnergy.ForeColor,
                            ZedGraph.SymbolType.Diamond));
            }
            else
                graphGasEfficiency.RemoveCurve(this._psetHeatEnergy.Id, this.ckbHeatEnergy.Tag.ToString());
        }

        /// <summary>
        /// The fit curve can only be shown once the fit series are registered, which the
        /// constructor does.
        /// </summary>
        private void ckbHeatEnergyFit_Click(object sender, EventArgs e)
        {
            // Re-adding draws the fit that UpdateGasEstimationView or the selector last computed,
            // without fetching data again.
            if (this.ckbHeatEnergyFit.Checked)
            {
                if (this.graphGasEfficiency.ContainsSerie("GasEnergyFitY"))
                {
                    graphGasEfficiency.AddCurve(
                        "Gas Energy Fit",
                        "GasEnergyFitX",
                        this._psetHeatEnergy.Id,
                        Pencil.CreateLineTrend("GasEnergyFitY", ckbHeatEnergyFit.ForeColor));
                }
            }
            else
                this.graphGasEfficiency.RemoveCurve(_psetHeatEnergy.Id, "GasEnergyFitY");
        }

        /// <summary>
        /// The dialog edits a copy of the heat-energy pencil set. The chart changes only on OK.
        /// </summary>
        private void btnGasEfficiencyScaling_Click(object sender, EventArgs e)
        {
            PencilSet psetHeatEnergy = new PencilSet(_psetHeatEnergy.Id, _psetHeatEnergy);
            System.Windows.Forms.DialogResult dResult =
                ScaleSelector.SelectConfig(psetHeatEnergy);

            if (dResult == System.Windows.Forms.DialogResult.OK)
            {
                this._psetHeatEnergy = psetHeatEnergy;
                this.graphGasEfficiency.SetAxisConfiguration(_psetHeatEnergy);
            }
        }

        /// <summary>
        /// The "zoom out all" button is enabled only while the chart is zoomed.
        /// </summary>
        private void graphGasEfficiency_ZoomStackChanged(object sender, EventArgs e)
        {
            this.btnGasEfficiencyZoomOutAll.Enabled = this.graphGasEfficiency.Zoomed;
        }

        private void btnGasEfficiencyZoomOutAll_Click(object sender, EventArgs e)
        {
            this.graphGasEfficiency.UnzoomAll();
        }

        /// <summary>
        /// Maps a period button's Tag to a start date. The end is now, except for Custom, where the
        /// dialog supplies both ends.
        /// </summary>
        private void TimeSpan_Click(object sender, EventArgs e)
        {
            // Only CustomButton senders are handled; any other sender makes the click do nothing.
            CustomButton btn = sender as CustomButton;
            if (btn != null)
            {
                // These are local times. TrendWorker_DoWork converts them with
                // Util.ToUniversalTime before querying.
                DateTime actualDate = DateTime.Now;
                // fromDate defaults to midnight today, and each case below either keeps, shifts or
                // replaces it.
                DateTime fromDate = new DateTime(actualDate.Year, actualDate.Month, actualDate.Day);

                // The switch keys on the Tag strings set in InitializeComponent: Today, WTD, MTD,
                // YTD and Custom.
                switch (btn.Tag.ToString())
                {
                    case "Today":
                        fromDate = new DateTime(actualDate.Year, actualDate.Month, actualDate.Day);
                        break;
                    case "WTD":
                        // DayOfWeek counts from Sunday = 0, so the week starts on Sunday. On a
                        // Wednesday (3) the start moves back 3 days to Sunday at midnight.
                        int nDayOfWeek = Math.Abs((int)actualDate.DayOfWeek);
                        fromDate = fromDate.AddDays(-nDayOfWeek);
                        break;
                    case "MTD":
                        // Midnight on the first of the current month. For example, on the 17th at
                        // 09:00, the period runs from the 1st at 00:00 to now.
                        fromDate = new DateTime(actualDate.Year, actualDate.Month, 1);
                        break;
                    case "YTD":
                        // Midnight on January 1 of the current year, up to now.
                        fromDate = new DateTime(actualDate.Year, 1, 1);
                        break;
                    default:
                        // Any unrecognised Tag, which here means "Custom", opens the range dialog.
                        // It starts from midnight today to now. Cancel aborts without changing the
                        // period or the highlight.
                        Burners.UI.Dialogs.DateRangeSelectorResult dialogResult =
                            Burners.UI.Dialogs.DateRangeSelector.Select(fromDate, actualDate);
                        if (dialogResult.DialogResult == DialogResult.Cancel)
                            return;
                        // Custom replaces both ends with the dialog's values instead of ending at
                        // now.
                        fromDate = dialogResult.FromDate;
                        actualDate = dialogResult.ToDate;
                        break;
                }

                // Remembered so UpdateTrendsView can highlight this button once data arrives.
                this._btnTimeSpanClicked = btn;
                this.RequestTrends(fromDate, actualDate);
            }
        }

        /// <summary>
        /// Raised on the thread that started the worker. BeginInvoke is used when that is not the
        /// UI thread.
        /// </summary>
        private void TrendWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // All UI work is wrapped in one delegate, so it can run inline or be queued with
            // BeginInvoke.
            MethodInvoker method = new MethodInvoker(
                delegate()
                {
                    try
                    {
                        if (e.Error != null)
                        {
                            // Exceptions thrown in DoWork arrive here as e.Error. The popup shows
                            // their message and the exception is logged.
                            this.ShowMessageDialog(e.Error.Message, e.Error);
                            return;
                        }

                        // A null result means DoWork returned early on a missing argument. That
                        // case, like a cancelled run, only beeps.
                        if (e.Result != null && e.Result is Kernel.Message.Composite && !e.Cancelled)
                        {
                            Kernel.Message.Composite compResult = e.Result as Kernel.Message.Composite;
                            // These casts rely on DoWork returning the same composite that
                            // RequestTrends built, with its DateTime properties intact.
                            DateTime fromDate = (DateTime)compResult.Properties["FromDate"];
                            DateTime toDate = (DateTime)compResult.Properties["ToDate"];

                            // "Heats" is absent when the data service returned no table. This is
                            // treated as "no data", not as an error.
                            if (!compResult.ContainsKey("Heats"))
                            {
                                this.ShowMessageDialog(
                                    Burners.UI.Properties.Messages.NotAvailableData,
                                    null);
                                return;
                            }

                            // Holds the rows returned for the period, with the columns requested
                            // in DoWork.
                            Kernel.Message.Table heatHeaders =
                                (Kernel.Message.Table)compResult["Heats"];

                            // The same table feeds both the trend chart and the gas chart, so both
                            // always show the same period.
                            UpdateTrendsView(fromDate, toDate, heatHeaders);
                            // If UpdateTrendsView throws, this line is skipped and the gas chart
                            // keeps its previous data while the exception is logged below.
                            UpdateGasEstimationView(fromDate, toDate, heatHeaders);
                        }
                        else
                        {
                            System.Media.SystemSounds.Beep.Play();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Publish(
                            Priority.High,
                            DateTime.UtcNow,
                            "UI.EnergyBalance",
                            ex,
                            false,
                            true);
                    }
                    finally
                    {
                        // Hides the overlay on every path, including the early returns and logged
                        // exceptions.
                        this._wsc.Hide();
                    }
                });
            // BeginInvoke queues the delegate and returns at once; the overlay is hidden when the
            // queued delegate runs.
            if (this.InvokeRequired)
                this.BeginInvoke(method);
            else
                method();
        }

        /// <summary>
        /// Runs off the UI thread. It reads only the composite passed in and the web client, never
        /// any controls.
        /// </summary>
        private void TrendWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A null argument, or one that is not a composite, returns without setting e.Result.
            Kernel.Message.Composite parameters = e.Argument as Kernel.Message.Composite;
            if (parameters == null)
                return;

            // Without a connection it throws at once, and the message reaches the operator through
            // e.Error.
            if (Burners.DataClient.WebClient.Instance.Connected)
            {
                try
                {
                    // The range is converted to universal time before the query, and the returned
                    // StartTime values are treated as UTC.
                    DateTime from = (DateTime)parameters.Properties["FromDate"];
                    DateTime to = (DateTime)parameters.Properties["ToDate"];

                    System.Text.StringBuilder fields = new System.Text.StringBuilder();
                    // These names must match the columns read in UpdateTrendsView and
                    // UpdateGasEstimationView. A field read there but missing here makes every row
                    // fail.
                    fields.Append("StartTime, EndTime, Duration, HeatNumber, ");
                    fields.Append("ElectricalkWhPerTon, ChemicalkWhPerTon, EnergyInSteelkWhPerTon, ");
                    fields.Append("EnergyInSlagkWhPerTon, OffGasLosseskWhPerTon, WaterLosseskWhPerTon, ");
                    fields.Append("GasPreheat, GasMelting, ConsTotGas, OperkWhTon ");

                    Kernel.Message.Table returned = Burners.DataClient.WebClient.Instance.
                        GetHeatSheetTable(fields.ToString(), Util.ToUniversalTime(from), Util.ToUniversalTime(to));

                    if (returned != null)
                    {
                        parameters.Add("Heats", returned);
                    }
                    // The original composite is returned with the range still in it, so Completed
                    // can use FromDate and ToDate.
                    e.Result = parameters;
                }
                catch (Exception ex)
                {
                    // The original failure is kept as the inner exception, so the log shows the
                    // underlying cause.
                    throw new Burners.DataClient.DataClientException(
                        Burners.UI.Properties.Messages.ErrorGetHeatHeaders,
                        ex);
                }
            }
            else
            {
                throw new Burners.DataClient.DataClientException(
                    Burners.UI.Properties.Messages.WebServerNotAvailable);
            }
        }

        /// <summary>
        /// The "zoom out all" button is enabled only while the trend chart is zoomed.
        /// </summary>
        private void graphTrends_ZoomStackChanged(object sender, EventArgs e)
        {
            this.btnTrendsZoomOutAll.Enabled = this.graphTrends.Zoomed;
        }

        private void btnTrendsZoomOutAll_Click(object sender, EventArgs e)
        {
            this.graphTrends.UnzoomAll();
        }

        #region IView Members

        /// <summary>
        /// Subscribes only the direct child controls to model updates.
        /// </summary>
        public void BindData()
        {
            foreach (Control ctrl in this.Controls)
                ModelManager.Instance.Subscribe(ctrl);
        }

        public bool Active
        {
            get
            {
                return this._active;
            }
            set
            {
                // Activating also shows the screen and restarts the idle clock. Deactivating hides
                // the screen but keeps the last stamp.
                _active = value;
                this.Visible = value;
                if (_active)
                    this._activeStamp = DateTime.Now;
            }
        }

        /// <summary>
        /// Time since the screen was last activated, measured in local time.
        /// </summary>
        public TimeSpan IdleTime
        {
            get
            {
                // For example, activated at 10:00 and read at 10:15 gives 15 minutes. Deactivating
                // the screen does not stop this count.
                return DateTime.Now.Subtract(this._activeStamp);
            }
        }

        /// <summary>
        /// Stops the timer and drops the model subscriptions for the screen and its components.
        /// </summary>
        public void Unload()
        {
            // Unload disposes nothing; Dispose below releases the components.
            this.tmrGasEfficiency.Stop();
            ModelManager.Instance.Unsubscribe(this);
            ModelManager.Instance.Unsubscribe(this.components);
        }

        #endregion

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container, which owns toolTip and tmrGasEfficiency, and then lets
        /// the base class dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree, applies the localized resources for EnergyBalance, sets each
        /// display's DataSourcePath, and wires the ValueChanged, Click and ZoomStackChanged
        /// handlers. Layout is suspended for every container while children are added and resumed
        /// at the end. The constructor depends on the Tags, Texts, ForeColors and Checked states
        /// set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnergyBalance));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageEnergyInOut = new System.Windows.Forms.TabPage();
            this.pnlEnergyOut = new Burners.Widgets.CustomGroupBox();
            this.pieEnergyOut = new ZedGraph.ZedGraphControl();
            this.pnlEnergyOutPlus = new System.Windows.Forms.Panel();
            this.lblEfficiencyUnits = new Burners.Widgets.CustomLabel();
            this.dplyUnacountableOut = new Burners.Widgets.Data.NumericDisplay();
            this.dplyEfficiency = new Burners.Widgets.Data.NumericDisplay();
            this.lblUnacountableOut = new Burners.Widgets.CustomLabel();
            this.dplyDuctOut = new Burners.Widgets.Data.NumericDisplay();
            this.lblDuctOut = new Burners.Widgets.CustomLabel();
            this.dplyRoofOut = new Burners.Widgets.Data.NumericDisplay();
            this.lblRoofOut = new Burners.Widgets.CustomLabel();
            this.dplySideWallsOut = new Burners.Widgets.Data.NumericDisplay();
            this.lblSideWallsOut = new Burners.Widgets.CustomLabel();
            this.dplyWaterCooledPanelsOut = new Burners.Widgets.Data.NumericDisplay();
            this.lblWaterCooledPanelsOut = new Burners.Widgets.CustomLabel();
            this.dplyOffGasOut = new Burners.Widgets.Data.NumericDisplay();
            this.lblOffGassOut = new Burners.Widgets.CustomLabel();
            this.dplySlagOut = new Burners.Widgets.Data.NumericDisplay();
            this.lblSlagOut = new Burners.Widgets.CustomLabel();
            this.dplyMetalOut = new Burners.Widgets.Data.NumericDisplay();
            this.lblEnergyOut = new Burners.Widgets.CustomLabel();
            this.lblMetalOut = new Burners.Widgets.CustomLabel();
            this.customLabel1 = new Burners.Widgets.CustomLabel();
            this.pnlEnergyIn = new Burners.Widgets.CustomGroupBox();
            this.pieEnergyIn = new ZedGraph.ZedGraphControl();
            this.pnlEnergyInPlus = new System.Windows.Forms.Panel();
            this.dplyCElectrodesIn = new Burners.Widgets.Data.NumericDisplay();
            this.lblCElectrodesIn = new Burners.Widgets.CustomLabel();
            this.dplyAlIn = new Burners.Widgets.Data.NumericDisplay();
            this.lblAlIn = new Burners.Widgets.CustomLabel();
            this.dplyUnaccountableIn = new Burners.Widgets.Data.NumericDisplay();
            this.lblUncountableIn = new Burners.Widgets.CustomLabel();
            this.dplyCH4In = new Burners.Widgets.Data.NumericDisplay();
            this.lblCH4In = new Burners.Widgets.CustomLabel();
            this.dplyCInjectedIn = new Burners.Widgets.Data.NumericDisplay();
            this.lblCInjectedIn = new Burners.Widgets.CustomLabel();
            this.dplyCTopFeedIn = new Burners.Widgets.Data.NumericDisplay();
            this.lblCTopFeedIn = new Burners.Widgets.CustomLabel();
            this.dplyCChargeIn = new Burners.Widgets.Data.NumericDisplay();
            this.lblCChargeIn = new Burners.Widgets.CustomLabel();
            this.dplyFeIn = new Burners.Widgets.Data.NumericDisplay();
            this.lblFeIn = new Burners.Widgets.CustomLabel();
            this.dplySiIn = new Burners.Widgets.Data.NumericDisplay();
            this.lblSiIn = new Burners.Widgets.CustomLabel();
            this.dplyMnIn = new Burners.Widgets.Data.NumericDisplay();
            this.lblMnIn = new Burners.Widgets.CustomLabel();
            this.dplyChemicalEnergyIn = new Burners.Widgets.Data.NumericDisplay();
            this.lblChemicalEnergyIn = new Burners.Widgets.CustomLabel();
            this.dplyElectricalEnergyIn = new Burners.Widgets.Data.NumericDisplay();
            this.lblEnergyIn = new Burners.Widgets.CustomLabel();
            this.lblElectricalEnergyIn = new Burners.Widgets.CustomLabel();
            this.tabPageGasEfficiency = new System.Windows.Forms.TabPage();
            this.pnlTrends = new Burners.Widgets.CustomGroupBox();
            this.pnlEnergyInOptions = new System.Windows.Forms.Panel();
            this.btnTrendsZoomOutAll = new Burners.Widgets.CustomButton();
            this.pnlTrendsEnergyOut = new System.Windows.Forms.Panel();
            this.ckbEnergyInSteelkWhPerTon = new Burners.Widgets.CustomCheckBox();
            this.ckbOffGasLosseskWhPerTon = new Burners.Widgets.CustomCheckBox();
            this.ckbWaterLosseskWhPerTon = new Burners.Widgets.CustomCheckBox();
            this.ckbEnergyInSlagkWhPerTon = new Burners.Widgets.CustomCheckBox();
            this.lblTrendsEnergyOut = new Burners.Widgets.CustomLabel();
            this.gprFilteredBy = new System.Windows.Forms.GroupBox();
            this.btnCustom = new Burners.Widgets.CustomButton();
            this.btnYTD = new Burners.Widgets.CustomButton();
            this.btnMTD = new Burners.Widgets.CustomButton();
            this.btnWTD = new Burners.Widgets.CustomButton();
            this.btnToday = new Burners.Widgets.CustomButton();
            this.pnlTrendsEnergyIn = new System.Windows.Forms.Panel();
            this.ckbElectricalkWhPerTon = new Burners.Widgets.CustomCheckBox();
            this.ckbChemicalkWhPerTon = new Burners.Widgets.CustomCheckBox();
            this.lblTrendsEnergyIn = new Burners.Widgets.CustomLabel();
            this.btnEnergyInScaling = new Burners.Widgets.CustomButton();
            this.graphTrends = new Burners.Widgets.CustomZedGraph.CustomZedGraph();
            this.pnlGasEfficiency = new Burners.Widgets.CustomGroupBox();
            this.pnlGasEfficiencyOpts = new System.Windows.Forms.Panel();
            this.ckbHeatEnergyFit = new Burners.Widgets.CustomCheckBox();
            this.btnGasEfficiencyZoomOutAll = new Burners.Widgets.CustomButton();
            this.cmbXAxis = new Burners.Widgets.CustomComboBox();
            this.btnGasEfficiencyScaling = new Burners.Widgets.CustomButton();
            this.ckbHeatEnergy = new Burners.Widgets.CustomCheckBox();
            this.lblXAxis = new Burners.Widgets.CustomLabel();
            this.dplyMeltingGas = new Burners.Widgets.Data.NumericDisplay();
            this.dplyMeltingO2GasRatio = new Burners.Widgets.Data.NumericDisplay();
            this.dplyMeltingEnergyIn = new Burners.Widgets.Data.NumericDisplay();
            this.dplyMeltingTime = new Burners.Widgets.Data.NumericDisplay();
            this.lblMelting = new Burners.Widgets.CustomLabel();
            this.dplyPreheatGas = new Burners.Widgets.Data.NumericDisplay();
            this.lblGas = new Burners.Widgets.CustomLabel();
            this.dplyPreheatO2GasRatio = new Burners.Widgets.Data.NumericDisplay();
            this.lblO2GasRAtio = new Burners.Widgets.CustomLabel();
            this.dplyPreheatEnergyIn = new Burners.Widgets.Data.NumericDisplay();
            this.lblGasEffEnergyIn = new Burners.Widgets.CustomLabel();
            this.dplyPreheatTime = new Burners.Widgets.Data.NumericDisplay();
            this.lblTime = new Burners.Widgets.CustomLabel();
            this.lblPreheat = new Burners.Widgets.CustomLabel();
            this.graphGasEfficiency = new Burners.Widgets.CustomZedGraph.CustomZedGraph();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tmrGasEfficiency = new System.Windows.Forms.Timer(this.components);
            this.tabControl.SuspendLayout();
            this.tabPageEnergyInOut.SuspendLayout();
            this.pnlEnergyOut.SuspendLayout();
            this.pnlEnergyOutPlus.SuspendLayout();
            this.pnlEnergyIn.SuspendLayout();
            this.pnlEnergyInPlus.SuspendLayout();
            this.tabPageGasEfficiency.SuspendLayout();
            this.pnlTrends.SuspendLayout();
            this.pnlEnergyInOptions.SuspendLayout();
            this.pnlTrendsEnergyOut.SuspendLayout();
            this.gprFilteredBy.SuspendLayout();
            this.pnlTrendsEnergyIn.SuspendLayout();
            this.pnlGasEfficiency.SuspendLayout();
            this.pnlGasEfficiencyOpts.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageEnergyInOut);
            this.tabControl.Controls.Add(this.tabPageGasEfficiency);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.toolTip.SetToolTip(this.tabControl, resources.GetString("tabControl.ToolTip"));
            // 
            // tabPageEnergyInOut
            // 
            resources.ApplyResources(this.tabPageEnergyInOut, "tabPageEnergyInOut");
            this.tabPageEnergyInOut.Controls.Add(this.pnlEnergyOut);
            this.tabPageEnergyInOut.Controls.Add(this.pnlEnergyIn);
            this.tabPageEnergyInOut.Name = "tabPageEnergyInOut";
            this.toolTip.SetToolTip(this.tabPageEnergyInOut, resources.GetString("tabPageEnergyInOut.ToolTip"));
            this.tabPageEnergyInOut.UseVisualStyleBackColor = true;
            // 
            // pnlEnergyOut
            // 
            resources.ApplyResources(this.pnlEnergyOut, "pnlEnergyOut");
            this.pnlEnergyOut.Controls.Add(this.pieEnergyOut);
            this.pnlEnergyOut.Controls.Add(this.pnlEnergyOutPlus);
            this.pnlEnergyOut.Name = "pnlEnergyOut";
            this.toolTip.SetToolTip(this.pnlEnergyOut, resources.GetString("pnlEnergyOut.ToolTip"));
            // 
            // pieEnergyOut
            // 
            resources.ApplyResources(this.pieEnergyOut, "pieEnergyOut");
            this.pieEnergyOut.ForeColor = System.Drawing.Color.Black;
            this.pieEnergyOut.Name = "pieEnergyOut";
            this.pieEnergyOut.ScrollGrace = 0D;
            this.pieEnergyOut.ScrollMaxX = 0D;
            this.pieEnergyOut.ScrollMaxY = 0D;
            this.pieEnergyOut.ScrollMaxY2 = 0D;
            this.pieEnergyOut.ScrollMinX = 0D;
            this.pieEnergyOut.ScrollMinY = 0D;
            this.pieEnergyOut.ScrollMinY2 = 0D;
            this.toolTip.SetToolTip(this.pieEnergyOut, resources.GetString("pieEnergyOut.ToolTip"));
            // 
            // pnlEnergyOutPlus
            // 
            resources.ApplyResources(this.pnlEnergyOutPlus, "pnlEnergyOutPlus");
            this.pnlEnergyOutPlus.Controls.Add(this.lblEfficiencyUnits);
            this.pnlEnergyOutPlus.Controls.Add(this.dplyUnacountableOut);
            this.pnlEnergyOutPlus.Controls.Add(this.dplyEfficiency);
            this.pnlEnergyOutPlus.Controls.Add(this.lblUnacountableOut);
            this.pnlEnergyOutPlus.Controls.Add(this.dplyDuctOut);
            this.pnlEnergyOutPlus.Controls.Add(this.lblDuctOut);
            this.pnlEnergyOutPlus.Controls.Add(this.dplyRoofOut);
            this.pnlEnergyOutPlus.Controls.Add(this.lblRoofOut);
            this.pnlEnergyOutPlus.Controls.Add(this.dplySideWallsOut);
            this.pnlEnergyOutPlus.Controls.Add(this.lblSideWallsOut);
            this.pnlEnergyOutPlus.Controls.Add(this.dplyWaterCooledPanelsOut);
            this.pnlEnergyOutPlus.Controls.Add(this.lblWaterCooledPanelsOut);
            this.pnlEnergyOutPlus.Controls.Add(this.dplyOffGasOut);
            this.pnlEnergyOutPlus.Controls.Add(this.lblOffGassOut);
            this.pnlEnergyOutPlus.Controls.Add(this.dplySlagOut);
            this.pnlEnergyOutPlus.Controls.Add(this.lblSlagOut);
            this.pnlEnergyOutPlus.Controls.Add(this.dplyMetalOut);
            this.pnlEnergyOutPlus.Controls.Add(this.lblEnergyOut);
            this.pnlEnergyOutPlus.Controls.Add(this.lblMetalOut);
            this.pnlEnergyOutPlus.Controls.Add(this.customLabel1);
            this.pnlEnergyOutPlus.Name = "pnlEnergyOutPlus";
            this.toolTip.SetToolTip(this.pnlEnergyOutPlus, resources.GetString("pnlEnergyOutPlus.ToolTip"));
            // 
            // lblEfficiencyUnits
            // 
            resources.ApplyResources(this.lblEfficiencyUnits, "lblEfficiencyUnits");
            this.lblEfficiencyUnits.BackColor2 = System.Drawing.Color.White;
            this.lblEfficiencyUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblEfficiencyUnits.Name = "lblEfficiencyUnits";
            this.toolTip.SetToolTip(this.lblEfficiencyUnits, resources.GetString("lblEfficiencyUnits.ToolTip"));
            // 
            // dplyUnacountableOut
            // 
            resources.ApplyResources(this.dplyUnacountableOut, "dplyUnacountableOut");
            this.dplyUnacountableOut.DataSourcePath = "Energy.UnaccountableOut";
            this.dplyUnacountableOut.Name = "dplyUnacountableOut";
            this.dplyUnacountableOut.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyEfficiency
            // 
            resources.ApplyResources(this.dplyEfficiency, "dplyEfficiency");
            this.dplyEfficiency.DataSourcePath = "Energy.EnergyEfficiency";
            this.dplyEfficiency.FontSize = 12F;
            this.dplyEfficiency.Format = "0.#";
            this.dplyEfficiency.Name = "dplyEfficiency";
            this.dplyEfficiency.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblUnacountableOut
            // 
            resources.ApplyResources(this.lblUnacountableOut, "lblUnacountableOut");
            this.lblUnacountableOut.Name = "lblUnacountableOut";
            this.toolTip.SetToolTip(this.lblUnacountableOut, resources.GetString("lblUnacountableOut.ToolTip"));
            // 
            // dplyDuctOut
            // 
            resources.ApplyResources(this.dplyDuctOut, "dplyDuctOut");
            this.dplyDuctOut.DataSourcePath = "Energy.DuctkWhPerTon";
            this.dplyDuctOut.Name = "dplyDuctOut";
            this.dplyDuctOut.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyDuctOut.ValueChanged += new System.EventHandler(this.EnergyOut_ValueChanged);
            // 
            // lblDuctOut
            // 
            resources.ApplyResources(this.lblDuctOut, "lblDuctOut");
            this.lblDuctOut.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblDuctOut.Name = "lblDuctOut";
            this.toolTip.SetToolTip(this.lblDuctOut, resources.GetString("lblDuctOut.ToolTip"));
            // 
            // dplyRoofOut
            // 
            resources.ApplyResources(this.dplyRoofOut, "dplyRoofOut");
            this.dplyRoofOut.DataSourcePath = "Energy.RoofkWhPerTon";
            this.dplyRoofOut.Name = "dplyRoofOut";
            this.dplyRoofOut.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyRoofOut.ValueChanged += new System.EventHandler(this.EnergyOut_ValueChanged);
            // 
            // lblRoofOut
            // 
            resources.ApplyResources(this.lblRoofOut, "lblRoofOut");
            this.lblRoofOut.Name = "lblRoofOut";
            this.toolTip.SetToolTip(this.lblRoofOut, resources.GetString("lblRoofOut.ToolTip"));
            // 
            // dplySideWallsOut
            // 
            resources.ApplyResources(this.dplySideWallsOut, "dplySideWallsOut");
            this.dplySideWallsOut.DataSourcePath = "Energy.SideWallskWhPerTon";
            this.dplySideWallsOut.Name = "dplySideWallsOut";
            this.dplySideWallsOut.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplySideWallsOut.ValueChanged += new System.EventHandler(this.EnergyOut_ValueChanged);
            // 
            // lblSideWallsOut
            // 
            resources.ApplyResources(this.lblSideWallsOut, "lblSideWallsOut");
            this.lblSideWallsOut.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSideWallsOut.Name = "lblSideWallsOut";
            this.toolTip.SetToolTip(this.lblSideWallsOut, resources.GetString("lblSideWallsOut.ToolTip"));
            // 
            // dplyWaterCooledPanelsOut
            // 
            resources.ApplyResources(this.dplyWaterCooledPanelsOut, "dplyWaterCooledPanelsOut");
            this.dplyWaterCooledPanelsOut.DataSourcePath = "Energy.WaterLosseskWhPerTon";
            this.dplyWaterCooledPanelsOut.Name = "dplyWaterCooledPanelsOut";
            this.dplyWaterCooledPanelsOut.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyWaterCooledPanelsOut.ValueChanged += new System.EventHandler(this.EnergyOut_ValueChanged);
            // 
            // lblWaterCooledPanelsOut
            // 
            resources.ApplyResources(this.lblWaterCooledPanelsOut, "lblWaterCooledPanelsOut");
            this.lblWaterCooledPanelsOut.Name = "lblWaterCooledPanelsOut";
            this.toolTip.SetToolTip(this.lblWaterCooledPanelsOut, resources.GetString("lblWaterCooledPanelsOut.ToolTip"));
            // 
            // dplyOffGasOut
            // 
            resources.ApplyResources(this.dplyOffGasOut, "dplyOffGasOut");
            this.dplyOffGasOut.DataSourcePath = "Energy.OffGasLosseskWhPerTon";
            this.dplyOffGasOut.Name = "dplyOffGasOut";
            this.dplyOffGasOut.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyOffGasOut.ValueChanged += new System.EventHandler(this.EnergyOut_ValueChanged);
            // 
            // lblOffGassOut
            // 
            resources.ApplyResources(this.lblOffGassOut, "lblOffGassOut");
            this.lblOffGassOut.Name = "lblOffGassOut";
            this.toolTip.SetToolTip(this.lblOffGassOut, resources.GetString("lblOffGassOut.ToolTip"));
            // 
            // dplySlagOut
            // 
            resources.ApplyResources(this.dplySlagOut, "dplySlagOut");
            this.dplySlagOut.DataSourcePath = "Energy.EnergyInSlagkWhPerTon";
            this.dplySlagOut.Name = "dplySlagOut";
            this.dplySlagOut.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplySlagOut.ValueChanged += new System.EventHandler(this.EnergyOut_ValueChanged);
            // 
            // lblSlagOut
            // 
            resources.ApplyResources(this.lblSlagOut, "lblSlagOut");
            this.lblSlagOut.Name = "lblSlagOut";
            this.toolTip.SetToolTip(this.lblSlagOut, resources.GetString("lblSlagOut.ToolTip"));
            // 
            // dplyMetalOut
            // 
            resources.ApplyResources(this.dplyMetalOut, "dplyMetalOut");
            this.dplyMetalOut.DataSourcePath = "Energy.EnergyInSteelkWhPerTon";
            this.dplyMetalOut.Name = "dplyMetalOut";
            this.dplyMetalOut.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyMetalOut.ValueChanged += new System.EventHandler(this.EnergyOut_ValueChanged);
            // 
            // lblEnergyOut
            // 
            resources.ApplyResources(this.lblEnergyOut, "lblEnergyOut");
            this.lblEnergyOut.Name = "lblEnergyOut";
            this.toolTip.SetToolTip(this.lblEnergyOut, resources.GetString("lblEnergyOut.ToolTip"));
            // 
            // lblMetalOut
            // 
            resources.ApplyResources(this.lblMetalOut, "lblMetalOut");
            this.lblMetalOut.Name = "lblMetalOut";
            this.toolTip.SetToolTip(this.lblMetalOut, resources.GetString("lblMetalOut.ToolTip"));
            // 
            // customLabel1
            // 
            resources.ApplyResources(this.customLabel1, "customLabel1");
            this.customLabel1.Name = "customLabel1";
            this.toolTip.SetToolTip(this.customLabel1, resources.GetString("customLabel1.ToolTip"));
            // 
            // pnlEnergyIn
            // 
            resources.ApplyResources(this.pnlEnergyIn, "pnlEnergyIn");
            this.pnlEnergyIn.Controls.Add(this.pieEnergyIn);
            this.pnlEnergyIn.Controls.Add(this.pnlEnergyInPlus);
            this.pnlEnergyIn.Name = "pnlEnergyIn";
            this.toolTip.SetToolTip(this.pnlEnergyIn, resources.GetString("pnlEnergyIn.ToolTip"));
            // 
            // pieEnergyIn
            // 
            resources.ApplyResources(this.pieEnergyIn, "pieEnergyIn");
            this.pieEnergyIn.ForeColor = System.Drawing.Color.Black;
            this.pieEnergyIn.Name = "pieEnergyIn";
            this.pieEnergyIn.ScrollGrace = 0D;
            this.pieEnergyIn.ScrollMaxX = 0D;
            this.pieEnergyIn.ScrollMaxY = 0D;
            this.pieEnergyIn.ScrollMaxY2 = 0D;
            this.pieEnergyIn.ScrollMinX = 0D;
            this.pieEnergyIn.ScrollMinY = 0D;
            this.pieEnergyIn.ScrollMinY2 = 0D;
            this.toolTip.SetToolTip(this.pieEnergyIn, resources.GetString("pieEnergyIn.ToolTip"));
            // 
            // pnlEnergyInPlus
            // 
            resources.ApplyResources(this.pnlEnergyInPlus, "pnlEnergyInPlus");
            this.pnlEnergyInPlus.Controls.Add(this.dplyCElectrodesIn);
            this.pnlEnergyInPlus.Controls.Add(this.lblCElectrodesIn);
            this.pnlEnergyInPlus.Controls.Add(this.dplyAlIn);
            this.pnlEnergyInPlus.Controls.Add(this.lblAlIn);
            this.pnlEnergyInPlus.Controls.Add(this.dplyUnaccountableIn);
            this.pnlEnergyInPlus.Controls.Add(this.lblUncountableIn);
            this.pnlEnergyInPlus.Controls.Add(this.dplyCH4In);
            this.pnlEnergyInPlus.Controls.Add(this.lblCH4In);
            this.pnlEnergyInPlus.Controls.Add(this.dplyCInjectedIn);
            this.pnlEnergyInPlus.Controls.Add(this.lblCInjectedIn);
            this.pnlEnergyInPlus.Controls.Add(this.dplyCTopFeedIn);
            this.pnlEnergyInPlus.Controls.Add(this.lblCTopFeedIn);
            this.pnlEnergyInPlus.Controls.Add(this.dplyCChargeIn);
            this.pnlEnergyInPlus.Controls.Add(this.lblCChargeIn);
            this.pnlEnergyInPlus.Controls.Add(this.dplyFeIn);
            this.pnlEnergyInPlus.Controls.Add(this.lblFeIn);
            this.pnlEnergyInPlus.Controls.Add(this.dplySiIn);
            this.pnlEnergyInPlus.Controls.Add(this.lblSiIn);
            this.pnlEnergyInPlus.Controls.Add(this.dplyMnIn);
            this.pnlEnergyInPlus.Controls.Add(this.lblMnIn);
            this.pnlEnergyInPlus.Controls.Add(this.dplyChemicalEnergyIn);
            this.pnlEnergyInPlus.Controls.Add(this.lblChemicalEnergyIn);
            this.pnlEnergyInPlus.Controls.Add(this.dplyElectricalEnergyIn);
            this.pnlEnergyInPlus.Controls.Add(this.lblEnergyIn);
            this.pnlEnergyInPlus.Controls.Add(this.lblElectricalEnergyIn);
            this.pnlEnergyInPlus.Name = "pnlEnergyInPlus";
            this.toolTip.SetToolTip(this.pnlEnergyInPlus, resources.GetString("pnlEnergyInPlus.ToolTip"));
            // 
            // dplyCElectrodesIn
            // 
            resources.ApplyResources(this.dplyCElectrodesIn, "dplyCElectrodesIn");
            this.dplyCElectrodesIn.DataSourcePath = "Energy.CarbElectrodes";
            this.dplyCElectrodesIn.Name = "dplyCElectrodesIn";
            this.dplyCElectrodesIn.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblCElectrodesIn
            // 
            resources.ApplyResources(this.lblCElectrodesIn, "lblCElectrodesIn");
            this.lblCElectrodesIn.Name = "lblCElectrodesIn";
            this.toolTip.SetToolTip(this.lblCElectrodesIn, resources.GetString("lblCElectrodesIn.ToolTip"));
            // 
            // dplyAlIn
            // 
            resources.ApplyResources(this.dplyAlIn, "dplyAlIn");
            this.dplyAlIn.DataSourcePath = "Energy.AlkWhPerTon";
            this.dplyAlIn.Name = "dplyAlIn";
            this.dplyAlIn.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblAlIn
            // 
            resources.ApplyResources(this.lblAlIn, "lblAlIn");
            this.lblAlIn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblAlIn.Name = "lblAlIn";
            this.toolTip.SetToolTip(this.lblAlIn, resources.GetString("lblAlIn.ToolTip"));
            // 
            // dplyUnaccountableIn
            // 
            resources.ApplyResources(this.dplyUnaccountableIn, "dplyUnaccountableIn");
            this.dplyUnaccountableIn.DataSourcePath = "Energy.UnaccountableIn";
            this.dplyUnaccountableIn.Name = "dplyUnaccountableIn";
            this.dplyUnaccountableIn.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblUncountableIn
            // 
            resources.ApplyResources(this.lblUncountableIn, "lblUncountableIn");
            this.lblUncountableIn.Name = "lblUncountableIn";
            this.toolTip.SetToolTip(this.lblUncountableIn, resources.GetString("lblUncountableIn.ToolTip"));
            // 
            // dplyCH4In
            // 
            resources.ApplyResources(this.dplyCH4In, "dplyCH4In");
            this.dplyCH4In.DataSourcePath = "Energy.CH4kWhPerTon";
            this.dplyCH4In.Name = "dplyCH4In";
            this.dplyCH4In.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyCH4In.ValueChanged += new System.EventHandler(this.EnergyIn_ValueChanged);
            // 
            // lblCH4In
            // 
            resources.ApplyResources(this.lblCH4In, "lblCH4In");
            this.lblCH4In.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCH4In.Name = "lblCH4In";
            this.toolTip.SetToolTip(this.lblCH4In, resources.GetString("lblCH4In.ToolTip"));
            // 
            // dplyCInjectedIn
            // 
            resources.ApplyResources(this.dplyCInjectedIn, "dplyCInjectedIn");
            this.dplyCInjectedIn.DataSourcePath = "Energy.CinjkWhPerTon";
            this.dplyCInjectedIn.Name = "dplyCInjectedIn";
            this.dplyCInjectedIn.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyCInjectedIn.ValueChanged += new System.EventHandler(this.EnergyIn_ValueChanged);
            // 
            // lblCInjectedIn
            // 
            resources.ApplyResources(this.lblCInjectedIn, "lblCInjectedIn");
            this.lblCInjectedIn.Name = "lblCInjectedIn";
            this.toolTip.SetToolTip(this.lblCInjectedIn, resources.GetString("lblCInjectedIn.ToolTip"));
            // 
            // dplyCTopFeedIn
            // 
            resources.ApplyResources(this.dplyCTopFeedIn, "dplyCTopFeedIn");
            this.dplyCTopFeedIn.DataSourcePath = "Energy.TFCkWhPerTon";
            this.dplyCTopFeedIn.Name = "dplyCTopFeedIn";
            this.dplyCTopFeedIn.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyCTopFeedIn.ValueChanged += new System.EventHandler(this.EnergyIn_ValueChanged);
            // 
            // lblCTopFeedIn
            // 
            resources.ApplyResources(this.lblCTopFeedIn, "lblCTopFeedIn");
            this.lblCTopFeedIn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCTopFeedIn.Name = "lblCTopFeedIn";
            this.toolTip.SetToolTip(this.lblCTopFeedIn, resources.GetString("lblCTopFeedIn.ToolTip"));
            // 
            // dplyCChargeIn
            // 
            resources.ApplyResources(this.dplyCChargeIn, "dplyCChargeIn");
            this.dplyCChargeIn.DataSourcePath = "Energy.CchargekWhPerTon";
            this.dplyCChargeIn.Name = "dplyCChargeIn";
            this.dplyCChargeIn.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyCChargeIn.ValueChanged += new System.EventHandler(this.EnergyIn_ValueChanged);
            // 
            // lblCChargeIn
            // 
            resources.ApplyResources(this.lblCChargeIn, "lblCChargeIn");
            this.lblCChargeIn.Name = "lblCChargeIn";
            this.toolTip.SetToolTip(this.lblCChargeIn, resources.GetString("lblCChargeIn.ToolTip"));
            // 
            // dplyFeIn
            // 
            resources.ApplyResources(this.dplyFeIn, "dplyFeIn");
            this.dplyFeIn.DataSourcePath = "Energy.FekWhPerTon";
            this.dplyFeIn.Name = "dplyFeIn";
            this.dplyFeIn.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyFeIn.ValueChanged += new System.EventHandler(this.EnergyIn_ValueChanged);
            // 
            // lblFeIn
            // 
            resources.ApplyResources(this.lblFeIn, "lblFeIn");
            this.lblFeIn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblFeIn.Name = "lblFeIn";
            this.toolTip.SetToolTip(this.lblFeIn, resources.GetString("lblFeIn.ToolTip"));
            // 
            // dplySiIn
            // 
            resources.ApplyResources(this.dplySiIn, "dplySiIn");
            this.dplySiIn.DataSourcePath = "Energy.SikWhPerTon";
            this.dplySiIn.Name = "dplySiIn";
            this.dplySiIn.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplySiIn.ValueChanged += new System.EventHandler(this.EnergyIn_ValueChanged);
            // 
            // lblSiIn
            // 
            resources.ApplyResources(this.lblSiIn, "lblSiIn");
            this.lblSiIn.Name = "lblSiIn";
            this.toolTip.SetToolTip(this.lblSiIn, resources.GetString("lblSiIn.ToolTip"));
            // 
            // dplyMnIn
            // 
            resources.ApplyResources(this.dplyMnIn, "dplyMnIn");
            this.dplyMnIn.DataSourcePath = "Energy.MnkWhPerTon";
            this.dplyMnIn.Name = "dplyMnIn";
            this.dplyMnIn.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyMnIn.ValueChanged += new System.EventHandler(this.EnergyIn_ValueChanged);
            // 
            // lblMnIn
            // 
            resources.ApplyResources(this.lblMnIn, "lblMnIn");
            this.lblMnIn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMnIn.Name = "lblMnIn";
            this.toolTip.SetToolTip(this.lblMnIn, resources.GetString("lblMnIn.ToolTip"));
            // 
            // dplyChemicalEnergyIn
            // 
            resources.ApplyResources(this.dplyChemicalEnergyIn, "dplyChemicalEnergyIn");
            this.dplyChemicalEnergyIn.DataSourcePath = "Energy.ChemicalkWhPerTon";
            this.dplyChemicalEnergyIn.Name = "dplyChemicalEnergyIn";
            this.dplyChemicalEnergyIn.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyChemicalEnergyIn.ValueChanged += new System.EventHandler(this.EnergyIn_ValueChanged);
            // 
            // lblChemicalEnergyIn
            // 
            resources.ApplyResources(this.lblChemicalEnergyIn, "lblChemicalEnergyIn");
            this.lblChemicalEnergyIn.Name = "lblChemicalEnergyIn";
            this.toolTip.SetToolTip(this.lblChemicalEnergyIn, resources.GetString("lblChemicalEnergyIn.ToolTip"));
            // 
            // dplyElectricalEnergyIn
            // 
            resources.ApplyResources(this.dplyElectricalEnergyIn, "dplyElectricalEnergyIn");
            this.dplyElectricalEnergyIn.DataSourcePath = "Energy.ElectricalkWhPerTon";
            this.dplyElectricalEnergyIn.Name = "dplyElectricalEnergyIn";
            this.dplyElectricalEnergyIn.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyElectricalEnergyIn.ValueChanged += new System.EventHandler(this.EnergyIn_ValueChanged);
            // 
            // lblEnergyIn
            // 
            resources.ApplyResources(this.lblEnergyIn, "lblEnergyIn");
            this.lblEnergyIn.Name = "lblEnergyIn";
            this.toolTip.SetToolTip(this.lblEnergyIn, resources.GetString("lblEnergyIn.ToolTip"));
            // 
            // lblElectricalEnergyIn
            // 
            resources.ApplyResources(this.lblElectricalEnergyIn, "lblElectricalEnergyIn");
            this.lblElectricalEnergyIn.Name = "lblElectricalEnergyIn";
            this.toolTip.SetToolTip(this.lblElectricalEnergyIn, resources.GetString("lblElectricalEnergyIn.ToolTip"));
            // 
            // tabPageGasEfficiency
            // 
            resources.ApplyResources(this.tabPageGasEfficiency, "tabPageGasEfficiency");
            this.tabPageGasEfficiency.Controls.Add(this.pnlTrends);
            this.tabPageGasEfficiency.Controls.Add(this.pnlGasEfficiency);
            this.tabPageGasEfficiency.Name = "tabPageGasEfficiency";
            this.toolTip.SetToolTip(this.tabPageGasEfficiency, resources.GetString("tabPageGasEfficiency.ToolTip"));
            this.tabPageGasEfficiency.UseVisualStyleBackColor = true;
            // 
            // pnlTrends
            // 
            resources.ApplyResources(this.pnlTrends, "pnlTrends");
            this.pnlTrends.Controls.Add(this.pnlEnergyInOptions);
            this.pnlTrends.Controls.Add(this.graphTrends);
            this.pnlTrends.Name = "pnlTrends";
            this.toolTip.SetToolTip(this.pnlTrends, resources.GetString("pnlTrends.ToolTip"));
            // 
            // pnlEnergyInOptions
            // 
            resources.ApplyResources(this.pnlEnergyInOptions, "pnlEnergyInOptions");
            this.pnlEnergyInOptions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlEnergyInOptions.Controls.Add(this.btnTrendsZoomOutAll);
            this.pnlEnergyInOptions.Controls.Add(this.pnlTrendsEnergyOut);
            this.pnlEnergyInOptions.Controls.Add(this.gprFilteredBy);
            this.pnlEnergyInOptions.Controls.Add(this.pnlTrendsEnergyIn);
            this.pnlEnergyInOptions.Controls.Add(this.btnEnergyInScaling);
            this.pnlEnergyInOptions.Name = "pnlEnergyInOptions";
            this.toolTip.SetToolTip(this.pnlEnergyInOptions, resources.GetString("pnlEnergyInOptions.ToolTip"));
            // 
            // btnTrendsZoomOutAll
            // 
            resources.ApplyResources(this.btnTrendsZoomOutAll, "btnTrendsZoomOutAll");
            this.btnTrendsZoomOutAll.ButtonType = Burners.Widgets.ButtonType.ZoomOutAll;
            this.btnTrendsZoomOutAll.Name = "btnTrendsZoomOutAll";
            this.toolTip.SetToolTip(this.btnTrendsZoomOutAll, resources.GetString("btnTrendsZoomOutAll.ToolTip"));
            this.btnTrendsZoomOutAll.VisualStyle = Burners.Widgets.ButtonStyle.Flat;
            this.btnTrendsZoomOutAll.Click += new System.EventHandler(this.btnTrendsZoomOutAll_Click);
            // 
            // pnlTrendsEnergyOut
            // 
            resources.ApplyResources(this.pnlTrendsEnergyOut, "pnlTrendsEnergyOut");
            this.pnlTrendsEnergyOut.BackColor = System.Drawing.Color.White;
            this.pnlTrendsEnergyOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTrendsEnergyOut.Controls.Add(this.ckbEnergyInSteelkWhPerTon);
            this.pnlTrendsEnergyOut.Controls.Add(this.ckbOffGasLosseskWhPerTon);
            this.pnlTrendsEnergyOut.Controls.Add(this.ckbWaterLosseskWhPerTon);
            this.pnlTrendsEnergyOut.Controls.Add(this.ckbEnergyInSlagkWhPerTon);
            this.pnlTrendsEnergyOut.Controls.Add(this.lblTrendsEnergyOut);
            this.pnlTrendsEnergyOut.Name = "pnlTrendsEnergyOut";
            this.toolTip.SetToolTip(this.pnlTrendsEnergyOut, resources.GetString("pnlTrendsEnergyOut.ToolTip"));
            // 
            // ckbEnergyInSteelkWhPerTon
            // 
            resources.ApplyResources(this.ckbEnergyInSteelkWhPerTon, "ckbEnergyInSteelkWhPerTon");
            this.ckbEnergyInSteelkWhPerTon.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbEnergyInSteelkWhPerTon.Checked = true;
            this.ckbEnergyInSteelkWhPerTon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbEnergyInSteelkWhPerTon.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbEnergyInSteelkWhPerTon.ForeColor = System.Drawing.Color.IndianRed;
            this.ckbEnergyInSteelkWhPerTon.Name = "ckbEnergyInSteelkWhPerTon";
            this.ckbEnergyInSteelkWhPerTon.Tag = "Energy.EnergyInSteelkWhPerTon";
            this.toolTip.SetToolTip(this.ckbEnergyInSteelkWhPerTon, resources.GetString("ckbEnergyInSteelkWhPerTon.ToolTip"));
            this.ckbEnergyInSteelkWhPerTon.UseVisualStyleBackColor = true;
            this.ckbEnergyInSteelkWhPerTon.Click += new System.EventHandler(this.ckbMetalOut_Click);
            // 
            // ckbOffGasLosseskWhPerTon
            // 
            resources.ApplyResources(this.ckbOffGasLosseskWhPerTon, "ckbOffGasLosseskWhPerTon");
            this.ckbOffGasLosseskWhPerTon.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbOffGasLosseskWhPerTon.Checked = true;
            this.ckbOffGasLosseskWhPerTon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbOffGasLosseskWhPerTon.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbOffGasLosseskWhPerTon.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ckbOffGasLosseskWhPerTon.Name = "ckbOffGasLosseskWhPerTon";
            this.ckbOffGasLosseskWhPerTon.Tag = "Energy.OffGasLosseskWhPerTon";
            this.toolTip.SetToolTip(this.ckbOffGasLosseskWhPerTon, resources.GetString("ckbOffGasLosseskWhPerTon.ToolTip"));
            this.ckbOffGasLosseskWhPerTon.UseVisualStyleBackColor = true;
            this.ckbOffGasLosseskWhPerTon.Click += new System.EventHandler(this.ckbOffGassOut_Click);
            // 
            // ckbWaterLosseskWhPerTon
            // 
            resources.ApplyResources(this.ckbWaterLosseskWhPerTon, "ckbWaterLosseskWhPerTon");
            this.ckbWaterLosseskWhPerTon.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbWaterLosseskWhPerTon.Checked = true;
            this.ckbWaterLosseskWhPerTon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbWaterLosseskWhPerTon.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbWaterLosseskWhPerTon.ForeColor = System.Drawing.Color.MediumOrchid;
            this.ckbWaterLosseskWhPerTon.Name = "ckbWaterLosseskWhPerTon";
            this.ckbWaterLosseskWhPerTon.Tag = "Energy.WaterLosseskWhPerTon";
            this.toolTip.SetToolTip(this.ckbWaterLosseskWhPerTon, resources.GetString("ckbWaterLosseskWhPerTon.ToolTip"));
            this.ckbWaterLosseskWhPerTon.UseVisualStyleBackColor = true;
            this.ckbWaterLosseskWhPerTon.Click += new System.EventHandler(this.ckbWaterLossesOut_Click);
            // 
            // ckbEnergyInSlagkWhPerTon
            // 
            resources.ApplyResources(this.ckbEnergyInSlagkWhPerTon, "ckbEnergyInSlagkWhPerTon");
            this.ckbEnergyInSlagkWhPerTon.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbEnergyInSlagkWhPerTon.Checked = true;
            this.ckbEnergyInSlagkWhPerTon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbEnergyInSlagkWhPerTon.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbEnergyInSlagkWhPerTon.ForeColor = System.Drawing.Color.Green;
            this.ckbEnergyInSlagkWhPerTon.Name = "ckbEnergyInSlagkWhPerTon";
            this.ckbEnergyInSlagkWhPerTon.Tag = "Energy.EnergyInSlagkWhPerTon";
            this.toolTip.SetToolTip(this.ckbEnergyInSlagkWhPerTon, resources.GetString("ckbEnergyInSlagkWhPerTon.ToolTip"));
            this.ckbEnergyInSlagkWhPerTon.UseVisualStyleBackColor = true;
            this.ckbEnergyInSlagkWhPerTon.Click += new System.EventHandler(this.ckbSlagOut_Click);
            // 
            // lblTrendsEnergyOut
            // 
            resources.ApplyResources(this.lblTrendsEnergyOut, "lblTrendsEnergyOut");
            this.lblTrendsEnergyOut.BackColor = System.Drawing.Color.Gainsboro;
            this.lblTrendsEnergyOut.BackColor2 = System.Drawing.Color.White;
            this.lblTrendsEnergyOut.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTrendsEnergyOut.Name = "lblTrendsEnergyOut";
            this.toolTip.SetToolTip(this.lblTrendsEnergyOut, resources.GetString("lblTrendsEnergyOut.ToolTip"));
            // 
            // gprFilteredBy
            // 
            resources.ApplyResources(this.gprFilteredBy, "gprFilteredBy");
            this.gprFilteredBy.Controls.Add(this.btnCustom);
            this.gprFilteredBy.Controls.Add(this.btnYTD);
            this.gprFilteredBy.Controls.Add(this.btnMTD);
            this.gprFilteredBy.Controls.Add(this.btnWTD);
            this.gprFilteredBy.Controls.Add(this.btnToday);
            this.gprFilteredBy.ForeColor = System.Drawing.Color.Gray;
            this.gprFilteredBy.Name = "gprFilteredBy";
            this.gprFilteredBy.TabStop = false;
            this.toolTip.SetToolTip(this.gprFilteredBy, resources.GetString("gprFilteredBy.ToolTip"));
            // 
            // btnCustom
            // 
            resources.ApplyResources(this.btnCustom, "btnCustom");
            this.btnCustom.Name = "btnCustom";
            this.btnCustom.Tag = "Custom";
            this.toolTip.SetToolTip(this.btnCustom, resources.GetString("btnCustom.ToolTip"));
            this.btnCustom.VisualStyle = Burners.Widgets.ButtonStyle.Default;
            this.btnCustom.Click += new System.EventHandler(this.TimeSpan_Click);
            // 
            // btnYTD
            // 
            resources.ApplyResources(this.btnYTD, "btnYTD");
            this.btnYTD.Name = "btnYTD";
            this.btnYTD.Tag = "YTD";
            this.toolTip.SetToolTip(this.btnYTD, resources.GetString("btnYTD.ToolTip"));
            this.btnYTD.VisualStyle = Burners.Widgets.ButtonStyle.Default;
            this.btnYTD.Click += new System.EventHandler(this.TimeSpan_Click);
            // 
            // btnMTD
            // 
            resources.ApplyResources(this.btnMTD, "btnMTD");
            this.btnMTD.Name = "btnMTD";
            this.btnMTD.Tag = "MTD";
            this.toolTip.SetToolTip(this.btnMTD, resources.GetString("btnMTD.ToolTip"));
            this.btnMTD.VisualStyle = Burners.Widgets.ButtonStyle.Default;
            this.btnMTD.Click += new System.EventHandler(this.TimeSpan_Click);
            // 
            // btnWTD
            // 
            resources.ApplyResources(this.btnWTD, "btnWTD");
            this.btnWTD.Name = "btnWTD";
            this.btnWTD.Tag = "WTD";
            this.toolTip.SetToolTip(this.btnWTD, resources.GetString("btnWTD.ToolTip"));
            this.btnWTD.VisualStyle = Burners.Widgets.ButtonStyle.Default;
            this.btnWTD.Click += new System.EventHandler(this.TimeSpan_Click);
            // 
            // btnToday
            // 
            resources.ApplyResources(this.btnToday, "btnToday");
            this.btnToday.Name = "btnToday";
            this.btnToday.Tag = "Today";
            this.toolTip.SetToolTip(this.btnToday, resources.GetString("btnToday.ToolTip"));
            this.btnToday.VisualStyle = Burners.Widgets.ButtonStyle.Selected;
            this.btnToday.Click += new System.EventHandler(this.TimeSpan_Click);
            // 
            // pnlTrendsEnergyIn
            // 
            resources.ApplyResources(this.pnlTrendsEnergyIn, "pnlTrendsEnergyIn");
            this.pnlTrendsEnergyIn.BackColor = System.Drawing.Color.White;
            this.pnlTrendsEnergyIn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTrendsEnergyIn.Controls.Add(this.ckbElectricalkWhPerTon);
            this.pnlTrendsEnergyIn.Controls.Add(this.ckbChemicalkWhPerTon);
            this.pnlTrendsEnergyIn.Controls.Add(this.lblTrendsEnergyIn);
            this.pnlTrendsEnergyIn.Name = "pnlTrendsEnergyIn";
            this.toolTip.SetToolTip(this.pnlTrendsEnergyIn, resources.GetString("pnlTrendsEnergyIn.ToolTip"));
            // 
            // ckbElectricalkWhPerTon
            // 
            resources.ApplyResources(this.ckbElectricalkWhPerTon, "ckbElectricalkWhPerTon");
            this.ckbElectricalkWhPerTon.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbElectricalkWhPerTon.Checked = true;
            this.ckbElectricalkWhPerTon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbElectricalkWhPerTon.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbElectricalkWhPerTon.ForeColor = System.Drawing.Color.Blue;
            this.ckbElectricalkWhPerTon.Name = "ckbElectricalkWhPerTon";
            this.ckbElectricalkWhPerTon.Tag = "Energy.ElectricalkWhPerTon";
            this.toolTip.SetToolTip(this.ckbElectricalkWhPerTon, resources.GetString("ckbElectricalkWhPerTon.ToolTip"));
            this.ckbElectricalkWhPerTon.UseVisualStyleBackColor = true;
            this.ckbElectricalkWhPerTon.Click += new System.EventHandler(this.ckbElectricalEnergyIn_Click);
            // 
            // ckbChemicalkWhPerTon
            // 
            resources.ApplyResources(this.ckbChemicalkWhPerTon, "ckbChemicalkWhPerTon");
            this.ckbChemicalkWhPerTon.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbChemicalkWhPerTon.Checked = true;
            this.ckbChemicalkWhPerTon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbChemicalkWhPerTon.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbChemicalkWhPerTon.ForeColor = System.Drawing.Color.Red;
            this.ckbChemicalkWhPerTon.Name = "ckbChemicalkWhPerTon";
            this.ckbChemicalkWhPerTon.Tag = "Energy.ChemicalkWhPerTon";
            this.toolTip.SetToolTip(this.ckbChemicalkWhPerTon, resources.GetString("ckbChemicalkWhPerTon.ToolTip"));
            this.ckbChemicalkWhPerTon.UseVisualStyleBackColor = true;
            this.ckbChemicalkWhPerTon.Click += new System.EventHandler(this.ckbChemicalEnergyIn_Click);
            // 
            // lblTrendsEnergyIn
            // 
            resources.ApplyResources(this.lblTrendsEnergyIn, "lblTrendsEnergyIn");
            this.lblTrendsEnergyIn.BackColor = System.Drawing.Color.Gainsboro;
            this.lblTrendsEnergyIn.BackColor2 = System.Drawing.Color.White;
            this.lblTrendsEnergyIn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTrendsEnergyIn.Name = "lblTrendsEnergyIn";
            this.toolTip.SetToolTip(this.lblTrendsEnergyIn, resources.GetString("lblTrendsEnergyIn.ToolTip"));
            // 
            // btnEnergyInScaling
            // 
            resources.ApplyResources(this.btnEnergyInScaling, "btnEnergyInScaling");
            this.btnEnergyInScaling.ButtonType = Burners.Widgets.ButtonType.Scaling;
            this.btnEnergyInScaling.Name = "btnEnergyInScaling";
            this.toolTip.SetToolTip(this.btnEnergyInScaling, resources.GetString("btnEnergyInScaling.ToolTip"));
            this.btnEnergyInScaling.VisualStyle = Burners.Widgets.ButtonStyle.Flat;
            this.btnEnergyInScaling.Click += new System.EventHandler(this.btnEnergyInScaling_Click);
            // 
            // graphTrends
            // 
            resources.ApplyResources(this.graphTrends, "graphTrends");
            this.graphTrends.ForeColor = System.Drawing.Color.Black;
            this.graphTrends.IsEnableWheelZoom = true;
            this.graphTrends.IsEnableZoom = true;
            this.graphTrends.Name = "graphTrends";
            this.graphTrends.ShowTitle = false;
            this.toolTip.SetToolTip(this.graphTrends, resources.GetString("graphTrends.ToolTip"));
            this.graphTrends.VarsManager = null;
            this.graphTrends.XAxisPath = "Timestamp";
            this.graphTrends.XAxisTitle = "";
            this.graphTrends.XAxixLabels = null;
            this.graphTrends.ZAxisPath = null;
            this.graphTrends.ZoomStackChanged += new System.EventHandler(this.graphTrends_ZoomStackChanged);
            // 
            // pnlGasEfficiency
            // 
            resources.ApplyResources(this.pnlGasEfficiency, "pnlGasEfficiency");
            this.pnlGasEfficiency.Controls.Add(this.pnlGasEfficiencyOpts);
            this.pnlGasEfficiency.Controls.Add(this.dplyMeltingGas);
            this.pnlGasEfficiency.Controls.Add(this.dplyMeltingO2GasRatio);
            this.pnlGasEfficiency.Controls.Add(this.dplyMeltingEnergyIn);
            this.pnlGasEfficiency.Controls.Add(this.dplyMeltingTime);
            this.pnlGasEfficiency.Controls.Add(this.lblMelting);
            this.pnlGasEfficiency.Controls.Add(this.dplyPreheatGas);
            this.pnlGasEfficiency.Controls.Add(this.lblGas);
            this.pnlGasEfficiency.Controls.Add(this.dplyPreheatO2GasRatio);
            this.pnlGasEfficiency.Controls.Add(this.lblO2GasRAtio);
            this.pnlGasEfficiency.Controls.Add(this.dplyPreheatEnergyIn);
            this.pnlGasEfficiency.Controls.Add(this.lblGasEffEnergyIn);
            this.pnlGasEfficiency.Controls.Add(this.dplyPreheatTime);
            this.pnlGasEfficiency.Controls.Add(this.lblTime);
            this.pnlGasEfficiency.Controls.Add(this.lblPreheat);
            this.pnlGasEfficiency.Controls.Add(this.graphGasEfficiency);
            this.pnlGasEfficiency.Name = "pnlGasEfficiency";
            this.toolTip.SetToolTip(this.pnlGasEfficiency, resources.GetString("pnlGasEfficiency.ToolTip"));
            // 
            // pnlGasEfficiencyOpts
            // 
            resources.ApplyResources(this.pnlGasEfficiencyOpts, "pnlGasEfficiencyOpts");
            this.pnlGasEfficiencyOpts.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlGasEfficiencyOpts.Controls.Add(this.ckbHeatEnergyFit);
            this.pnlGasEfficiencyOpts.Controls.Add(this.btnGasEfficiencyZoomOutAll);
            this.pnlGasEfficiencyOpts.Controls.Add(this.cmbXAxis);
            this.pnlGasEfficiencyOpts.Controls.Add(this.btnGasEfficiencyScaling);
            this.pnlGasEfficiencyOpts.Controls.Add(this.ckbHeatEnergy);
            this.pnlGasEfficiencyOpts.Controls.Add(this.lblXAxis);
            this.pnlGasEfficiencyOpts.Name = "pnlGasEfficiencyOpts";
            this.toolTip.SetToolTip(this.pnlGasEfficiencyOpts, resources.GetString("pnlGasEfficiencyOpts.ToolTip"));
            // 
            // ckbHeatEnergyFit
            // 
            resources.ApplyResources(this.ckbHeatEnergyFit, "ckbHeatEnergyFit");
            this.ckbHeatEnergyFit.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbHeatEnergyFit.Checked = true;
            this.ckbHeatEnergyFit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbHeatEnergyFit.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbHeatEnergyFit.ForeColor = System.Drawing.Color.Red;
            this.ckbHeatEnergyFit.Name = "ckbHeatEnergyFit";
            this.ckbHeatEnergyFit.Tag = "GasEnergyFitY";
            this.toolTip.SetToolTip(this.ckbHeatEnergyFit, resources.GetString("ckbHeatEnergyFit.ToolTip"));
            this.ckbHeatEnergyFit.UseVisualStyleBackColor = true;
            this.ckbHeatEnergyFit.Click += new System.EventHandler(this.ckbHeatEnergyFit_Click);
            // 
            // btnGasEfficiencyZoomOutAll
            // 
            resources.ApplyResources(this.btnGasEfficiencyZoomOutAll, "btnGasEfficiencyZoomOutAll");
            this.btnGasEfficiencyZoomOutAll.ButtonType = Burners.Widgets.ButtonType.ZoomOutAll;
            this.btnGasEfficiencyZoomOutAll.Name = "btnGasEfficiencyZoomOutAll";
            this.toolTip.SetToolTip(this.btnGasEfficiencyZoomOutAll, resources.GetString("btnGasEfficiencyZoomOutAll.ToolTip"));
            this.btnGasEfficiencyZoomOutAll.VisualStyle = Burners.Widgets.ButtonStyle.Flat;
            this.btnGasEfficiencyZoomOutAll.Click += new System.EventHandler(this.btnGasEfficiencyZoomOutAll_Click);
            // 
            // cmbXAxis
            // 
            resources.ApplyResources(this.cmbXAxis, "cmbXAxis");
            this.cmbXAxis.BackColor = System.Drawing.Color.Navy;
            this.cmbXAxis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbXAxis.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbXAxis.DropDownHeight = 200;
            this.cmbXAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXAxis.DropDownWidth = 100;
            this.cmbXAxis.ForeColor = System.Drawing.Color.White;
            this.cmbXAxis.Name = "cmbXAxis";
            this.toolTip.SetToolTip(this.cmbXAxis, resources.GetString("cmbXAxis.ToolTip"));
            // 
            // btnGasEfficiencyScaling
            // 
            resources.ApplyResources(this.btnGasEfficiencyScaling, "btnGasEfficiencyScaling");
            this.btnGasEfficiencyScaling.ButtonType = Burners.Widgets.ButtonType.Scaling;
            this.btnGasEfficiencyScaling.Name = "btnGasEfficiencyScaling";
            this.toolTip.SetToolTip(this.btnGasEfficiencyScaling, resources.GetString("btnGasEfficiencyScaling.ToolTip"));
            this.btnGasEfficiencyScaling.VisualStyle = Burners.Widgets.ButtonStyle.Flat;
            this.btnGasEfficiencyScaling.Click += new System.EventHandler(this.btnGasEfficiencyScaling_Click);
            // 
            // ckbHeatEnergy
            // 
            resources.ApplyResources(this.ckbHeatEnergy, "ckbHeatEnergy");
            this.ckbHeatEnergy.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbHeatEnergy.Checked = true;
            this.ckbHeatEnergy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbHeatEnergy.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbHeatEnergy.ForeColor = System.Drawing.Color.MediumBlue;
            this.ckbHeatEnergy.Name = "ckbHeatEnergy";
            this.ckbHeatEnergy.Tag = "OperkWhTon";
            this.toolTip.SetToolTip(this.ckbHeatEnergy, resources.GetString("ckbHeatEnergy.ToolTip"));
            this.ckbHeatEnergy.UseVisualStyleBackColor = true;
            this.ckbHeatEnergy.Click += new System.EventHandler(this.ckbHeatEnergy_Click);
            // 
            // lblXAxis
            // 
            resources.ApplyResources(this.lblXAxis, "lblXAxis");
            this.lblXAxis.Name = "lblXAxis";
            this.toolTip.SetToolTip(this.lblXAxis, resources.GetString("lblXAxis.ToolTip"));
            // 
            // dplyMeltingGas
            // 
            resources.ApplyResources(this.dplyMeltingGas, "dplyMeltingGas");
            this.dplyMeltingGas.DataSourcePath = "Energy.GasMelting";
            this.dplyMeltingGas.Name = "dplyMeltingGas";
            this.dplyMeltingGas.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyMeltingO2GasRatio
            // 
            resources.ApplyResources(this.dplyMeltingO2GasRatio, "dplyMeltingO2GasRatio");
            this.dplyMeltingO2GasRatio.DataSourcePath = "Energy.O2RatioMelting";
            this.dplyMeltingO2GasRatio.Name = "dplyMeltingO2GasRatio";
            this.dplyMeltingO2GasRatio.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyMeltingEnergyIn
            // 
            resources.ApplyResources(this.dplyMeltingEnergyIn, "dplyMeltingEnergyIn");
            this.dplyMeltingEnergyIn.DataSourcePath = "Energy.GasEnergyMelting";
            this.dplyMeltingEnergyIn.Name = "dplyMeltingEnergyIn";
            this.dplyMeltingEnergyIn.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyMeltingTime
            // 
            resources.ApplyResources(this.dplyMeltingTime, "dplyMeltingTime");
            this.dplyMeltingTime.DataSourcePath = "Energy.MeltingTime";
            this.dplyMeltingTime.Name = "dplyMeltingTime";
            this.dplyMeltingTime.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblMelting
            // 
            resources.ApplyResources(this.lblMelting, "lblMelting");
            this.lblMelting.Name = "lblMelting";
            this.toolTip.SetToolTip(this.lblMelting, resources.GetString("lblMelting.ToolTip"));
            // 
            // dplyPreheatGas
            // 
            resources.ApplyResources(this.dplyPreheatGas, "dplyPreheatGas");
            this.dplyPreheatGas.DataSourcePath = "Energy.GasPreheat";
            this.dplyPreheatGas.Name = "dplyPreheatGas";
            this.dplyPreheatGas.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblGas
            // 
            resources.ApplyResources(this.lblGas, "lblGas");
            this.lblGas.Name = "lblGas";
            this.toolTip.SetToolTip(this.lblGas, resources.GetString("lblGas.ToolTip"));
            // 
            // dplyPreheatO2GasRatio
            // 
            resources.ApplyResources(this.dplyPreheatO2GasRatio, "dplyPreheatO2GasRatio");
            this.dplyPreheatO2GasRatio.DataSourcePath = "Energy.O2RatioPreheat";
            this.dplyPreheatO2GasRatio.Name = "dplyPreheatO2GasRatio";
            this.dplyPreheatO2GasRatio.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblO2GasRAtio
            // 
            resources.ApplyResources(this.lblO2GasRAtio, "lblO2GasRAtio");
            this.lblO2GasRAtio.Name = "lblO2GasRAtio";
            this.toolTip.SetToolTip(this.lblO2GasRAtio, resources.GetString("lblO2GasRAtio.ToolTip"));
            // 
            // dplyPreheatEnergyIn
            // 
            resources.ApplyResources(this.dplyPreheatEnergyIn, "dplyPreheatEnergyIn");
            this.dplyPreheatEnergyIn.DataSourcePath = "Energy.GasEnergyPreheat";
            this.dplyPreheatEnergyIn.Name = "dplyPreheatEnergyIn";
            this.dplyPreheatEnergyIn.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblGasEffEnergyIn
            // 
            resources.ApplyResources(this.lblGasEffEnergyIn, "lblGasEffEnergyIn");
            this.lblGasEffEnergyIn.Name = "lblGasEffEnergyIn";
            this.toolTip.SetToolTip(this.lblGasEffEnergyIn, resources.GetString("lblGasEffEnergyIn.ToolTip"));
            // 
            // dplyPreheatTime
            // 
            resources.ApplyResources(this.dplyPreheatTime, "dplyPreheatTime");
            this.dplyPreheatTime.DataSourcePath = "Energy.PreheatTime";
            this.dplyPreheatTime.Name = "dplyPreheatTime";
            this.dplyPreheatTime.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblTime
            // 
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.Name = "lblTime";
            this.toolTip.SetToolTip(this.lblTime, resources.GetString("lblTime.ToolTip"));
            // 
            // lblPreheat
            // 
            resources.ApplyResources(this.lblPreheat, "lblPreheat");
            this.lblPreheat.Name = "lblPreheat";
            this.toolTip.SetToolTip(this.lblPreheat, resources.GetString("lblPreheat.ToolTip"));
            // 
            // graphGasEfficiency
            // 
            resources.ApplyResources(this.graphGasEfficiency, "graphGasEfficiency");
            this.graphGasEfficiency.IsEnableWheelZoom = true;
            this.graphGasEfficiency.IsEnableZoom = true;
            this.graphGasEfficiency.Name = "graphGasEfficiency";
            this.graphGasEfficiency.ShowTitle = false;
            this.toolTip.SetToolTip(this.graphGasEfficiency, resources.GetString("graphGasEfficiency.ToolTip"));
            this.graphGasEfficiency.VarsManager = null;
            this.graphGasEfficiency.XAxisPath = "Timestamp";
            this.graphGasEfficiency.XAxisTitle = "";
            this.graphGasEfficiency.XAxisType = ZedGraph.AxisType.Linear;
            this.graphGasEfficiency.XAxixLabels = null;
            this.graphGasEfficiency.XTickValuesFormat = "0.##";
            this.graphGasEfficiency.ZAxisPath = null;
            this.graphGasEfficiency.ZoomStackChanged += new System.EventHandler(this.graphGasEfficiency_ZoomStackChanged);
            // 
            // tmrGasEfficiency
            // 
            this.tmrGasEfficiency.Interval = 10000;
            // 
            // EnergyBalance
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tabControl);
            this.Name = "EnergyBalance";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.tabControl.ResumeLayout(false);
            this.tabPageEnergyInOut.ResumeLayout(false);
            this.pnlEnergyOut.ResumeLayout(false);
            this.pnlEnergyOutPlus.ResumeLayout(false);
            this.pnlEnergyOutPlus.PerformLayout();
            this.pnlEnergyIn.ResumeLayout(false);
            this.pnlEnergyInPlus.ResumeLayout(false);
            this.tabPageGasEfficiency.ResumeLayout(false);
            this.pnlTrends.ResumeLayout(false);
            this.pnlEnergyInOptions.ResumeLayout(false);
            this.pnlTrendsEnergyOut.ResumeLayout(false);
            this.pnlTrendsEnergyOut.PerformLayout();
            this.gprFilteredBy.ResumeLayout(false);
            this.pnlTrendsEnergyIn.ResumeLayout(false);
            this.pnlTrendsEnergyIn.PerformLayout();
            this.pnlGasEfficiency.ResumeLayout(false);
            this.pnlGasEfficiencyOpts.ResumeLayout(false);
            this.pnlGasEfficiencyOpts.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
