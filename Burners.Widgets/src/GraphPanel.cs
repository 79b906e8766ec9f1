/*
 * Draws a chart of named curves, bars and vertical sticks on a Windows Forms panel, with
 * gridlines, axes, tick marks and labels, and a tooltip that shows the values of a data point
 * under the mouse. Three dictionaries keyed by name hold the data. The Add, Remove and Clear
 * methods edit them and request a repaint, and OnPaint then calls Draw to render the layers over
 * the gradient painted by OnPaintBackground. Chart units become pixels through UntransformPoint or
 * the matching Graphics transform. Both read the drawn limits (_gMinX and the others), which the
 * Min and Max setters derive, and the padding fields, which the display toggles set. Colours come
 * either from static style fields shared by every panel or from per-instance properties, as
 * UseVisualStyle selects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Globalization;

namespace Burners.Widgets
{
    public class GraphPanel : System.Windows.Forms.Panel
    {
        #region Static options

        /// <summary>
        /// Style colours are static, so every GraphPanel in the process shares them; their starting
        /// values are the same as the Light case below.
        /// </summary>
        static WidgetStyle _style = WidgetStyle.Light;
        static Color _sForeColor = Color.DimGray;
        static Color _sBackColor1 = Color.White;
        static Color _sBackColor2 = Color.WhiteSmoke;
        static Color _sAxesColor = Color.Black;
        static Color _sGridLinesColor = Color.Gainsboro;

        /// <summary>
        /// Gets or sets panel visual style. 
        /// Light     is default
        /// </summary>
        [DefaultValue(WidgetStyle.Light)]
        public static WidgetStyle VisualStyle
        {
            get
            {
                return _style;
            }
            set
            {
                _style = value;
                // Each listed style writes all five static colours. The setter does not repaint
                // any panel, so open panels show the new colours only on their next paint.
                switch (_style)
                {
                    case WidgetStyle.Dark:
                        _sForeColor = Color.WhiteSmoke;
                        _sBackColor1 = Color.FromArgb(50, 50, 50);
                        _sBackColor2 = Color.Black;
                        _sAxesColor = Color.White;
                        _sGridLinesColor = Color.Gray;
                        break;
                    case WidgetStyle.Half:
                        _sForeColor = Color.Black;
                        _sBackColor1 = Color.Silver;
                        _sBackColor2 = Color.DarkGray;
                        _sAxesColor = Color.DimGray;
                        _sGridLinesColor = Color.LightGray;
                        break;
                    case WidgetStyle.Light:
                        _sForeColor = Color.DimGray;
                        _sBackColor1 = Color.White;
                        _sBackColor2 = Color.WhiteSmoke;
                        _sAxesColor = Color.Black;
                        _sGridLinesColor = Color.Gainsboro;
                        break;
                }
            }
        }

        /// <summary>
        /// When true, drawing reads the static style colours; when false it uses this panel's
        /// BackColor, BackColor2, GridlinesColor, AxesColor and ForeColor. ProjectionColor and
        /// BorderColor are used either way.
        /// </summary>
        bool _useVisualStyle = true;
        [DefaultValue(true)]
        public bool UseVisualStyle
        {
            get { return _useVisualStyle; }
            set
            {
                _useVisualStyle = value;
                Invalidate();
            }
        }

        #endregion

        #region Appearance

        /// <summary>
        /// Forwards to the base control; it is used only as the first gradient colour, and only
        /// when UseVisualStyle is false.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "White")]
        public new Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        Color _axesNamesColor = Color.DimGray;
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "DimGray")]
        public new Color ForeColor
        {
            // Kept in its own field rather than in base.ForeColor; it colours axis names and tick
            // values when UseVisualStyle is false.
            get { return _axesNamesColor; }
            set {  _axesNamesColor = value; Invalidate(); }
        }

        Color _backColor2 = Color.WhiteSmoke;
        [DefaultValue(typeof(Color), "WhiteSmoke")]
        [Category("Appearance")]
        public Color BackColor2
        {
            get { return _backColor2; }
            set 
            { 
                _backColor2 = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// No property exposes this, so the background always runs from the first colour at the top
        /// to the second colour at the bottom.
        /// </summary>
        LinearGradientMode _gradientMode = LinearGradientMode.Vertical;

        Color _borderColor = Color.Silver;
        [Category("Appearance"), DefaultValue(typeof(Color), "Silver")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set 
            { 
                _borderColor = value;
                Invalidate();
            }
        }

        BorderStyle _borderStyle;
        [Category("Appearance"), DefaultValue(typeof(BorderStyle), "None")]
        public new BorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set 
            { 
                _borderStyle = value;
                // Draw paints a FixedSingle border itself in BorderColor, so the base control gets
                // None and draws no border of its own; every other style is passed to the base.
                if (value == BorderStyle.FixedSingle)
                    base.BorderStyle = BorderStyle.None;
                else base.BorderStyle = value;
                Invalidate();
            }
        }

        bool _showPointsMark = false;
        [DefaultValue(false)]
        public bool ShowPointsMark
        {
            get { return _showPointsMark; }
            // Setting this does not repaint, so the marks appear or go on the next paint.
            set { _showPointsMark = value; }
        }

        #region Properties

        float _minX=0;
        /// <summary>
        /// When MinX is positive the drawn X range is shifted to start at 0 and run for the span.
        /// Example: MinX 20, MaxX 120 gives _gMinX 0 and _gMaxX 100, and data X values are drawn at
        /// X minus 20. Values at or above MaxX are ignored, so raise MaxX first when moving both
        /// limits up.
        /// </summary>
        public float MinX
        {
            get { return _minX; }
            set
            {
                if (value >= _maxX) return;
                _minX = value;
                // Example: MinX -20 with MaxX 80 gives _gMinX -20 and _gMaxX 80, so the Y axis
                // sits 20 units in from the left edge of the plot.
                _gMinX = _minX < 0f ? _minX : 0;
                _gMaxX = _minX <= 0 ? _maxX : GetSpanX();
                Invalidate();
            }
        }

        float _minY=0;
        /// <summary>
        /// Same shifted range as MinX, on Y. Values at or above MaxY are ignored.
        /// </summary>
        public float MinY
        {
            get { return _minY; }
            set
            {
                if (value >= _maxY) return;
                _minY = value;
                // A negative MinY puts the X axis above the bottom of the plot; a positive one is
                // drawn from 0 for the span, as on X.
                _gMinY = _minY < 0 ? _minY : 0;
                _gMaxY = _minY <= 0 ? _maxY : GetSpanY();
                Invalidate();
            }
        }

        float _maxX = 100;
        /// <summary>
        /// Values at or below MinX are ignored. _gMinX does not depend on MaxX, so only _gMaxX is
        /// refreshed.
        /// </summary>
        public float MaxX
        {
            get { return _maxX; }
            set
            {
                if (value <= _minX) return;
                _maxX = value;
                _gMaxX = _minX <= 0 ? _maxX : GetSpanX();
                Invalidate();
            }
        }

        float _maxY = 300;
        /// <summary>
        /// Values at or below MinY are ignored, and so is an unchanged value, which saves a
        /// repaint.
        /// </summary>
        public float MaxY
        {
            get { return _maxY; }
            set
            {
                if (value <= _minY || value == _maxY) return;
                _maxY = value;
                _gMaxY = _minY<=0 ? _maxY : GetSpanY();
                Invalidate();
            }
        }

        float _axisXTickMarkSpan = 10;
        /// <summary>
        /// Zero or negative spans are refused, since the grid and tick loops step by this value and
        /// would never end.
        /// </summary>
        public float AxisXTickMarkSpan
        {
            get { return _axisXTickMarkSpan; }
            set
            {
                if (value <= 0 || value == _axisXTickMarkSpan) return;
                _axisXTickMarkSpan = value;
                Invalidate();
            }

        }

        float _axisYTickMarkSpan = 50;
        /// <summary>
        /// Zero or negative spans are refused for the same reason as on the X axis.
        /// </summary>
        public float AxisYTickMarkSpan
        {
            get { return _axisYTickMarkSpan; }
            set
            {
                if (value <= 0 || value == _axisYTickMarkSpan) return;
                _axisYTickMarkSpan = value;
                Invalidate();
            }

        }

        bool _showXAxisTickMarks = true;
        [DefaultValue(true)]
        public bool ShowXAxisTickMarks
        {
            get { return _showXAxisTickMarks; }
            set
            {
                _showXAxisTickMarks = value;
                Invalidate();
            }
        }

        bool _showYAxisTickMarks = true;
        [DefaultValue(true)]
        public bool ShowYAxisTickMarks
        {
            get { return _showYAxisTickMarks; }
            set
            {
                _showYAxisTickMarks = value;
                Invalidate();
            }
        }

        bool _showGridLines = true;
        [DefaultValue(true)]
        public bool ShowGridlines
        {
            get { return _showGridLines; }
            set
            {
                _showGridLines = value;
                Invalidate();
            }

        }

        bool _showXAxisTickValues;
        /// <summary>
        /// Tick values need room below the X axis and at its right end, so the padding grows from 5
        /// to 15 and from 2.5 to 7.5.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowXAxisTickValues
        {
            get { return _showXAxisTickValues; }
            set
            {
                _showXAxisTickValues = value;
                _paddingTopBottom = _showXAxisTickValues ? 15 : 5;
                _paddingRight = _showXAxisTickValues ? 7.5f : 2.5f;
                Invalidate();
            }
        }

        bool _showYAxisTickValues;
        /// <summary>
        /// Left padding for the Y tick labels uses _gMinX at the time of the call, so set MinX
        /// before turning this on.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowYAxisTickValues
        {
            get { return _showYAxisTickValues; }
            set
            {
                _showYAxisTickValues = value;
                // 28 pixels leaves room for the labels left of a Y axis on the left edge. With a
                // negative _gMinX the Y axis lies inside the plot, and only 7.5 is kept.
                if (_showYAxisTickValues) _paddingLeft = _gMinX >= 0f ? 28f : 7.5f;
                else _paddingLeft = 2.5f;
                Invalidate();
            }
        }

        bool _showAxesNames = true;
        [DefaultValue(true)]
        public bool ShowAxesNames
        {
            get { return _showAxesNames; }
            set
            {
                _showAxesNames = value;
                Invalidate();
            }
        }

        Color _projectionColor = Color.Gray;
        [DefaultValue(typeof(Color), "Gray")]
        public Color ProjectionColor
        {
            get { return _projectionColor; }
            set
            {
                _projectionColor = value;
                Invalidate();
            }
        }

        bool _showPointXProjection = false;
        /// <summary>
        /// These paddings are the reverse of those set by ShowXAxisTickValues, so the order in
        /// which the two are set decides the final padding.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowPointXProjection
        {
            get { return _showPointXProjection; }
            set
            {
                _showPointXProjection = value;
                _paddingTopBottom = !_showXAxisTickValues ? 15 : 5;
                _paddingRight = !_showXAxisTickValues ? 7.5f : 2.5f;
                Invalidate();
            }
        }

        bool _showPointYProjection = false;
        /// <summary>
        /// Only widens the left padding when ShowYAxisTickValues has not already set it.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowPointYProjection
        {
            get { return _showPointYProjection; }
            set
            {
                _showPointYProjection = value;
                // Turning this off leaves _paddingLeft as it is.
                if (!_showYAxisTickValues) _paddingLeft = _gMinX >= 0f ? 20f : 7.5f;
                Invalidate();
            }
        }

        Color _gridLinesColor = Color.Gainsboro;
        [DefaultValue(typeof(Color), "Gainsboro")]
        public Color GridlinesColor
        {
            get { return _gridLinesColor; }
            set
            {
                _gridLinesColor = value;
                Invalidate();
            }
        }

        Color _axesColor = Color.Black;
        [DefaultValue(typeof(Color), "Black")]
        public Color AxesColor
        {
            get { return _axesColor; }
            set
            {
                _axesColor = value;
                Invalidate();
            }
        }

        string _axisXName = "";
        [DefaultValue("")]
        [Localizable(true)]
        public string AxisXName
        {
            get { return _axisXName; }
            set
            {
                _axisXName = value;
                Invalidate();
            }
        }

        string _axisYName = "";
        [DefaultValue("")]
        [Localizable(true)]
        public string AxisYName
        {
            get { return _axisYName; }
            set
            {
                _axisYName = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Pixel gaps between the client edges and the plot; _paddingTopBottom is used at both top
        /// and bottom. Every origin and scale calculation reads these.
        /// </summary>
        float _paddingLeft=2.5f;
        float _paddingRight=2.5f;
        float _paddingTopBottom=5;
        #endregion

        /// <summary>
        /// Each kind of item has its own dictionary, so a name is unique within one kind. Drawing
        /// and the mouse handler iterate them under a lock on the dictionary itself.
        /// </summary>
        Dictionary<string, Curve> _curves = new Dictionary<string, Curve>();
         Dictionary<string, Bar> _bars = new Dictionary<string, Bar>();
        Dictionary<string, Stick> _sticks = new Dictionary<string, Stick>();

        /// <summary>
        /// Drawn limits in chart units, derived by the Min and Max setters: a negative minimum is
        /// kept, and a positive one is shifted to 0 with the maximum becoming the span. The
        /// starting values match MinX 0, MaxX 100, MinY 0 and MaxY 300.
        /// </summary>
        float _gMaxX=100;
        float _gMaxY = 300;
        float _gMinX=0;
        float _gMinY=0;

        /// <summary>
        /// Owns the tooltip, so disposing this container releases it.
        /// </summary>
        System.ComponentModel.IContainer components;
        ToolTip pointToolTip;

        public GraphPanel()
        {
            // DoubleBuffer with AllPaintingInWmPaint paints background and foreground into one
            // buffer, which avoids flicker. ResizeRedraw repaints the whole panel on resize,
            // because every scale depends on the client size.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
            ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // Goes through the hiding BackColor property, which forwards to the base, and matches
            // its White default attribute.
            BackColor = Color.White;
        }

        SmoothingMode _curvesSmoothingMode = SmoothingMode.AntiAlias;
        [DefaultValue(typeof(SmoothingMode), "AntiAlias")]
        public SmoothingMode CurvesSmoothingMode
        {
            get { return _curvesSmoothingMode; }
            set { _curvesSmoothingMode = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // All foreground layers come from Draw, which is public and so can also render onto
            // another Graphics.
            Draw(e.Graphics);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The gradient replaces the base background painting.
            DrawBackground(e.Graphics);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Setting Size here raises OnSizeChanged again with the corrected size, which then
            // passes the check. Example: 30 by 80 becomes 50 by 80. The floor keeps the plot wider
            // and taller than the default paddings.
            if (Size.Width < 50 || Size.Height < 50)
                Size = new Size(Size.Width < 50 ? 50 : Size.Width, Size.Height < 50 ? 50 : Size.Height);
            base.OnSizeChanged(e);
        }

        bool _showPointValues = false;
        [DefaultValue(false)]
        public bool ShowPointValues
        {
            get { return _showPointValues; }
            set { _showPointValues = value; }
        }

        /// <summary>
        /// Runs on every mouse move but does nothing unless ShowPointValues is on. It finds the
        /// curve point or bar under the cursor and puts its name and values in the tooltip. Any
        /// exception during the search is swallowed, so a failed lookup only leaves the tooltip as
        /// it was.
        /// </summary>
        private void GraphPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (_showPointValues)
            {
                try
                {
                    // A 4 by 4 pixel box around the cursor, the same size as the point marks that
                    // DrawCurves paints.
                    Rectangle mouseRectangle = new Rectangle(e.X - 2, e.Y - 2, 4, 4);
                    object o = null;
                    int pointIndex = -1;

                    lock (_curves)
                        foreach (Curve curve in _curves.Values)
                        {
                            // Each point is shifted by a positive MinX and MinY, as DrawCurves
                            // shifts it, and then mapped to pixels. Every match overwrites the one
                            // before, so the last matching point of the last matching curve wins.
                            for (int i = 0; i < curve.Points.Count; i++)
                                if (mouseRectangle.Contains(UntransformPoint(curve.Points[i].X - (_minX <= 0 ? 0 : _minX), curve.Points[i].Y - (_minY <= 0 ? 0 : _minY))))
                                {
                                    o = curve;
                                    pointIndex = i;
                                }
                        }

                    lock (_bars)
                        foreach (Bar bar in _bars.Values)
                        {
                            // Only the bar's top centre is tested. Its Y is not shifted, as in
                            // DrawBars. Bars are checked after curves, so a matching bar takes
                            // precedence over any curve point.
                            if (mouseRectangle.Contains(UntransformPoint(bar.Point.X - (_minX <= 0 ? 0 : _minX), bar.Point.Y)))
                                o = bar;
                        }

                    if (o != null)
                    {
                        // pointIndex is set only together with a curve match, so it indexes a real
                        // point here. The tooltip text reads as name ( x, y ).
                        Curve c = o as Curve;
                        if (c != null)
                            pointToolTip.SetToolTip(this,c.Name + " ( " +
                                c.Points[pointIndex].X + ", " + c.Points[pointIndex].Y + " )");
                        else
                        {
                            Bar b = o as Bar;
                            if (b != null) pointToolTip.SetToolTip(this,
                                b.Name + " ( " + b.Point.X + ", " + b.Point.Y + " )");
                        }

                        // Active is switched off when nothing is under the cursor. That hides the
                        // tooltip until a point is found again.
                        pointToolTip.Active = true;
                    }
                    else pointToolTip.Active = false;
                }
                catch { }
            }
        }

        #endregion

        #region Drawing
        /// <summary>
        /// Layers are painted in order, each over the last: grid, projections, axes, curves, bars,
        /// sticks, and the border last so nothing covers it.
        /// </summary>
        public void Draw(Graphics g)
        {
            if (_showGridLines)
                DrawGrid(g);
            if (_showPointYProjection || _showPointXProjection) DrawPointsProjection(g);
            DrawAxes(g); DrawCurves(g);
            DrawBars(g);
            DrawSticks(g);
            if (_borderStyle == BorderStyle.FixedSingle)
                using (Pen border = new Pen(_borderColor))
                {
                    Rectangle rect = this.ClientRectangle;
                    // DrawRectangle covers one pixel past its size, so the size is cut by 1 to
                    // keep the right and bottom edges inside the client area.
                    rect.Height -= 1; 
                    rect.Width -= 1;
                    g.DrawRectangle(border, rect);
                }
        }

        public void DrawBackground(Graphics g)
        {
            Rectangle rect = this.ClientRectangle;
            // An empty client area is skipped because LinearGradientBrush rejects a rectangle with
            // zero width or height.
            if (rect.Height > 0 && rect.Width > 0)
            {
                using (LinearGradientBrush brs = new LinearGradientBrush(rect,_useVisualStyle ? _sBackColor1 : base.BackColor, _useVisualStyle ? _sBackColor2 : _backColor2,_gradientMode))
                {
                    g.FillRectangle(brs, rect);
                }
            }
        }

        #region Helpers

        void Transform(Graphics g)
        {
            // Applies the same mapping as UntransformPoint to the Graphics, so shapes can be given
            // in chart units. Only DrawBars uses it, between Save and Restore. The Y scale is
            // positive, so the transformed Y grows downwards.
            g.TranslateTransform(GetCenterX(), GetCenterY());
            g.ScaleTransform(GetScaleX(), GetScaleY());
        }

        /// <summary>
        /// Pixel X of the chart origin. When MinX is zero or above, _gMinX is 0, so the origin sits
        /// on the left padding.
        /// </summary>
        float GetCenterX()
        {
            return Math.Abs(_gMinX) * GetScaleX() + _paddingLeft;
        }

        /// <summary>
        /// Pixel Y of the chart origin, measured down from the top padding by the height of the
        /// positive range _gMaxY.
        /// </summary>
        float GetCenterY()
        {
            // Example: client height 200, padding 5 and MinY 0 to MaxY 300 give a scale of 190 /
            // 300, about 0.633, so the origin is at 300 * 0.633 + 5 = 195 pixels from the top.
            return Math.Abs(_gMaxY) * GetScaleY() + _paddingTopBottom;
        }

        /// <summary>
        /// Pixels per chart unit on X. It goes to zero or below when the client width is no more
        /// than the paddings, which OnSizeChanged's 50-pixel floor keeps from happening at default
        /// paddings.
        /// </summary>
        float GetScaleX()
        {
            return (ClientRectangle.Width - (_paddingLeft + _paddingRight)) / GetSpanX();
        }

        float GetScaleY()
        {
            // Both paddings are removed from the height before dividing, so chart Y 0 to MaxY
            // fills exactly the space between the top and bottom padding.
            return (ClientRectangle.Height - (_paddingTopBottom * 2)) / GetSpanY();
        }

        /// <summary>
        /// Always positive, because the MinX and MaxX setters refuse to cross each other.
        /// </summary>
        float GetSpanX()
        {
            return _maxX - _minX;
        }

        float GetSpanY()
        {
            // Always positive, because the MinY and MaxY setters refuse values that would cross
            // each other.
            return _maxY - _minY;
        }

        void DrawGrid(Graphics g)
        {
            try
            {
                using (Pen grid = new Pen(_useVisualStyle ? _sGridLinesColor : _gridLinesColor))
                {
                    // Vertical lines start at _gMinX and step by the tick span. Example: _gMaxX 95
                    // with span 10 draws lines at 0, 10 and so on up to 90, and the check below
                    // adds a closing line at 95.
                    for (float x = _gMinX; x <= _gMaxX; x += _axisXTickMarkSpan)
                        g.DrawLine(grid, UntransformPoint(x, _gMinY), UntransformPoint(x, _gMaxY));
                    if (_gMaxX % _axisXTickMarkSpan != 0) g.DrawLine(grid, UntransformPoint(_gMaxX, _gMinY), UntransformPoint(_gMaxX, _gMaxY));

                    // Horizontal lines follow the same rule on Y, again closing at _gMaxY when it
                    // is not a multiple of the span.
                    for (float y = _gMinY; y <= _gMaxY; y += _axisYTickMarkSpan)
                        g.DrawLine(grid, UntransformPoint(_gMinX, y), UntransformPoint(_gMaxX, y));
                    if (_gMaxY % _axisYTickMarkSpan != 0) g.DrawLine(grid, UntransformPoint(_gMinX, _gMaxY), UntransformPoint(_gMaxX, _gMaxY));
                }
            }
            catch { }
        }

        /// <summary>
        /// Draws the tick marks and tick values first, then the axis names, and the two axis lines
        /// last. Any drawing exception is swallowed, so a failure ends this layer without stopping
        /// the others.
        /// </summary>
        void DrawAxes(Graphics g)
        {
            try
            {
                using (Pen axes = new Pen(_useVisualStyle ? _sAxesColor : _axesColor))
                {
                    #region Draw axes ticks and numbers
                    // Tick marks are 3 pixels each side of the axis; the length is divided by the
                    // scale because UntransformPoint multiplies by it. Ticks at 0 are skipped
                    // because they fall on the other axis.
                    if (_showXAxisTickMarks || _showXAxisTickValues || _showYAxisTickMarks || _showYAxisTickValues)
                        for (float x = _gMinX; x <= _gMaxX; x += _axisXTickMarkSpan)
                        {
                            if (x != 0)
                            {
                                if (_showXAxisTickMarks)
                                    g.DrawLine(axes, UntransformPoint(x, -(3 / GetScaleY())), UntransformPoint(x, 3 / GetScaleY()));
                                if (_showXAxisTickValues)
                                {
                                    Point p = UntransformPoint(x, 0);
                                    // With a positive MinX the drawn X starts at 0, so MinX is
                                    // added back for the label. Example: MinX 20, tick 10 is
                                    // labelled 30.
                                    string countXStr = _minX < 0 ? x.ToString(CultureInfo.CurrentCulture) : (_minX + x).ToString(CultureInfo.CurrentCulture);
                                    SizeF textSize = g.MeasureString(countXStr, this.Font);
                                    // The label is centred horizontally on the tick and starts 3
                                    // pixels below the axis, which the 15-pixel bottom padding set
                                    // by ShowXAxisTickValues leaves room for.
                                    g.DrawString(countXStr, this.Font, new SolidBrush(_useVisualStyle ? _sForeColor : _axesNamesColor), p.X - textSize.Width / 2, p.Y + 3);
                                }
                            }
                        }

                    if (_showYAxisTickMarks || _showYAxisTickValues)
                        for (float y = _gMinY; y <= _gMaxY; y += _axisYTickMarkSpan)
                        {
                            if (y!=0)
                            {
                                if (_showYAxisTickMarks)
                                    g.DrawLine(axes, UntransformPoint(-(3 / GetScaleX()), y), UntransformPoint(3/GetScaleX(), y));

                                if (_showYAxisTickValues)
                                {
                                    Point p = UntransformPoint(new PointF(0, y));
                                    // With a positive MinY the label adds MinY back, as on X.
                                    string countYStr = _minY < 0 ? y.ToString(CultureInfo.CurrentCulture) : (_minY + y).ToString(CultureInfo.CurrentCulture);
                                    StringFormat sf = new StringFormat(); sf.Alignment = StringAlignment.Far;
                                    // Right-aligned so the text ends 2 pixels left of the Y axis,
                                    // and centred vertically on the tick's height.
                                    g.DrawString(countYStr, this.Font, new SolidBrush(_useVisualStyle ? _sForeColor : _axesNamesColor), p.X - 2, p.Y - this.Font.Height / 2, sf);
                                }
                            }
                        }

                    #endregion

                    #region Draw axes names
                    if (_showAxesNames)
                        using (SolidBrush sb = new SolidBrush(_useVisualStyle ? _sForeColor : _axesNamesColor))
                        {
                            // center is the pixel where the Y axis meets MaxY, and right is the
                            // left end of the X axis. The non-negative branch recomputes both,
                            // taking the right end from _gMaxX.
                            Point center = UntransformPoint(0, _maxY);
                            Point right = UntransformPoint(_minX, 0);
                            StringFormat sf = new StringFormat();
                            Font bold = new Font(this.Font, FontStyle.Bold);
                            // When MinX is negative the X name goes at the left end of the axis;
                            // otherwise it is right-aligned at the right end. With a 15-pixel top
                            // padding the Y name goes above the axis top, otherwise beside it.
                            if (_minX < 0)
                            {
                                if (_paddingTopBottom >= 15)
                                    g.DrawString(_axisYName, bold, sb, center.X, center.Y - this.Font.Height - 2, sf);
                                else g.DrawString(_axisYName, bold, sb, center.X + 5, center.Y, sf);
                                g.DrawString(_axisXName, bold, sb, right.X - _paddingLeft + 2, right.Y - this.Font.Height - 2);
                            }
                            else
                            {
                                center = UntransformPoint(0, _maxY);
                                right = UntransformPoint(_gMaxX, 0);

                                sf.Alignment = StringAlignment.Near;
                                if (_paddingTopBottom >= 15)
                                    g.DrawString(_axisYName, bold, sb, center.X +5, center.Y - this.Font.Height - 2, sf);
                                else g.DrawString(_axisYName, bold, sb, center.X + 5, center.Y, sf);

                                sf.Alignment = StringAlignment.Far;
                                g.DrawString(_axisXName, bold, sb, right.X, right.Y - this.Font.Height - 2, sf);
                            }
                        }
                    #endregion

                    #region Draw axes

                    // Both axes run across the whole drawn range: the X axis along chart Y 0 and
                    // the Y axis along chart X 0.
                    Point from = UntransformPoint(new PointF(_gMinX, 0));
                    Point to = UntransformPoint(new PointF(_gMaxX, 0));
                    g.DrawLine(axes, from, to);


                    from = UntransformPoint(new PointF(0, _gMinY));
                    to = UntransformPoint(new PointF(0, _gMaxY));
                    g.DrawLine(axes, from, to);

                    #endregion
                }
            }
            catch { }
        }

        public PointF TransformPoint(int x, int y)
        {
            return TransformPoint(new Point(x, y));
        }

        /// <summary>
        /// Pixel-to-chart mapping, the inverse of UntransformPoint apart from its integer
        /// truncation.
        /// </summary>
        public PointF TransformPoint(Point point)
        {
            // Example with the numbers in UntransformPoint's comment: pixel X 100 gives (100 -
            // 2.5) / 1.95 = 50.
            float x = (point.X - GetCenterX()) / GetScaleX();
            float y = (GetCenterY() - point.Y) / GetScaleY();
            return new PointF(x, y);
        }

        public Point UntransformPoint(float x, float y)
        {
            return UntransformPoint(new PointF(x, y));
        }

        /// <summary>
        /// Chart-to-pixel mapping, truncated to whole pixels. Example: client width 200, paddings
        /// 2.5 and 2.5, span X 0..100 gives scale 1.95, so x = 50 maps to 2.5 + 97.5 = 100.
        /// </summary>
        public Point UntransformPoint(PointF point)
        {
            // The casts truncate toward zero, so a chart point always lands on the pixel at or
            // before its exact position for positive coordinates.
            int x = (int)(GetCenterX() + point.X * GetScaleX());
            int y = (int)(GetCenterY() - point.Y * GetScaleY());
            return new Point(x, y);
        }
        #endregion

        #region Draw curves
        void DrawCurves(Graphics g)
        {
            // The smoothing mode stays on the Graphics, so bars, sticks and the border drawn later
            // in the same paint use it as well.
            g.SmoothingMode = _curvesSmoothingMode;

            lock (_curves)
                try
                {
                    foreach (Curve curve in _curves.Values)
                    {
                        Point[] Points = new Point[curve.Points.Count];
                        for (int i = 0; i < curve.Points.Count; i++)
                        {
                            // When MinX is zero or below, X is drawn as given; a positive MinX is
                            // subtracted so the data starts at the left edge. Example: MinX 20
                            // puts point (50, 100) at chart (30, 100).
                            if (_minX <= 0) Points[i] = UntransformPoint(curve.Points[i].X, curve.Points[i].Y - (_minY <= 0 ? 0 : _minY));
                            else Points[i] = UntransformPoint(curve.Points[i].X - _minX, curve.Points[i].Y - (_minY <= 0 ? 0 : _minY));
                        }

                        // DrawLines needs at least two points, so shorter curves get no lines.
                        if (Points.Length > 1)
                            using (Pen Pen = new Pen(curve.Color)) g.DrawLines(Pen, Points);

                        // Each mark is a 4-pixel circle centred on the point's pixel.
                        if (_showPointsMark)
                            using (SolidBrush solidBrush = new SolidBrush(curve.Color))
                                foreach (Point p in Points)
                                    g.FillEllipse(solidBrush, p.X - 2, p.Y - 2, 4, 4);
                    }
                }
                catch { }
        }

        void DrawBars(Graphics g)
        {
            // The state is saved before Transform so that Restore brings back pixel coordinates
            // for DrawSticks and the border.
            GraphicsState state = g.Save();

            Transform(g);

            lock (_bars)
                try
                {
                    foreach (Bar bar in _bars.Values)
                    {
                        // A bar with Y 0 has no height and is skipped.
                        float height = Math.Abs(bar.Point.Y);
                        if (height > 0)
                        {
                            // The bar is centred on its X. Example: point (30, 40), width 10 and
                            // MinX 0 give a rectangle from X 25 to 35, starting at Y -40 with
                            // height 40, which after the transform runs from the axis up to 40.
                            float x = bar.Point.X - (_minX <= 0 ? 0 : _minX) - bar.Width / 2f;
                            // The transformed Y grows downwards, so a bar above the axis starts at
                            // -Y. A bar below the axis starts at 0 and runs down for its height.
                            float y = bar.Point.Y < 0 ? 0 : -bar.Point.Y;

                            RectangleF r = new RectangleF(x, y, bar.Width, height);
                            using (Brush brush = new SolidBrush(bar.Color)) g.FillRectangle(brush, r);
                        }
                    }
                }
                catch { }

            g.Restore(state);
        }

        void DrawSticks(Graphics g)
        {
            lock (_sticks)
                try
                {
                    foreach (Stick stick in _sticks.Values)
                    {
                        // Uses the unshifted limits, so only sticks inside MinX..MaxX are drawn.
                        if (stick.XCoordinate >= this.MinX && stick.XCoordinate <= this.MaxX)
                        {
                            Point p1 = new Point(), p2 = new Point();
                            // The stick runs from the unshifted MinY to MaxY; a positive MinX is
                            // subtracted from its X, as for curves.
                            if (_minX <= 0)
                            {
                                p1 = UntransformPoint(stick.XCoordinate, _minY);
                                p2 = UntransformPoint(stick.XCoordinate, _maxY);
                            }
                            else
                            {
                                p1 = UntransformPoint(stick.XCoordinate - _minX, _minY);
                                p2 = UntransformPoint(stick.XCoordinate - _minX, _maxY);
                            }

                            using (Pen Pen = new Pen(stick.Color, 1))
                                g.DrawLine(Pen, p1, p2);
                        }
                    }
                }
                catch { }
        }

        void DrawPointsProjection(Graphics g)
        {
            // Projection labels use a fixed 8.25-point Tahoma font rather than the panel's Font.
            Font f = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            using (Pen curve = new Pen(_projectionColor))
            using (SolidBrush sb = new SolidBrush(_projectionColor))
                lock (_curves)
                    try
                    {
                        foreach (Curve c in _curves.Values)
                        {
                            // Index i also picks the matching PointAxesNames entry: element 0
                            // labels the X projection and element 1 labels the Y projection.
                            PointF[] p = c.Points.ToArray();
                            for (int i = 0; i < p.Length; i++)
                            {
                                if (_showPointYProjection)
                                {
                                    // A horizontal line from the point to the Y axis at the same
                                    // height; a positive MinX shifts the point's X as in
                                    // DrawCurves.
                                    if (_minX <= 0) g.DrawLine(curve, UntransformPoint(p[i]), UntransformPoint(0, p[i].Y));
                                    else g.DrawLine(curve, UntransformPoint(p[i].X - _minX, p[i].Y), UntransformPoint(0, p[i].Y));
                                    if (c.PointAxesNames != null)
                                    {
                                        StringFormat sf = new StringFormat(); sf.Alignment = StringAlignment.Far;
                                        Point p1 = UntransformPoint(0, p[i].Y);
                                        string[] ps = c.PointAxesNames[i];
                                        // Right-aligned 2 pixels left of the Y axis and centred on
                                        // the point's height, as the Y tick values are.
                                        g.DrawString(ps[1], f, sb, p1.X - 2, p1.Y - f.Height / 2, sf);
                                    }
                                }
                                if (_showPointXProjection)
                                {
                                    // A vertical line from the point to the X axis.
                                    if (_minX <= 0) g.DrawLine(curve, UntransformPoint(p[i]), UntransformPoint(p[i].X, 0));
                                    else g.DrawLine(curve, UntransformPoint(p[i].X - _minX,p[i].Y), UntransformPoint(p[i].X - _minX,0));
                                    if (c.PointAxesNames != null)
                                    {
                                        StringFormat sf = new StringFormat(); sf.Alignment = StringAlignment.Center;
                                        Point p1;
                                        if (_minX <= 0) p1 = UntransformPoint(p[i].X, 0);
                                        else p1 = UntransformPoint(p[i].X - _minX, 0);
                                        string[] ps = c.PointAxesNames[i];
                                        // Centred under the point's X and 3 pixels below the axis,
                                        // as the X tick values are.
                                        g.DrawString(ps[0], f, sb, p1.X, p1.Y + 3, sf);
                                    }
                                }
                            }
                        }
                    }
                    catch { }
        }
        #endregion
        #endregion

        #region Edit dataset methods
        /// <summary>
        /// Replaces the points and colour of an existing curve with the same name, or adds a new
        /// curve. The caller's list itself is stored, so later changes to it show on the next
        /// repaint.
        /// </summary>
        public void AddCurve(string name, List<PointF> points, Color color)
        {
            Curve curve;
            if (_curves.ContainsKey(name)) curve = _curves[name];
            else
            {
                curve = new Curve(name);
                lock (_curves)
                    _curves.Add(name, curve);
            }

            curve.Points = points;
            curve.Color = color;

            Invalidate();
        }

        /// <summary>
        /// Works like the overload above but can also attach per-point names; pointsNames must not
        /// be null, since its Count is read.
        /// </summary>
        public void AddCurve(string name, List<PointF> points, List<string[]> pointsNames, Color color)
        {
            Curve curve;
            if (_curves.ContainsKey(name)) curve = _curves[name];
            else
            {
                curve = new Curve(name);
                _curves.Add(name, curve);
            }

            curve.Points = points;
            curve.Color = color;
            // Point names are only taken when there is one entry per point; otherwise the names
            // already on the curve are kept.
            if (points.Count == pointsNames.Count) curve.PointAxesNames = pointsNames;

            Invalidate();
        }

        public void AddBar(string name, PointF point, Color color)
        {
            // Bars added without a width are 10 chart units wide.
            AddBar(name, point, color, 10f);
        }

        public void AddBar(string name, PointF point, Color color, float width)
        {
            bool invalidate = true;
            if (_bars.ContainsKey(name))
            {
                // Re-adding a bar at the same point changes nothing and skips the repaint.
                if (_bars[name].Point.Equals(point))
                    return;
                // The repaint is skipped when the old and new points map to the same pixel.
                // Example: at scale 1.95, Y 40.0 and 40.2 both truncate to the same row.
                invalidate = UntransformPoint(_bars[name].Point) != UntransformPoint(point);
                // Only the point of an existing bar is updated; its colour and width stay as first
                // given.
                _bars[name].Point = point;
            }
            else _bars.Add(name, new Bar(name, point, color, width));

            if (invalidate) Invalidate();
        }

        public void AddStick(string name, float xCoordinate, Color color)
        {
            // A new stick leaves this at 0, so adding one also repaints whenever 0 lies within
            // MinX and MaxX.
            float oldXCoordinate = 0;
            if (_sticks.ContainsKey(name))
            {
                if (_sticks[name].XCoordinate.Equals(xCoordinate))
                    return;
                oldXCoordinate = _sticks[name].XCoordinate;
                _sticks[name].XCoordinate = xCoordinate;
            }
            else 
            {
                lock (_sticks)
                    _sticks.Add(name, new Stick(xCoordinate, color));
            }
            // The panel is repainted only when the stick's new or old position lies inside MinX to
            // MaxX, since sticks outside that range are not drawn.
            if ((xCoordinate >= _minX && xCoordinate <= _maxX) || (oldXCoordinate >= _minX && oldXCoordinate <= _maxX)) Invalidate();
        }

        public void RemoveCurve(string name)
        {
            // No repaint is requested, so the curve stays on screen until the next paint.
            if (_curves.ContainsKey(name))
                _curves.Remove(name);
        }

        public void RemoveStick(string name)
        {
            if (_sticks.ContainsKey(name))
            {
                _sticks.Remove(name);
                Invalidate();
            }
        }

        public void Clear()
        {
            // Each dictionary is cleared under its own lock, then a single repaint is requested
            // for all three.
            lock (_curves)
                _curves.Clear();
            lock (_bars)
                _bars.Clear();
            lock (_sticks)
                _sticks.Clear();
            Invalidate();
        }
        #endregion

        #region Component

        protected override void Dispose(bool disposing)
        {
            // Disposing the container releases the tooltip created in InitializeComponent.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the tooltip to appear 100 ms after the mouse rests and hide after 5 seconds, and
        /// hooks GraphPanel_MouseMove so the tooltip follows the cursor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pointToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // pointToolTip
            // 
            this.pointToolTip.AutoPopDelay = 5000;
            this.pointToolTip.InitialDelay = 100;
            this.pointToolTip.ReshowDelay = 0;
            this.pointToolTip.UseAnimation = false;
            // 
            // GraphPanel
            // 
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphPanel_MouseMove);
            this.ResumeLayout(false);
        }

        #endregion

        #region Inner classes
        /// <summary>
        /// One named polyline. The name is fixed at construction; the points, colour and per-point
        /// names are replaced by AddCurve.
        /// </summary>
        private class Curve
        {
            string _name;
            List<PointF> _points;
            List<string[]> _pointAxesNames;
            Color _color;

            public Curve(string name)
            {
                _name = name;
            }

            public string Name
            {
                get { return _name; }
            }

            public List<PointF> Points
            {
                get { return _points; }
                set { _points = value; }
            }

            public Color Color
            {
                get { return _color; }
                set { _color = value; }
            }

            /// <summary>
            /// When set, this holds one string array per point, in the same order as Points;
            /// DrawPointsProjection reads element 0 for the X label and element 1 for the Y label.
            /// </summary>
            public List<string[]> PointAxesNames
            {
                get { return _pointAxesNames; }
                set { _pointAxesNames = value; }
            }
        }

        /// <summary>
        /// A single bar at Point, Width chart units wide, reaching from the X axis to Point.Y.
        /// </summary>
        private class Bar
        {
            /// <summary>
            /// The colour is set only by the constructor; AddBar changes the point of an existing
            /// bar and leaves the colour and width as they were.
            /// </summary>
            PointF _point;
            Color _color;
            float _width;
            string _name;
            
            public string Name
            {
                get { return _name; }
            }

            public PointF Point
            {
                get { return _point; }
                set { _point = value; }
            }

            public Color Color
            {
                get { return _color; }
            }

            public float Width
            {
                get { return _width; }
                set { _width = value; }
            }

            public Bar(string name, PointF point, Color color, float width)
            {
                _point = point;
                _color = color;
                _width = width;
                _name = name;
            }
        }

        /// <summary>
        /// A vertical line across the whole Y range at XCoordinate.
        /// </summary>
        private class Stick
        {
            public const float Width = 1f;
            /// <summary>
            /// A stick stores no name; the key in the _sticks dictionary is all that identifies it.
            /// </summary>
            float _xCoordinate;
            Color _color;

            public float XCoordinate
            {
                get { return _xCoordinate; }
                set { _xCoordinate = value; }
            }

            public Color Color
            {
                get { return _color; }
            }

            public Stick(float xCoordinate, Color color)
            {
                _xCoordinate = xCoordinate;
                _color = color;
            }
        }

        #endregion
    }
}
