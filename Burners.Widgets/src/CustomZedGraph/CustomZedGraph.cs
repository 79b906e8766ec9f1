using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Burners.Data.Entities;
using Burners.LogPackage;
using ZedGraph;

namespace Burners.Widgets.CustomZedGraph
{
    /// <summary>
    /// Chart of named series. Series are added by name (ISerie.Name); a curve draws the series of
    /// its pencil's path against the X series named by XAxisPath (or the X path given to AddCurve),
    /// with the pencil's line and symbol, on the Y axis of its pencil set. Y axes are keyed by the
    /// pencil set id and scaled from its IVarConfigurable (limits, step, format, units).
    /// </summary>
    public class CustomZedGraph : ZedGraphControl
    {
        public delegate bool CustomZedMouseEventHandler(CustomZedGraph sender, MouseEventArgs e);

        #region Instances

        static readonly List<CustomZedGraph> _instances = new List<CustomZedGraph>();
        static int _pendingUpdates;

        /// <summary>
        /// True while redraws queued by UpdateInstancesView have not run yet.
        /// </summary>
        public static bool IsBusy
        {
            get { return _pendingUpdates > 0; }
        }

        /// <summary>
        /// Redraws, on their own UI thread, the live charts (AllowUpdateInstancesView). Called from
        /// the ScreenManager timer thread.
        /// </summary>
        public static void UpdateInstancesView()
        {
            CustomZedGraph[] instances;
            lock (_instances)
                instances = _instances.ToArray();

            foreach (CustomZedGraph graph in instances)
            {
                if (!graph.AllowUpdateInstancesView || !graph.IsHandleCreated || graph.IsDisposed)
                    continue;

                CustomZedGraph target = graph;
                Interlocked.Increment(ref _pendingUpdates);
                try
                {
                    target.BeginInvoke(new MethodInvoker(delegate
                    {
                        try
                        {
                            if (!target.IsDisposed)
                                target.UpdateView();
                        }
                        finally
                        {
                            Interlocked.Decrement(ref _pendingUpdates);
                        }
                    }));
                }
                catch (InvalidOperationException)
                {
                    Interlocked.Decrement(ref _pendingUpdates);
                }
            }
        }

        #endregion

        #region Shared settings

        /// <summary>
        /// The common look of the charts; callers override single settings afterwards.
        /// </summary>
        public static void ApplySettings(ZedGraphControl control, GraphPane pane)
        {
            control.IsShowPointValues = true;
            control.IsShowContextMenu = false;
            control.IsZoomOnMouseCenter = true;

            pane.IsFontsScaled = false;
            pane.Border.IsVisible = false;
            pane.Fill = new Fill(Color.White);
            pane.Chart.Fill = new Fill(Color.White);
            pane.Legend.Position = LegendPos.Top;
            pane.Legend.Border.IsVisible = false;
            pane.XAxis.MajorGrid.IsVisible = true;
            pane.YAxis.MajorGrid.IsVisible = true;
        }

        /// <summary>
        /// Copies the font (family, size, style) to every text of the pane; the font itself is not
        /// kept, so the caller may dispose it.
        /// </summary>
        public static void SetFont(GraphPane pane, Font font)
        {
            CopyFont(pane.Title.FontSpec, font);
            CopyFont(pane.Legend.FontSpec, font);
            CopyFont(pane.XAxis.Title.FontSpec, font);
            CopyFont(pane.XAxis.Scale.FontSpec, font);
            foreach (YAxis axis in pane.YAxisList)
            {
                CopyFont(axis.Title.FontSpec, font);
                CopyFont(axis.Scale.FontSpec, font);
            }
            foreach (Y2Axis axis in pane.Y2AxisList)
            {
                CopyFont(axis.Title.FontSpec, font);
                CopyFont(axis.Scale.FontSpec, font);
            }
        }

