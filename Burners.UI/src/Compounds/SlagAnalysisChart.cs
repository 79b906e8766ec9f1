/*
 * Draws a slag phase diagram on a ZedGraph pane, with FeO + MnO on the x axis (0 to 55) and %MgO
 * on the y axis (0 to 20). The six properties only store a dual point, a sample point and a
 * saturation point, and nothing is redrawn until UpdateView runs, so callers set the points first
 * and then call it. UpdateView clears the graph objects and rebuilds them from the stored points.
 * It draws two lines from fixed corners to the dual point, a sample marker, a filled liquid region
 * from GetLiquidFigure, a dashed copy of that region shifted by one unit, and four labels placed
 * relative to the dual point.
 */
namespace Burners.UI.Compounds
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Burners.Widgets.CustomZedGraph;
    using ZedGraph;

    public partial class SlagAnalysisChart : UserControl
    {
        /// <summary>
        /// Fixed corners in axis units: A is the origin and B sits on the y axis at 17. The lines
        /// from A and from B both end at the dual point, and DrawTopLabel uses B's height.
        /// </summary>
        public const double Point_A_X = 0;
        public const double Point_A_Y = 0;
        public const double Point_B_X = 0;
        public const double Point_B_Y = 17;
        public const double Point_C_X = 15;
        public const double Point_C_Y = 0;


        /// <summary>
        /// All points start at zero, so the constructor's first UpdateView draws the liquid outline
        /// flat along the x axis.
        /// </summary>
        private double _dualX = default(double);
        private double _dualY = default(double);
        private double _sampleX = default(double);
        private double _sampleY = default(double);
        private double _satX = default(double);
        private double _satY = default(double);

        public SlagAnalysisChart()
        {
            InitializeComponent();

            // The axis settings below come after the shared styling, so they win where both set
            // the same property.
            CustomZedGraph.ApplySettings(graph, graph.GraphPane);
            CustomZedGraph.SetFont(graph.GraphPane, Font);
            // With zoom, wheel zoom and selection off, the axis ranges set below stay fixed, and
            // the axis-scale coordinates used by every drawn object keep their meaning.
            graph.IsEnableZoom = false;
            graph.IsEnableWheelZoom = false;
            graph.IsEnableSelection = false;

            graph.GraphPane.XAxis.Title.Text = "FeO + MnO";
            graph.GraphPane.XAxis.Scale.Min = 0;
            graph.GraphPane.XAxis.Scale.Max = 55;
            graph.GraphPane.XAxis.Type = AxisType.Linear;
            graph.GraphPane.XAxis.Scale.Format = "0";
            graph.GraphPane.XAxis.MinorGrid.IsVisible = graph.GraphPane.XAxis.MajorGrid.IsVisible = false;
            graph.GraphPane.XAxis.MinorTic.IsAllTics = false;

            graph.GraphPane.YAxis.Title.Text = "%MgO";
            graph.GraphPane.YAxis.Scale.Min = 0;
            graph.GraphPane.YAxis.Scale.Max = 20;
            graph.GraphPane.YAxis.MinorGrid.IsVisible = graph.GraphPane.YAxis.MajorGrid.IsVisible = false;
            graph.GraphPane.YAxis.MinorTic.IsAllTics = false;

            graph.GraphPane.Y2Axis.IsVisible = false;
            graph.GraphPane.Y2Axis.Scale.IsVisible = false;

            UpdateView();

            DoubleBuffered = true;
        }

        /// <summary>
        /// This setter and the other five only store the value; call UpdateView afterwards to see
        /// the change.
        /// </summary>
        public double DualX
        {
            get { return _dualX; }
            set { _dualX = value; }
        }

        public double DualY
        {
            get { return _dualY; }
            set { _dualY = value; }
        }

        public double X
        {
            get { return _sampleX; }
            set { _sampleX = value; }
        }

        public double Y
        {
            get { return _sampleY; }
            set { _sampleY = value; }
        }

        public double SaturationX
        {
            get { return _satX; }
            set { _satX = value; }
        }

        public double SaturationY
        {
            get { return _satY; }
            set { _satY = value; }
        }

        public void UpdateView()
        {
            // Clearing first stops objects from earlier calls from piling up, because every draw
            // method below appends to GraphObjList.
            graph.GraphPane.GraphObjList.Clear();
            DrawAToDual();
            DrawBToDual();
            DrawSampleTarget();

            //Draw Original Liquid Figure
            PointD[] points = GetLiquidFigure();
            DrawLiquidFigure(GetLiquidFigure(), DashStyle.Solid, Color.LightSteelBlue);
            List<PointD> increasedArea = new List<PointD>();
            bool rightBottomPointIncreased = false;

            // Builds the dashed outline from a copy of each point, offset by one unit in x and y
            // according to the rules below.
            foreach (PointD point in points)
            {
                double xCoord = point.X;
                double yCoord = point.Y;
                // Points on the left or right edge keep their x, and all other points move one
                // unit left.
                if (point.X != graph.GraphPane.XAxis.Scale.Min && point.X != graph.GraphPane.XAxis.Scale.Max) { xCoord--; }
                // Points at height 0 or 20 keep their height and set the flag. Before the first
                // such point, heights rise by one, and after it they fall by one. For dual (20,
                // 10) and sat (30, 5), the first point becomes (19, 11), the point at x 55 goes
                // from -7.5 to -6.5, (55, 0) sets the flag, and the closing dual point becomes
                // (19, 9).
                if (point.Y != graph.GraphPane.XAxis.Scale.Min && point.Y != graph.GraphPane.YAxis.Scale.Max)
                {
                    //So that the top left corner remains the same as original figure's
                    if (!rightBottomPointIncreased) { yCoord++; }
                    else { yCoord--; }
                }
                else
                {
                    rightBottomPointIncreased = true;
                }

                PointD increasedPoint = new PointD(xCoord, yCoord);

                increasedArea.Add(increasedPoint);
            }

            //Draw Increased Liquid Figure
            DrawLiquidFigure(increasedArea.ToArray(), DashStyle.Dash, Color.Transparent);
            DrawLeftLabel();
            DrawTopLabel();
            DrawBottomLabel();
            DrawLiquidLabel();
            // Invalidate makes the control repaint with the rebuilt objects.
            graph.Invalidate();
        }

        /// <summary>
        /// Returns a closed outline that starts and ends at the dual point. Here y holds x
        /// coordinates and x holds heights. After the extended line point, the outline drops to
        /// (55, 0) and then steps back toward DualX, halving the remaining distance each time while
        /// rising to DualY/9, /6 and /3. For dual (20, 10) the steps are 37.5 at 0, 28.75 at about
        /// 1.11, 24.375 at about 1.67 and 22.1875 at about 3.33.
        /// </summary>
        private PointD[] GetLiquidFigure()
        {
            List<PointD> points = new List<PointD>();
            PointD point = new PointD(_dualX, _dualY);
            points.Add(point);

            point = new PointD(_satX, _satY);
            points.Add(point);

            double y = graph.GraphPane.XAxis.Scale.Max;
            // Extends the line from the dual point through the saturation point to x =
            // XAxis.Scale.Max. For dual (20, 10) and sat (30, 5): (55 - 20) / 10 * -5 + 10 = -7.5.
            // If SaturationX equals DualX the line is vertical, so the saturation height is
            // used instead.
            double x = _satX == _dualX ? _satY : (y - _dualX) / (_satX - _dualX) * (_satY - _dualY) + _dualY;

            point = new PointD(y, x);
            points.Add(point);

            point = new PointD(graph.GraphPane.XAxis.Scale.Max, 0);
            points.Add(point);

            y = graph.GraphPane.XAxis.Scale.Max;
            // This is the midpoint between DualX and the right edge, and it is where the halving
            // sequence starts.
            y = _dualX + (y - _dualX) / 2;
            point = new PointD(y, 0);
            points.Add(point);

            y = _dualX + (y - _dualX) / 2;
            point = new PointD(y, _dualY / 9);
            points.Add(point);

            y = _dualX + (y - _dualX) / 2;
            point = new PointD(y, _dualY / 6);
            points.Add(point);

            y = _dualX + (y - _dualX) / 2;
            point = new PointD(y, _dualY / 3);
            points.Add(point);

            point = new PointD(_dualX, _dualY);
            points.Add(point);

            return points.ToArray();
        }

        /// <summary>
        /// Adds one closed polygon in axis coordinates, clipped to the plot area and placed behind
        /// the legend. A Transparent fill leaves only the border, so the dashed copy does not hide
        /// the solid fill.
        /// </summary>
        private void DrawLiquidFigure(PointD[] points, DashStyle style, Color fillColor)
        {
            PolyObj polyObj = new PolyObj(points, Color.Black, fillColor);
            polyObj.Border.Width = 1.5F;

            polyObj.Border.Style = style;
            polyObj.Border.IsAntiAlias = true;

            polyObj.IsClippedToChartRect = true;
            polyObj.Location.CoordinateFrame = CoordType.AxisXYScale;
            polyObj.ZOrder = ZOrder.B_BehindLegend;
            polyObj.IsClosedFigure = true;
            graph.GraphPane.GraphObjList.Add(polyObj);
        }

        /// <summary>
        /// Draws a 1.5-wide line from corner A to the dual point, clipped to the plot area.
        /// </summary>
        private void DrawAToDual()
        {
            LineObj lineObj = new LineObj(Color.Black, Point_A_X, Point_A_Y, _dualX, _dualY);
            lineObj.Line.Width = 1.5F;
            lineObj.Location.CoordinateFrame = CoordType.AxisXYScale;
            lineObj.IsClippedToChartRect = true;
            lineObj.Line.IsAntiAlias = true;
            graph.GraphPane.GraphObjList.Add(lineObj);
        }

        /// <summary>
        /// Same as DrawAToDual, but the line starts at corner B.
        /// </summary>
        private void DrawBToDual()
        {
            LineObj lineObj = new LineObj(Color.Black, Point_B_X, Point_B_Y, _dualX, _dualY);
            lineObj.Line.Width = 1.5F;
            lineObj.Location.CoordinateFrame = CoordType.AxisXYScale;
            lineObj.IsClippedToChartRect = true;
            lineObj.Line.IsAntiAlias = true;
            graph.GraphPane.GraphObjList.Add(lineObj);
        }

        private void DrawSampleTarget()
        {
            // EllipseObj is positioned by its top-left corner and y grows upward, so the offsets
            // of 0.25 centre the 0.5-unit marker on the sample point.
            EllipseObj ellipseObj = new EllipseObj(_sampleX - .25, _sampleY + .25, .5, .5, Color.DarkRed, Color.DarkOrange);
            ellipseObj.Location.CoordinateFrame = CoordType.AxisXYScale;
            ellipseObj.IsClippedToChartRect = true;
            ellipseObj.Border.IsAntiAlias = true;
            ellipseObj.Border.Width = 1.5F;
            graph.GraphPane.GraphObjList.Add(ellipseObj);
        }

        /// <summary>
        /// Labels are not clipped to the plot area, so a position outside the axis range is still
        /// drawn. Each label takes its family and size from the graph's font.
        /// </summary>
        private void DrawLeftLabel() 
        {
            TextObj text = new TextObj("C2S + MW + L", _dualX / 2, _dualY, CoordType.AxisXYScale);
            text.FontSpec = new FontSpec(graph.Font.FontFamily.ToString(), graph.Font.Size, Color.Black, true, false, false);
            text.IsClippedToChartRect = false;
            text.ZOrder = ZOrder.E_BehindCurves;
            graph.GraphPane.GraphObjList.Add(text);
        }

        private void DrawTopLabel()
        {
            // The x position is half the span from DualX to the right edge, measured from zero, so
            // dual x 20 gives 17.5, at the height of point B.
            TextObj text = new TextObj("MW + L", (graph.GraphPane.XAxis.Scale.Max - _dualX) / 2, Point_B_Y, CoordType.AxisXYScale);
            text.FontSpec = new FontSpec(graph.Font.FontFamily.ToString(), graph.Font.Size, Color.Black, true, false, false);
            text.IsClippedToChartRect = false;
            text.ZOrder = ZOrder.E_BehindCurves;
            graph.GraphPane.GraphObjList.Add(text);
        }

        private void DrawBottomLabel()
        {
            // Sits one unit above the x axis, halfway between the y axis and DualX.
            TextObj text = new TextObj("C2S + L", _dualX / 2, 1, CoordType.AxisXYScale);
            text.FontSpec = new FontSpec(graph.Font.FontFamily.ToString(), graph.Font.Size, Color.Black, true, false, false);
            text.IsClippedToChartRect = false;
            text.ZOrder = ZOrder.E_BehindCurves;
            graph.GraphPane.GraphObjList.Add(text);
        }

        private void DrawLiquidLabel()
        {
            // The label is centred between DualX and the right edge at half the dual height, so
            // dual (20, 10) gives (37.5, 5).
            TextObj text = new TextObj("L", _dualX + (graph.GraphPane.XAxis.Scale.Max - _dualX) / 2, _dualY / 2, CoordType.AxisXYScale);
            text.FontSpec = new FontSpec(graph.Font.FontFamily.ToString(), graph.Font.Size, Color.Black, true, false, false);
            text.IsClippedToChartRect = false;
            text.ZOrder = ZOrder.E_BehindCurves;
            graph.GraphPane.GraphObjList.Add(text);
        }
    }
}
