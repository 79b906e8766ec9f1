/*
 * Hosts a trend chart of heats in a dialog, with a date range panel that asks the data source for
 * new data. The constructor builds the chart, a hidden working-state overlay and the date panel
 * from the supplied data source and saved model. The Load handler then feeds the data source to
 * the chart, restyles the saved pencils according to the model's ViewAs property, and applies
 * them. Picking a new range only sends an asynchronous request to the data source.
 */
using System;
using System.Windows.Forms;
using Burners.UI.Compounds;
using Burners.UI.Model;
using Burners.Data.Entities;
using Burners.Widgets;
using Burners.LogPackage;
using Kernel.Message;

namespace Burners.UI.Dialogs
{
    public partial class HeatsTrendsDialog : Form
    {
        /// <summary>
        /// Source name handed to the chart control when it is created.
        /// </summary>
        public const string PencilsSourceName = "HeatsTrendsPencilSetCollections";
        private IVarsManager _varsManager;
        private CustomChartControl _chart;
        private WorkingStateControl _wsc = new WorkingStateControl();
        private ChartMementoModel _mementoModel;
        private HeatsTrendsChartDataSource _chartDataSoruce;
        private Composite _heatsTrendsMementoModel;

        /// <summary>
        /// Private, so the form is built only through the public constructor, which chains here for
        /// InitializeComponent.
        /// </summary>
        private HeatsTrendsDialog()
        {
            InitializeComponent();
        }

        public HeatsTrendsDialog(IVarsManager varsManager, HeatsTrendsChartDataSource dataSource, Composite heatTrendsModel)
            : this()
        {
            _varsManager = varsManager;
            _chartDataSoruce = dataSource;
            _heatsTrendsMementoModel = heatTrendsModel;
            // The saved chart state lives under the "ChartMomento" key of the supplied model; the
            // cast throws if that entry holds a non-Composite value.
            _mementoModel = new ChartMementoModel((Composite)heatTrendsModel["ChartMomento"]);

            this.Controls.Add(_wsc);
            _wsc.Dock = DockStyle.Fill;
            _wsc.BringToFront();
            // Added on top of the form and docked to fill it, but hidden, so it covers the dialog
            // only when made visible.
            _wsc.Visible = false;

            _chart = new CustomChartControl(_varsManager, PencilsSourceName, true, CustomChartControl.CustomChartControlOptions.None);
            _chart.VisualPencilFlags = PencilSetShowFlags.ShowRemovePencilSet |
                                        PencilSetShowFlags.ShowRemovePencil |
                                        PencilSetShowFlags.ShowPencilCaption |
                                        PencilSetShowFlags.ShowPreviewPanel;
            _chart.Dock = DockStyle.Fill;
            _chart.BringToFront();
            _chart.IsHeaderVisible = false;
            _chart.IsStatusBarVisible = false;
            _chart.IsFilteringVisible = false;
            _chart.RightAutoScroll = true;
            _chart.AllowUpdateInstancesView = true;
            _chart.SubscribeUpdateLoop();

            this.pnlChart.Controls.Add(_chart);

            // The panel starts on the data source's current range; the handler is attached only
            // after these assignments.
            this.dateRangePanel.From = _chartDataSoruce.DateRange.From;
            this.dateRangePanel.To = _chartDataSoruce.DateRange.To;
            this.dateRangePanel.DateRangeSelected += new DateRangeSelectedHandler(dateRangePanel_DateRangeSelected);

            _chart.UpdateView();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void HeatsTrendsDialog_Load(object sender, EventArgs e)
        {
            _chart.LoadData(_chartDataSoruce);

            // The stored value is unboxed to int and then cast to the enum, so the property must
            // hold an int.
            HeatsTrends.ViewAsEnum viewAs = (HeatsTrends.ViewAsEnum)(int)_heatsTrendsMementoModel.Properties["ViewAs"];

            //pencilsets
            PencilSetCollection collection = new PencilSetCollection();
            // Each saved set is rebuilt into a new collection rather than changed in place,
            // because _mementoModel.PencilSets is being enumerated here; the swap happens after
            // the loop.
            foreach (PencilSet pencilSet in _mementoModel.PencilSets)
            {
                PencilSet currPencilSet = new PencilSet(pencilSet.Id, pencilSet.VarConfig);

                foreach (string path in pencilSet.Paths)
                {
                    // The existing pencil is looked up only to keep its line colour; for a ViewAs
                    // value outside the three cases, it is added unchanged.
                    Pencil pencil = _mementoModel.PencilSets[pencilSet.Id][path];
                    switch (viewAs)
                    {
                        case HeatsTrends.ViewAsEnum.Line:
                            pencil = Pencil.CreateLineTrend(path, pencil.Line.Color);
                            break;
                        case HeatsTrends.ViewAsEnum.Symbol:
                            // The symbol-only view uses diamond markers.
                            pencil = Pencil.CreateSymbolScater(path, pencil.Line.Color, ZedGraph.SymbolType.Diamond);
                            break;
                        case HeatsTrends.ViewAsEnum.LineAndSymbol:
                            pencil = Pencil.CreateSymbolLineTrend(path, pencil.Line.Color);
                            break;
                    }
                    currPencilSet.Add(pencil);
                }

                collection.Add(currPencilSet);
            }

            // Replaces the saved sets with the restyled copies, each keeping its Id and VarConfig,
            // before the chart loads the model.
            _mementoModel.PencilSets.Clear();
            _mementoModel.PencilSets.AddRange(collection);

            _chart.LoadMementoModel(_mementoModel);
        }

        private void dateRangePanel_DateRangeSelected(object sender, DateRangeSelectedEventArg e)
        {
            Composite newCriteriaMemento = new Composite();
            newCriteriaMemento.Properties.Add("FromDateTime", e.DateRange.From);
            newCriteriaMemento.Properties.Add("ToDateTime", e.DateRange.To);

            // Only the new From and To values are sent; the two remaining arguments are null.
            _chartDataSoruce.RequestDataAsync(newCriteriaMemento, null, null);
        }
    }
}