        static void CopyFont(FontSpec spec, Font font)
        {
            spec.Family = font.FontFamily.Name;
            spec.Size = font.SizeInPoints;
            spec.IsBold = font.Bold;
            spec.IsItalic = font.Italic;
            spec.IsUnderline = font.Underline;
        }

        #endregion

        /// <summary>
        /// What a curve is drawn from; kept in the curve's Tag.
        /// </summary>
        class CurveSource
        {
            public string PsetId;
            public string Path;
            public string XPath;
        }

        readonly Dictionary<string, ISerie> _series = new Dictionary<string, ISerie>();
        readonly Dictionary<string, IVarConfigurable> _configs = new Dictionary<string, IVarConfigurable>();
        readonly Dictionary<string, string> _axisTitles = new Dictionary<string, string>();
        // Y and Y2 axes of the pencil sets, in the order they were added; Axis.Tag is the set id.
        readonly List<Axis> _axes = new List<Axis>();
        readonly YAxis _defaultYAxis;
        readonly Y2Axis _defaultY2Axis;

        string _xAxisPath;
        string _zAxisPath;
        bool _y2AxisVisible;
        bool _rightAutoScroll;
        Color _gridlinesColor = Color.Silver;
        IVarsManager _varsManager;

        public CustomZedGraph()
        {
            ApplySettings(this, GraphPane);
            SetFont(GraphPane, Font);
            _defaultYAxis = GraphPane.YAxis;
            _defaultY2Axis = GraphPane.Y2Axis;
            GraphPane.Title.IsVisible = false;
            LayoutAxes();

            base.DoubleClickEvent += OnZedDoubleClick;
            ZoomEvent += OnZoom;
            PointValueEvent += OnPointValue;

            lock (_instances)
                _instances.Add(this);
        }

        #region Events

        public event EventHandler ZoomStackChanged;

        public new event CustomZedMouseEventHandler DoubleClickEvent;

        bool OnZedDoubleClick(ZedGraphControl sender, MouseEventArgs e)
        {
            CustomZedMouseEventHandler handler = DoubleClickEvent;
            return handler != null && handler(this, e);
        }

