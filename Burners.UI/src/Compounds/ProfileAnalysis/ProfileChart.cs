/*
 * Draws one chart of an analysis profile under a header panel. UpdateChart rebuilds the
 * CustomZedGraph from scratch: it loads every filtered serie of the source and picks the X axis by
 * chart type. It then adds one axis per pencil set and one curve per checked pencil, which
 * AddCurve shapes into plain curves, histogram counts, per-bin aggregates or Z-coloured points.
 * Regression, the XYColor colour range and the rulers come after the curves, because they read the
 * X path, curve list and scales set there. SuspendRefresh and ResumeRefresh nest through a
 * counter, so a batch of changes redraws once. Rulers are kept as (ruler, axis title) pairs, drawn
 * as tagged line objects on every invalidation, and created or dragged by the mouse handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Burners.Data.Entities;
using Burners.LogPackage;
using Burners.UI.Model;
using Burners.UI.Properties;
using Burners.Widgets;
using Burners.Widgets.CustomZedGraph;
using SYNOLIO.Utilities;
using ZedGraph;

namespace Burners.UI.Compounds.ProfileAnalysis
{
    /// <summary>
    /// Tells which ruler was moved.
    /// </summary>
    public delegate void RulerDraggedEventHandler(object sender, Ruler ruler);

    /// <summary>
    /// One chart of an analysis profile: the chart memento (type, X/Z paths, pencil sets,
    /// regression, bins, group-by) drawn from the filtered series of its data source. A header
    /// holds the title (double-click to rename) and the copy, maximize and close buttons; a click
    /// anywhere selects the chart. On a time axis a right click adds a ruler, which can be dragged.
    /// </summary>
    public class ProfileChart : UserControl
    {
        /// <summary>
        /// Prefixes of the names given to derived series, such as "Histogram[P]" for path P, which
        /// keep them apart from the source's own serie names.
        /// </summary>
        private const string HistogramPrefix = "Histogram";
        private const string RegressionPrefix = "Regression";

        private Panel pnlHeader;
        private System.Windows.Forms.Label lblTitle;
        private Button btnCopy;
        private Button btnMaximize;
        private Button btnClose;
        private CustomZedGraph graph;

        /// <summary>
        /// Nesting depth of SuspendRefresh calls, and UpdateChart does nothing while it is above
        /// zero.
        /// </summary>
        private int _suspendRefresh;
        private bool _maximized;
        /// <summary>
        /// Each ruler is kept with the title of its axis, where a null or empty title or the
        /// current X path means the X axis. The same ruler added twice is drawn twice.
        /// </summary>
        private readonly List<KeyValuePair<Ruler, string>> _rulers = new List<KeyValuePair<Ruler, string>>();
        /// <summary>
        /// The ruler picked by a left press, kept until the release. Non-null means a drag is in
        /// progress.
        /// </summary>
        private Ruler _draggedRuler;

        public event EventHandler ProfileChartSelected;
        public event EventHandler ChartTitleChanged;
        public event EventHandler ChartClosed;
        public event EventHandler ChartCopied;
        public event EventHandler ChartMaximized;
        public event EventHandler ChartMinimized;
        public event EventHandler ChartMementoChanged;
        public event EventHandler<RulerCreatedEventArg> TimestampRulerCreated;
        public event RulerDraggedEventHandler RulerDragged;

        public ProfileChart(IChartMemento chartMemento, IChartDataSource dataSource)
        {
            InitializeComponent();
            ChartMemento = chartMemento;
            DataSource = dataSource;
            // The graph reads variable configuration from the same manager as the source.
            graph.VarsManager = dataSource.VarsManager;
            lblTitle.Text = chartMemento.Title;
        }

        #region Properties

        public CustomZedGraph Chart
        {
            get { return graph; }
        }

        public IChartMemento ChartMemento { get; private set; }

        public IChartDataSource DataSource { get; private set; }

        /// <summary>
        /// The X path before the last change (its axis settings are dropped on the next update).
        /// </summary>
        public string LastXAxisPath { get; set; }

        public string LastZAxisPath { get; set; }

        public Color TitleBackColor
        {
            get { return pnlHeader.BackColor; }
            set { pnlHeader.BackColor = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Raised by clicks on the header or title and by every mouse press in the graph.
        /// </summary>
        public void PerformSelectChart()
        {
            if (ProfileChartSelected != null) { ProfileChartSelected(this, EventArgs.Empty); }
        }

        /// <summary>
        /// The settings of the memento given replace those of the chart.
        /// </summary>
        public void SetChartMemento(IChartMemento chartMemento)
        {
            // The chart keeps its own memento object and takes the values of the one given, and no
            // redraw happens here.
            ChartMemento.SetValues(chartMemento);
            lblTitle.Text = ChartMemento.Title;
            if (ChartMementoChanged != null) { ChartMementoChanged(this, EventArgs.Empty); }
        }

        public void SuspendRefresh()
        {
            _suspendRefresh++;
        }

        public void ResumeRefresh()
        {
            // The counter never goes below zero, and each call that leaves it at zero redraws:
            // Suspend, Suspend, Resume, Resume draws once, at the last call, and an unmatched
            // Resume draws at once.
            if (_suspendRefresh > 0) { _suspendRefresh--; }
            if (_suspendRefresh == 0) { UpdateChart(); }
        }

        /// <summary>
        /// The pencils of the paths are added to the pencil set of the id (made when missing).
        /// </summary>
        public void AddPencil(string psetId, string[] paths)
        {
            PencilSet pset;
            if (ChartMemento.PencilSets.Contains(psetId))
            {
                pset = ChartMemento.PencilSets[psetId];
            }
            else
            {
                // A new set takes the source's variable configuration of the same id when there is
                // one, otherwise the PencilSet defaults.
                IVarConfigurable config = DataSource.VarsManager != null && DataSource.VarsManager.Contains(psetId) ? DataSource.VarsManager[psetId] : null;
                pset = config != null ? new PencilSet(psetId, config) : new PencilSet(psetId);
                ChartMemento.PencilSets.Add(pset);
            }
            foreach (string path in paths)
            {
                // A path already in the set is skipped, so adding it twice makes no second pencil.
                if (pset[path] == null)
                {
                    Pencil pencil = new Pencil(path);
                    // A scatter shows symbols only, a trend lines only, and other types show both.
                    pencil.Line.IsVisible = ChartMemento.ChartType != ChartType.Scatter;
                    pencil.Symbol.IsVisible = ChartMemento.ChartType != ChartType.Trend;
                    pset.Add(pencil);
                }
            }
        }

        /// <summary>
        /// Removes every curve and axis; UpdateChart draws them again from the memento.
        /// </summary>
        public void ClearCurves()
        {
            graph.ClearAxis();
        }

        public void ShowAxis(PencilSet pset)
        {
            // The axis title is the translated pencil set id, and the set goes along so the graph
            // can apply its settings.
            string title = Util.Translate(Variables.ResourceManager, pset.Id);
            if (pset.IsY2Axis)
            {
                graph.AddY2Axis(title, pset);
            }
            else
            {
                graph.AddYAxis(title, pset);
            }
        }

        public void HideAxis(PencilSet pset)
        {
            graph.RemoveAxis(pset.Id);
            graph.UpdateView();
        }

        public void HideCurve(PencilSet pset, string path)
        {
            graph.RemoveCurve(pset.Id, path);
            // The discretized serie of a distribution chart is removed too, so the hidden path
            // leaves no curve under either name.
            graph.RemoveCurve(Util.EncodeDiscretizedName(path));
            graph.UpdateView();
        }

        public void RemoveHistogramPencil(string path)
        {
            // Removes the bar curve that AddCurve draws for the path in a histogram.
            graph.RemoveCurve(HistogramName(path));
        }

        public void SetHistogramPencilPreferences(string path, Pencil pencil)
        {
            graph.SetCurvePreferences(HistogramName(path), pencil);
        }

        /// <summary>
        /// The scales of the memento's pencil sets are applied to their axes.
        /// </summary>
        public void SetScales(IChartMemento chartMemento)
        {
            foreach (PencilSet pset in chartMemento.PencilSets)
            {
                graph.SetAxisConfiguration(pset);
            }
            graph.UpdateView();
        }

        public void ShowRegression(string path, FitType fitType, Color color)
        {
            // Any earlier fit of the path is removed first, so a second call replaces the fit
            // instead of adding one.
            HideRegression(path);
            string xPath = graph.XAxisPath;
            Dictionary<string, IFilteredSerie> series = DataSource.FilteredSeries;
            // Without the path or the current X serie in the source nothing is drawn, although the
            // old fit is already gone.
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(xPath) || !series.ContainsKey(path) || !series.ContainsKey(xPath))
            {
                return;
            }
            double[] x = series[xPath].Items;
            double[] y = series[path].Items;
            // Unequal lengths are cut to the shorter: 100 X and 98 Y samples fit 98 pairs, and
            // fewer than 2 pairs give no fit.
            int n = Math.Min(x.Length, y.Length);
            if (n < 2) { return; }
            CurveFit fit = new CurveFit(x.Take(n).ToArray(), y.Take(n).ToArray(), fitType);
            string name = RegressionName(path);
            // The fitted values are drawn against the X values the fit returns, loaded as their
            // own serie named after the fit plus ".X".
            string xName = RegressionName(path) + ".X";
            graph.AddSerie(new Serie(xName, fit.SortedXValues));
            graph.AddSerie(new Serie(name, fit.GetCurveFit()));
            Pencil pencil = new Pencil(name);
            pencil.Line.Color = color;
            pencil.Line.Width = 2;
            pencil.Symbol.IsVisible = false;
            // The curve goes on the axis of the first pencil set that holds the path, or with a
            // null axis id when none does.
            PencilSet pset = FindPencilSet(path);
            // The legend shows the translated path, the fit formula and r2 with two decimals, such
            // as "r2 0.87".
            graph.AddCurve(string.Format("{0} ({1}, r2 {2:0.00})", Util.Translate(Variables.ResourceManager, path), fit.FitFormula, fit.r2), xName, pset != null ? pset.Id : null, pencil);
        }

        public void HideRegression(string path)
        {
            if (string.IsNullOrEmpty(path)) { return; }
            graph.RemoveCurve(RegressionName(path));
            // Both series of the fit are removed with its curve, under the same names that
            // ShowRegression gives them.
            graph.RemoveSerie(RegressionName(path));
            graph.RemoveSerie(RegressionName(path) + ".X");
        }

        /// <summary>
        /// XYColor: the colour scale of the points spans the Z values of the points in view.
        /// </summary>
        public void UpdateXYColor()
        {
            if (ChartMemento.ChartType != ChartType.XYColor) { return; }
            Scale xScale = graph.GraphPane.XAxis.Scale;
            // Min starts above any value and max below, so when no point qualifies min stays
            // greater than max and the ranges are left as they were.
            double min = double.MaxValue;
            double max = double.MinValue;
            foreach (CurveItem curve in graph.GraphPane.CurveList)
            {
                for (int i = 0; i < curve.Points.Count; i++)
                {
                    PointPair point = curve.Points[i];
                    // Only points within the current X scale count, so zooming in stretches the
                    // colours over the points in view.
                    if (point.X >= xScale.Min && point.X <= xScale.Max && !double.IsNaN(point.Z))
                    {
                        min = Math.Min(min, point.Z);
                        max = Math.Max(max, point.Z);
                    }
                }
            }
            if (min > max) { return; }
            foreach (CurveItem curve in graph.GraphPane.CurveList)
            {
                LineItem line = curve as LineItem;
                // Only symbol fills coloured by Z take the range, and AddCurve makes these for
                // XYColor points.
                if (line != null && line.Symbol.Fill.Type == FillType.GradientByZ)
                {
                    line.Symbol.Fill.RangeMin = min;
                    line.Symbol.Fill.RangeMax = max;
                }
            }
            graph.Invalidate();
        }

        /// <summary>
        /// The ruler is drawn across the axis of the title given (the X axis path: a vertical
        /// line at its value).
        /// </summary>
        public void AddRuler(Ruler ruler, string axisTitle)
        {
            // Drawn at once and kept for each later redraw.
            _rulers.Add(new KeyValuePair<Ruler, string>(ruler, axisTitle));
            DrawRulers();
        }

        /// <summary>
        /// Draws the chart again from the memento and the filtered series of the source.
        /// </summary>
        public void UpdateChart()
        {
            // While refresh is suspended the call is dropped, not queued, and ResumeRefresh
            // redraws at the end.
            if (_suspendRefresh > 0) { return; }
            if (InvokeRequired)
            {
                // Off the UI thread the redraw is posted to it and this call returns at once.
                BeginInvoke(new MethodInvoker(UpdateChart));
                return;
            }

            Dictionary<string, IFilteredSerie> series = DataSource.FilteredSeries;
            // All axes and curves go before the series are loaded again, so nothing of the
            // previous drawing remains.
            graph.ClearAxis();
            foreach (IFilteredSerie serie in series.Values)
            {
                // Every filtered serie is loaded, drawn or not, so curves can refer to any of them
                // by path.
                graph.AddSerie(serie);
            }

            lblTitle.Text = ChartMemento.Title;
            graph.ZAxisPath = null;
            string xPath = ChartMemento.XPath;
            // A trend sets its own date format; any other type picks its tick format again (the
            // trend's "HH:mm:ss" would be kept on a value axis).
            graph.GraphPane.XAxis.Scale.FormatAuto = true;
            switch (ChartMemento.ChartType)
            {
                case ChartType.Trend:
                    // A trend always plots against time and prefers LocalTimestamp when the source
                    // has it, whatever the memento's X path.
                    xPath = series.ContainsKey("LocalTimestamp") ? "LocalTimestamp" : "Timestamp";
                    graph.XAxisType = AxisType.Date;
                    if (!string.IsNullOrEmpty(DataSource.XAxisFormat)) { graph.XTickValuesFormat = DataSource.XAxisFormat; }
                    break;
                case ChartType.Histogram:
                    graph.XAxisType = AxisType.Linear;
                    break;
                default:
                    // Other types use a date axis when the X path ends in Timestamp or StartTime,
                    // otherwise a linear one.
                    graph.XAxisType = IsTimePath(xPath) ? AxisType.Date : AxisType.Linear;
                    break;
            }
            graph.XAxisPath = xPath;
            // A trend's time axis gets no title.
            graph.XAxisTitle = ChartMemento.ChartType == ChartType.Trend ? string.Empty : Util.Translate(Variables.ResourceManager, xPath);

            foreach (PencilSet pset in ChartMemento.PencilSets)
            {
                // In a distribution chart the pencil set of the X path gets no Y axis, since X is
                // the binned variable. Its pencils still reach AddCurve, which skips a pencil
                // whose path is X.
                if (ChartMemento.ChartType != ChartType.Distribution || pset.Id != ChartMemento.XPath)
                {
                    ShowAxis(pset);
                }
                foreach (Pencil pencil in pset.Pencils)
                {
                    if (pencil.Checked)
                    {
                        AddCurve(pset, pencil, xPath, series);
                    }
                }
            }

            // ZAxisPath, cleared above, is set again only for XYColor with a Z path.
            if (ChartMemento.ChartType == ChartType.XYColor && !string.IsNullOrEmpty(ChartMemento.ZPath))
            {
                graph.ZAxisPath = ChartMemento.ZPath;
                graph.ZAxisTitle = Util.Translate(Variables.ResourceManager, ChartMemento.ZPath);
            }
            // A regression is drawn only on scatter and XYColor charts.
            if (!string.IsNullOrEmpty(ChartMemento.RegressionPath) && (ChartMemento.ChartType == ChartType.Scatter || ChartMemento.ChartType == ChartType.XYColor))
            {
                ShowRegression(ChartMemento.RegressionPath, ChartMemento.RegressionType, ChartMemento.RegressionColor);
            }
            // Once the chart is drawn with the new paths, the previous ones are forgotten.
            LastXAxisPath = null;
            LastZAxisPath = null;
            // Rulers come after XAxisPath is set, because DrawRulers compares their axis title
            // with it.
            DrawRulers();
            graph.UpdateView();
            // UpdateXYColor reads the X scale, so it runs after UpdateView.
            UpdateXYColor();
        }

        /// <summary>
        /// One curve of a pencil, as the chart type draws it: the serie against X (trend, scatter,
        /// XY color), the counts of its bins (histogram) or its mean (sum...) per bin of X
        /// (distribution). A grouped path draws the samples of its group only.
        /// </summary>
        private void AddCurve(PencilSet pset, Pencil pencil, string xPath, Dictionary<string, IFilteredSerie> series)
        {
            string title = Util.Translate(Variables.ResourceManager, pencil.Path);
            double group;
            // A grouped path encodes a serie and a group value. A non-empty result means the
            // pencil draws only the samples whose group-by value equals that group.
            string groupedPath = ChartMementoModel.DecodeGroupedPath(pencil.Path, out group);
            if (!string.IsNullOrEmpty(groupedPath))
            {
                // A missing serie, group-by serie or X serie leaves the pencil undrawn, and so
                // does a group with no samples.
                if (!series.ContainsKey(groupedPath) || !series.ContainsKey(ChartMemento.GroupByPath) || !series.ContainsKey(xPath)) { return; }
                List<int> indexes;
                if (!series[ChartMemento.GroupByPath].GroupBy().TryGetValue(group, out indexes)) { return; }
                string xName = pencil.Path + ".X";
                // Y and X are picked at the same indexes into their own series, named after the
                // pencil path and path plus ".X": indexes 0, 3 and 7 take samples 0, 3 and 7 of
                // both.
                graph.AddSerie(new Serie(pencil.Path, Pick(series[groupedPath].Items, indexes)));
                graph.AddSerie(new Serie(xName, Pick(series[xPath].Items, indexes)));
                graph.AddCurve(title, xName, pset.Id, pencil);
                return;
            }

            switch (ChartMemento.ChartType)
            {
                case ChartType.Histogram:
                    {
                        if (!series.ContainsKey(pencil.Path)) { return; }
                        double[] centers;
                        // At least one bin is used, even when the memento holds zero or less.
                        double[] counts = Histogram(series[pencil.Path].Items, Math.Max(1, ChartMemento.NumberOfBins), out centers);
                        string name = HistogramName(pencil.Path);
                        graph.AddSerie(new Serie(name + ".X", centers));
                        graph.AddSerie(new Serie(name, counts));
                        // The bars use a pencil derived from the user's pencil under the histogram
                        // name, with symbols shown.
                        Pencil bars = new Pencil(name, pencil);
                        bars.Symbol.IsVisible = true;
                        graph.AddCurve(title, name + ".X", pset.Id, bars);
                    }
                    break;
                case ChartType.Distribution:
                    {
                        // X is never binned against itself, and a missing X or Y serie draws
                        // nothing.
                        if (!series.ContainsKey(pencil.Path) || string.IsNullOrEmpty(xPath) || !series.ContainsKey(xPath) || pencil.Path == xPath) { return; }
                        double[] centers;
                        double[] values = Distribution(series[xPath].Items, series[pencil.Path].Items, Math.Max(1, ChartMemento.NumberOfBins), ChartMemento.AggregationType, out centers);
                        // These encoded names are the ones HideCurve removes.
                        string name = Util.EncodeDiscretizedName(pencil.Path);
                        string xName = Util.EncodeDiscretizedName(xPath);
                        graph.AddSerie(new Serie(xName, centers));
                        graph.AddSerie(new Serie(name, values));
                        graph.AddCurve(title, xName, pset.Id, new Pencil(name, pencil));
                    }
                    break;
                case ChartType.XYColor:
                    {
                        Pencil points = new Pencil(pencil.Path, pencil);
                        points.Line.IsVisible = false;
                        points.Symbol.IsVisible = true;
                        // The colours run from blue to red over the Z range that UpdateXYColor
                        // sets.
                        points.Symbol.Fill = new Fill(new Color[] { Color.Blue, Color.Cyan, Color.Lime, Color.Yellow, Color.Red });
                        points.Symbol.Fill.Type = FillType.GradientByZ;
                        points.Symbol.Fill.IsVisible = true;
                        graph.AddCurve(title, pset.Id, points);
                    }
                    break;
                default:
                    // Trend and scatter draw the pencil's serie as it is, with no derived series.
                    graph.AddCurve(title, pset.Id, pencil);
                    break;
            }
        }

        private static double[] Pick(double[] items, List<int> indexes)
        {
            List<double> picked = new List<double>(indexes.Count);
            foreach (int i in indexes)
            {
                // Indexes beyond the array are skipped, so the result can be shorter than the
                // index list.
                if (i < items.Length) { picked.Add(items[i]); }
            }
            return picked.ToArray();
        }

        /// <summary>
        /// The number of values in each of the bins between the min and the max.
        /// </summary>
        private static double[] Histogram(double[] items, int bins, out double[] centers)
        {
            // NaN values are ignored.
            double[] values = items.Where(v => !double.IsNaN(v)).ToArray();
            double[] counts = new double[bins];
            centers = new double[bins];
            // With no values, every count and center stays 0.
            if (values.Length == 0) { return counts; }
            double min = values.Min();
            double max = values.Max();
            // The width is (max - min) / bins, or 1 when all values are equal: values from 0 to 10
            // in 5 bins give width 2 and centers 1, 3, 5, 7 and 9.
            double width = max > min ? (max - min) / bins : 1;
            for (int i = 0; i < bins; i++) { centers[i] = min + width * (i + 0.5); }
            foreach (double v in values)
            {
                int idx = (int)((v - min) / width);
                // The max itself maps to index bins, so the index is clamped into the last bin: in
                // the example above, 10 gives 5 and is counted in bin 4.
                counts[Math.Min(Math.Max(idx, 0), bins - 1)]++;
            }
            return counts;
        }

        /// <summary>
        /// The values of y aggregated per bin of x (NaN for an empty bin).
        /// </summary>
        private static double[] Distribution(double[] x, double[] y, int bins, DistributionAggrType aggregation, out double[] centers)
        {
            List<double>[] groups = new List<double>[bins];
            for (int i = 0; i < bins; i++) { groups[i] = new List<double>(); }
            // Pairs beyond the shorter array are ignored.
            int n = Math.Min(x.Length, y.Length);
            double min = double.MaxValue;
            double max = double.MinValue;
            for (int i = 0; i < n; i++)
            {
                // The bin range comes from the X values that are numbers.
                if (double.IsNaN(x[i])) { continue; }
                min = Math.Min(min, x[i]);
                max = Math.Max(max, x[i]);
            }
            centers = new double[bins];
            double[] result = new double[bins];
            // With no usable X, every result and center stays 0, not NaN.
            if (min > max) { return result; }
            double width = max > min ? (max - min) / bins : 1;
            for (int i = 0; i < bins; i++) { centers[i] = min + width * (i + 0.5); }
            for (int i = 0; i < n; i++)
            {
                // A pair counts only when both X and Y are numbers.
                if (double.IsNaN(x[i]) || double.IsNaN(y[i])) { continue; }
                int idx = (int)((x[i] - min) / width);
                groups[Math.Min(Math.Max(idx, 0), bins - 1)].Add(y[i]);
            }
            for (int i = 0; i < bins; i++)
            {
                List<double> g = groups[i];
                if (g.Count == 0) { result[i] = double.NaN; continue; }
                switch (aggregation)
                {
                    case DistributionAggrType.Sum: result[i] = g.Sum(); break;
                    case DistributionAggrType.Min: result[i] = g.Min(); break;
                    case DistributionAggrType.Max: result[i] = g.Max(); break;
                    case DistributionAggrType.StdDev:
                        double mean = g.Average();
                        // Population standard deviation, divided by the count: values 1 and 3 give
                        // mean 2 and deviation 1.
                        result[i] = Math.Sqrt(g.Sum(v => (v - mean) * (v - mean)) / g.Count);
                        break;
                    // Average is used for Mean and for any other aggregation value.
                    default: result[i] = g.Average(); break;
                }
            }
            return result;
        }

        private PencilSet FindPencilSet(string path)
        {
            foreach (PencilSet pset in ChartMemento.PencilSets)
            {
                // The first set that holds the path is returned.
                if (pset[path] != null) { return pset; }
            }
            return null;
        }

        private bool IsTimePath(string path)
        {
            return !string.IsNullOrEmpty(path) && (path.EndsWith("Timestamp") || path.EndsWith("StartTime"));
        }

        private static string HistogramName(string path)
        {
            return string.Format("{0}[{1}]", HistogramPrefix, path);
        }

        private static string RegressionName(string path)
        {
            return string.Format("{0}[{1}]", RegressionPrefix, path);
        }

        /// <summary>
        /// Rulers of the X axis are vertical lines, the others horizontal lines on the Y axis of
        /// their title.
        /// </summary>
        private void DrawRulers()
        {
            // Only objects tagged with a Ruler are removed, so other graph objects stay.
            graph.GraphPane.GraphObjList.RemoveAll(o => o.Tag is Ruler);
            foreach (KeyValuePair<Ruler, string> pair in _rulers)
            {
                Ruler ruler = pair.Key;
                // A null or empty title, or the current X path, puts the ruler on the X axis.
                bool onX = string.IsNullOrEmpty(pair.Value) || pair.Value == graph.XAxisPath;
                LineObj line = onX
                    ? new LineObj(ruler.Line.Color, ruler.Value, 0, ruler.Value, 1)
                    : new LineObj(ruler.Line.Color, 0, ruler.Value, 1, ruler.Value);
                line.Location.CoordinateFrame = onX ? CoordType.XScaleYChartFraction : CoordType.XChartFractionYScale;
                line.Line.Style = ruler.Line.Style;
                line.Line.Width = ruler.Line.Width;
                // Clipping keeps a ruler outside the visible range from drawing outside the chart
                // area.
                line.IsClippedToChartRect = true;
                line.Tag = ruler;
                graph.GraphPane.GraphObjList.Add(line);
            }
            graph.Invalidate();
        }

        /// <summary>
        /// The screen repaints the other charts over a source when one of its rulers is dragged
        /// (they share the ruler): the lines are drawn again at the rulers' values.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            // The lines are rebuilt from the rulers' current values on each invalidation of this
            // control.
            base.OnInvalidated(e);
            DrawRulers();
        }

        #endregion

        #region Event handlers

        private void Chart_Click(object sender, EventArgs e)
        {
            PerformSelectChart();
        }

        private void lblTitle_DoubleClick(object sender, EventArgs e)
        {
            using (Keyboard k = new Keyboard("Chart Title", ChartMemento.Title))
            {
                // Only OK changes the title, in both the memento and the label, before the event
                // is raised.
                if (k.ShowDialog() == DialogResult.OK)
                {
                    ChartMemento.Title = k.Value;
                    lblTitle.Text = k.Value;
                    if (ChartTitleChanged != null) { ChartTitleChanged(this, EventArgs.Empty); }
                }
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (ChartCopied != null) { ChartCopied(this, EventArgs.Empty); }
        }

        private void btnMaximize_Click(object sender, EventArgs e)
        {
            // The flag flips on each click, and this control only changes the button text while
            // the owner handles the resize on the event.
            _maximized = !_maximized;
            btnMaximize.Text = _maximized ? "Restore" : "Maximize";
            EventHandler handler = _maximized ? ChartMaximized : ChartMinimized;
            if (handler != null) { handler(this, EventArgs.Empty); }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ChartClosed != null) { ChartClosed(this, EventArgs.Empty); }
        }

        /// <summary>
        /// A right click on a time axis chart adds a ruler there; a left click near a ruler starts
        /// dragging it. ZedGraphControl hides the plain mouse events (never raised) behind these;
        /// true tells it the click is handled (no zoom box while a ruler is dragged).
        /// </summary>
        private bool graph_MouseDown(ZedGraphControl sender, MouseEventArgs e)
        {
            PerformSelectChart();
            double x, y;
            // The mouse position is turned into scale values before the button is checked.
            graph.GraphPane.ReverseTransform(new PointF(e.X, e.Y), out x, out y);
            // A right click adds a ruler only on a date X axis and inside the chart area, at the X
            // value under the mouse and on the current X path.
            if (e.Button == MouseButtons.Right && graph.XAxisType == AxisType.Date && graph.GraphPane.Chart.Rect.Contains(e.Location))
            {
                Ruler ruler = new Ruler();
                ruler.Value = x;
                AddRuler(ruler, graph.XAxisPath);
                if (TimestampRulerCreated != null) { TimestampRulerCreated(this, new RulerCreatedEventArg(ruler)); }
            }
            else if (e.Button == MouseButtons.Left)
            {
                foreach (KeyValuePair<Ruler, string> pair in _rulers)
                {
                    if (string.IsNullOrEmpty(pair.Value) || pair.Value == graph.XAxisPath)
                    {
                        float px = graph.GraphPane.XAxis.Scale.Transform(pair.Key.Value);
                        // A left press within 4 pixels of an X ruler picks it, and the first such
                        // ruler in adding order wins.
                        if (Math.Abs(px - e.X) <= 4) { _draggedRuler = pair.Key; break; }
                    }
                }
            }
            return _draggedRuler != null;
        }

        private bool graph_MouseMove(ZedGraphControl sender, MouseEventArgs e)
        {
            if (_draggedRuler == null) { return false; }
            double x, y;
            graph.GraphPane.ReverseTransform(new PointF(e.X, e.Y), out x, out y);
            // The ruler follows the mouse X and the Y is ignored.
            _draggedRuler.Value = x;
            DrawRulers();
            return true;
        }

        private bool graph_MouseUp(ZedGraphControl sender, MouseEventArgs e)
        {
            if (_draggedRuler == null) { return false; }
            Ruler ruler = _draggedRuler;
            // The drag ends before the event is raised, so a handler sees no drag in progress.
            _draggedRuler = null;
            // A drag is reported once, at the release, with the ruler's final value.
            if (RulerDragged != null) { RulerDragged(this, ruler); }
            return true;
        }

        #endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileChart));
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnMaximize = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.graph = new Burners.Widgets.CustomZedGraph.CustomZedGraph();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Click += new System.EventHandler(this.Chart_Click);
            this.lblTitle.DoubleClick += new System.EventHandler(this.lblTitle_DoubleClick);
            // 
            // btnCopy
            // 
            this.btnCopy.Dock = System.Windows.Forms.DockStyle.Right;
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnMaximize
            // 
            this.btnMaximize.Dock = System.Windows.Forms.DockStyle.Right;
            resources.ApplyResources(this.btnMaximize, "btnMaximize");
            this.btnMaximize.Name = "btnMaximize";
            this.btnMaximize.Click += new System.EventHandler(this.btnMaximize_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.Gray;
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Controls.Add(this.btnCopy);
            this.pnlHeader.Controls.Add(this.btnMaximize);
            this.pnlHeader.Controls.Add(this.btnClose);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Click += new System.EventHandler(this.Chart_Click);
            // 
            // graph
            // 
            this.graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph.IsShowContextMenu = false;
            resources.ApplyResources(this.graph, "graph");
            this.graph.Name = "graph";
            this.graph.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(this.graph_MouseDown);
            this.graph.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(this.graph_MouseMove);
            this.graph.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(this.graph_MouseUp);
            // 
            // ProfileChart
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.graph);
            this.Controls.Add(this.pnlHeader);
            this.Name = "ProfileChart";
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