        void OnZoom(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            if (ZoomStackChanged != null)
                ZoomStackChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Point tooltip: the curve's value in the format and units of its variable (VarsManager
        /// by path) or of its pencil set.
        /// </summary>
        string OnPointValue(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            PointPair point = curve[iPt];
            CurveSource source = curve.Tag as CurveSource;
            IVarConfigurable config = null;
            if (source != null)
            {
                if (_varsManager != null)
                    config = _varsManager.GetByPath(source.Path);
                if (config == null)
                    _configs.TryGetValue(source.PsetId, out config);
            }
            if (config == null)
                return curve.Label.Text + ": " + point.Y;
            return curve.Label.Text + ": " + point.Y.ToString(config.Format) + " " + config.Units;
        }

        #endregion

        #region Properties

        public IVarsManager VarsManager
        {
            get { return _varsManager; }
            set { _varsManager = value; }
        }

        /// <summary>
        /// Redrawn by UpdateInstancesView (live data).
        /// </summary>
        public bool AllowUpdateInstancesView { get; set; }

        /// <summary>
        /// On UpdateView, a fixed X range is moved right to keep the last point in view.
        /// </summary>
        public bool RightAutoScroll
        {
            get { return _rightAutoScroll; }
            set { _rightAutoScroll = value; }
        }

        public bool Zoomed
        {
            get { return !GraphPane.ZoomStack.IsEmpty; }
        }

        public bool ShowTitle
        {
            get { return GraphPane.Title.IsVisible; }
            set { GraphPane.Title.IsVisible = value; Invalidate(); }
        }

        public Color GridlinesColor
        {
            get { return _gridlinesColor; }
            set { _gridlinesColor = value; LayoutAxes(); Invalidate(); }
        }

        /// <summary>
        /// Shows the right axis while no pencil set is on it.
        /// </summary>
        public bool Y2AxisVisible
        {
            get { return _y2AxisVisible; }
            set { _y2AxisVisible = value; LayoutAxes(); Invalidate(); }
        }

        /// <summary>
        /// Name of the series the curves are drawn against.
        /// </summary>
        public string XAxisPath
        {
            get { return _xAxisPath; }
            set { _xAxisPath = value; BindCurves(); }
        }

        public string XAxisTitle
        {
            get { return GraphPane.XAxis.Title.Text; }
            set { GraphPane.XAxis.Title.Text = value; Invalidate(); }
        }

        public string XTickValuesFormat
        {
            get { return GraphPane.XAxis.Scale.Format; }
            set { GraphPane.XAxis.Scale.Format = value; Invalidate(); }
        }

        public AxisType XAxisType
        {
            get { return GraphPane.XAxis.Type; }
            set { GraphPane.XAxis.Type = value; Changed(); }
        }

        /// <summary>
        /// Labels of a Text X axis.
        /// </summary>
        public string[] XAxixLabels
        {
            get { return GraphPane.XAxis.Scale.TextLabels; }
            set { GraphPane.XAxis.Scale.TextLabels = value; Changed(); }
        }

        public double XAxisScaleMin
        {
            get { return GraphPane.XAxis.Scale.Min; }
            set { GraphPane.XAxis.Scale.Min = value; GraphPane.XAxis.Scale.MinAuto = false; Changed(); }
        }

        public double XAxisScaleMax
        {
            get { return GraphPane.XAxis.Scale.Max; }
            set { GraphPane.XAxis.Scale.Max = value; GraphPane.XAxis.Scale.MaxAuto = false; Changed(); }
        }

        public bool XAxisScaleAuto
        {
            get { return GraphPane.XAxis.Scale.MinAuto && GraphPane.XAxis.Scale.MaxAuto; }
            set { GraphPane.XAxis.Scale.MinAuto = GraphPane.XAxis.Scale.MaxAuto = value; Changed(); }
        }

        /// <summary>
        /// Name of the series that gives the curves' Z values (colour by Z).
        /// </summary>
        public string ZAxisPath
        {
            get { return _zAxisPath; }
            set { _zAxisPath = value; BindCurves(); }
        }

        /// <summary>
        /// Z has no axis; its title is the pane title.
        /// </summary>
        public string ZAxisTitle
        {
            get { return GraphPane.Title.Text; }
            set { GraphPane.Title.Text = value; Invalidate(); }
        }

        #endregion

        #region Series

        /// <summary>
        /// A series of a name already added replaces it in the curves that use it.
        /// </summary>
        public void AddSerie(ISerie serie)
        {
            _series[serie.Name] = serie;
            BindCurves();
        }

        public void RemoveSerie(string name)
        {
            _series.Remove(name);
            BindCurves();
        }

        public bool ContainsSerie(string name)
        {
            return _series.ContainsKey(name);
        }

        #endregion

        #region Curves

        public void AddCurve(string title, string psetId, Pencil pencil)
        {
            AddCurve(title, null, psetId, pencil);
        }

        /// <summary>
        /// Draws the series pencil.Path against the series xPath (null: XAxisPath) on the axis of
        /// the pencil set psetId.
        /// </summary>
        public void AddCurve(string title, string xPath, string psetId, Pencil pencil)
        {
            LineItem curve = new LineItem(title);
            curve.Line = pencil.Line.Clone();
            curve.Symbol = pencil.Symbol.Clone();
            curve.Tag = new CurveSource { PsetId = psetId, Path = pencil.Path, XPath = xPath };
            GraphPane.CurveList.Add(curve);
            Bind(curve);
            LayoutAxes();
            Changed();
        }

        public void RemoveCurve(string psetId, string path)
        {
            RemoveCurves(s => s.PsetId == psetId && s.Path == path);
        }

        /// <summary>
        /// Removes the curves of the path, whatever their axis.
        /// </summary>
        public void RemoveCurve(string path)
        {
            RemoveCurves(s => s.Path == path);
        }

        public void ClearCurves(string psetId)
        {
            RemoveCurves(s => s.PsetId == psetId);
        }

        /// <summary>
        /// Sets the line and symbol of the curves of the path.
        /// </summary>
        public void SetCurvePreferences(string path, Pencil pencil)
        {
            foreach (CurveItem curve in GraphPane.CurveList)
            {
                CurveSource source = curve.Tag as CurveSource;
                LineItem line = curve as LineItem;
                if (source != null && line != null && source.Path == path)
                {
                    line.Line = pencil.Line.Clone();
                    line.Symbol = pencil.Symbol.Clone();
                }
            }
            Invalidate();
        }

        public bool FindNearestPoint(Point point, out CurveItem curve, out int index)
        {
            return GraphPane.FindNearestPoint(point, out curve, out index);
        }

        void RemoveCurves(Predicate<CurveSource> match)
        {
            GraphPane.CurveList.RemoveAll(c => c.Tag is CurveSource && match((CurveSource)c.Tag));
            Changed();
        }

        void BindCurves()
        {
            foreach (CurveItem curve in GraphPane.CurveList)
                Bind(curve);
            Changed();
        }

        /// <summary>
        /// Points the curve at its series; while one is missing the curve has no points.
        /// </summary>
        void Bind(CurveItem curve)
        {
            CurveSource source = curve.Tag as CurveSource;
            if (source == null)
                return;

            ISerie x, y, z = null;
            string xPath = source.XPath ?? _xAxisPath;
            if (xPath != null && _series.TryGetValue(xPath, out x) && _series.TryGetValue(source.Path, out y))
            {
                if (_zAxisPath != null)
                    _series.TryGetValue(_zAxisPath, out z);
                curve.Points = new CustomPointPairList(x, y, z);
            }
            else
            {
                curve.Points = new PointPairList();
            }
        }

        #endregion

        #region Axes

        public void AddYAxis(string title, IVarConfigurable config)
        {
            AddAxis(title, config, false);
        }

        public void AddY2Axis(string title, IVarConfigurable config)
        {
            AddAxis(title, config, true);
        }

        /// <summary>
        /// Sets the scale of the pencil set's axis; kept for the axis if it is added later.
        /// </summary>
        public void SetAxisConfiguration(IVarConfigurable config)
        {
            _configs[config.Id] = config;
            Axis axis = _axes.Find(a => (string)a.Tag == config.Id);
            if (axis != null)
                Configure(axis);
            Changed();
        }

        /// <summary>
        /// Removes the axis of the pencil set and its curves.
        /// </summary>
        public void RemoveAxis(string psetId)
        {
            _axes.RemoveAll(a => (string)a.Tag == psetId);
            _configs.Remove(psetId);
            _axisTitles.Remove(psetId);
            GraphPane.CurveList.RemoveAll(c => c.Tag is CurveSource && ((CurveSource)c.Tag).PsetId == psetId);
            LayoutAxes();
            Changed();
        }

        /// <summary>
        /// Removes every pencil set axis and its curves.
        /// </summary>
        public void ClearAxis()
        {
            _axes.Clear();
            _configs.Clear();
            _axisTitles.Clear();
            GraphPane.CurveList.RemoveAll(c => c.Tag is CurveSource);
            LayoutAxes();
            Changed();
        }

        /// <summary>
        /// An axis already there for the set is kept (moved to the other side if asked).
        /// </summary>
        void AddAxis(string title, IVarConfigurable config, bool y2)
        {
            _configs[config.Id] = config;
            _axisTitles[config.Id] = title;

            Axis axis = _axes.Find(a => (string)a.Tag == config.Id);
            if (axis == null || (axis is Y2Axis) != y2)
            {
                _axes.Remove(axis);
                axis = y2 ? (Axis)new Y2Axis(title) : new YAxis(title);
                axis.Tag = config.Id;
                axis.IsVisible = true;
                axis.Scale.FontSpec = _defaultYAxis.Scale.FontSpec.Clone();
                axis.Title.FontSpec = _defaultYAxis.Title.FontSpec.Clone();
                _axes.Add(axis);
            }
            Configure(axis);
            LayoutAxes();
            Changed();
        }

        void Configure(Axis axis)
        {
            string id = (string)axis.Tag;
            IVarConfigurable config = _configs[id];
            string title = _axisTitles.ContainsKey(id) ? _axisTitles[id] : id;

            axis.Title.Text = string.IsNullOrEmpty(config.Units) ? title : title + " [" + config.Units + "]";
            axis.Scale.MinAuto = axis.Scale.MaxAuto = config.Auto;
            if (!config.Auto)
            {
                axis.Scale.Min = config.MinLimit;
                axis.Scale.Max = config.MaxLimit;
            }
            axis.Scale.MajorStepAuto = config.Auto || config.StepValue <= 0;
            if (!axis.Scale.MajorStepAuto)
                axis.Scale.MajorStep = config.StepValue;
            axis.Scale.FormatAuto = string.IsNullOrEmpty(config.Format);
            if (!axis.Scale.FormatAuto)
                axis.Scale.Format = config.Format;
        }

        /// <summary>
        /// Fills the pane's axis lists from the pencil set axes (the default axes stand in on an
        /// empty side) and points each curve at its set's axis.
        /// </summary>
        void LayoutAxes()
        {
            GraphPane.YAxisList.Clear();
            GraphPane.Y2AxisList.Clear();
            foreach (Axis axis in _axes)
            {
                if (axis is Y2Axis)
                    GraphPane.Y2AxisList.Add((Y2Axis)axis);
                else
                    GraphPane.YAxisList.Add((YAxis)axis);
            }
            if (GraphPane.YAxisList.Count == 0)
                GraphPane.YAxisList.Add(_defaultYAxis);
            if (GraphPane.Y2AxisList.Count == 0)
                GraphPane.Y2AxisList.Add(_defaultY2Axis);
            _defaultY2Axis.IsVisible = _y2AxisVisible;

            GraphPane.XAxis.MajorGrid.Color = _gridlinesColor;
            for (int i = 0; i < GraphPane.YAxisList.Count; i++)
            {
                GraphPane.YAxisList[i].MajorGrid.IsVisible = i == 0;
                GraphPane.YAxisList[i].MajorGrid.Color = _gridlinesColor;
            }

            foreach (CurveItem curve in GraphPane.CurveList)
            {
                CurveSource source = curve.Tag as CurveSource;
                if (source == null)
                    continue;
                Axis axis = _axes.Find(a => (string)a.Tag == source.PsetId);
                curve.IsY2Axis = axis is Y2Axis;
                curve.YAxisIndex = axis == null ? 0
                    : curve.IsY2Axis ? GraphPane.Y2AxisList.IndexOf((Y2Axis)axis) : GraphPane.YAxisList.IndexOf((YAxis)axis);
            }
        }

        #endregion

        #region View

        /// <summary>
        /// Rescales to the series' current contents and redraws.
        /// </summary>
        public void UpdateView()
        {
            if (_rightAutoScroll && !Zoomed && !GraphPane.XAxis.Scale.MaxAuto)
            {
                double last = double.MinValue;
                foreach (CurveItem curve in GraphPane.CurveList)
                {
                    if (curve.Points.Count > 0)
                        last = Math.Max(last, curve.Points[curve.Points.Count - 1].X);
                }
                Scale scale = GraphPane.XAxis.Scale;
                if (last > scale.Max)
                {
                    double span = scale.Max - scale.Min;
                    scale.Max = last;
                    scale.Min = last - span;
                }
            }
            Changed();
        }

        public void UnzoomAll()
        {
            ZoomOutAll(GraphPane);
        }

        void Changed()
        {
            GraphPane.AxisChange();
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            SetFont(GraphPane, Font);
        }

        protected override void Dispose(bool disposing)
        {
            lock (_instances)
                _instances.Remove(this);
            base.Dispose(disposing);
        }

        #endregion
    }
}
