/*
 * Tests CustomZedGraph using a three-point chart built by Chart(). They check that curves follow
 * named series and the X path, that Y2 axes take their scale from VarConfig, that the static view
 * refresh affects only opted-in charts, and that mouse drag zooms. Each test disposes its own
 * chart through using.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Burners.Data.Entities;
using Burners.Widgets.CustomZedGraph;
using Xunit;
using ZedGraph;

namespace Burners.Tests.Widgets
{
	// WinForms on Mono needs an X display (e.g. Xvfb and DISPLAY) even to construct a control.
	public class CustomZedGraphJobsTests
	{
		/// <summary>
		/// Point i pairs Sample[i] with PPM[i], so point 1 is (2, 20).
		/// </summary>
		private static CustomZedGraph Chart()
		{
			var graph = new CustomZedGraph();
			graph.AddSerie(new Serie("Sample", new double[] { 1, 2, 3 }));
			graph.AddSerie(new Serie("PPM", new double[] { 10, 20, 30 }));
			graph.XAxisPath = "Sample";
			return graph;
		}

		[Fact]
		public void CurveDrawsPencilSerieAgainstXPathAndFollowsReplacedSerie()
		{
			using (var graph = Chart())
			{
				graph.AddYAxis("PPM", new VarConfig("ppm"));
				graph.AddCurve("PPM", "ppm", Pencil.CreateLineTrend("PPM", Color.Red));
				CurveItem curve = graph.GraphPane.CurveList[0];
				Assert.Equal(3, curve.Points.Count);
				Assert.Equal(2, curve.Points[1].X);
				Assert.Equal(20, curve.Points[1].Y);
				Assert.Equal(Color.Red, curve.Color);

				// Adding a serie under an existing name swaps its data, and the curve made earlier
				// sees it without being re-added, so point 1 now has Y 6.
				graph.AddSerie(new Serie("PPM", new double[] { 5, 6, 7 }));
				Assert.Equal(6, curve.Points[1].Y);

				// Against another X series than XAxisPath.
				graph.AddCurve("Fit", "PPM", "ppm", Pencil.CreateLineTrend("Sample", Color.Blue));
				// Here "PPM" is the X series, so point 2 takes X = 7 from the replacement data {5,
				// 6, 7}.
				Assert.Equal(7, graph.GraphPane.CurveList[1].Points[2].X);

				graph.RemoveCurve("ppm", "PPM");
				Assert.Single(graph.GraphPane.CurveList);
			}
		}

		[Fact]
		public void AxisTakesScaleFromVarConfigAndGoesWithItsCurves()
		{
			using (var graph = Chart())
			{
				var config = new VarConfig("ppm", 0, 50, 10, "0.0", "ppm");
				graph.AddY2Axis("PPM", config);
				graph.AddCurve("PPM", "ppm", Pencil.CreateLineTrend("PPM", Color.Red));
				// The expected title joins the name with the unit in brackets: "PPM [ppm]".
				graph.UpdateView();
				Y2Axis axis = graph.GraphPane.Y2AxisList[0];
				Assert.True(axis.IsVisible);
				Assert.Equal("PPM [ppm]", axis.Title.Text);
				Assert.Equal(50, axis.Scale.Max);
				Assert.Equal(10, axis.Scale.MajorStep);
				Assert.Equal("0.0", axis.Scale.Format);
				Assert.True(graph.GraphPane.CurveList[0].IsY2Axis);

				config.MaxLimit = 80;
				// The same axis instance takes the new limit of 80 once the changed config is
				// passed back in.
				graph.SetAxisConfiguration(config);
				Assert.Equal(80, axis.Scale.Max);

				// Removing the axis by config name also drops the curves drawn against it.
				graph.RemoveAxis("ppm");
				Assert.Empty(graph.GraphPane.CurveList);
				Assert.DoesNotContain(axis, graph.GraphPane.Y2AxisList);
			}
		}

		[Fact]
		public void UpdateInstancesViewRescalesOnlyLiveCharts()
		{
			using (var live = Chart())
			using (var still = Chart())
			{
				// Only the live chart opts in, so the still chart should keep its earlier scale.
				live.AllowUpdateInstancesView = true;
				foreach (var graph in new[] { live, still })
				{
					graph.CreateControl();
					graph.AddYAxis("PPM", new VarConfig("ppm") { Auto = true });
					graph.AddCurve("PPM", "ppm", Pencil.CreateLineTrend("PPM", Color.Red));
				}
				// Values 900 and 4 are appended after both charts hold the series, so only a
				// rescale can bring X max to 900.
				Serie sample = new Serie("Sample", 10), ppm = new Serie("PPM", 10);
				sample.Add(new double[] { 1, 2, 300 });
				ppm.Add(new double[] { 1, 2, 3 });
				live.AddSerie(sample); live.AddSerie(ppm);
				still.AddSerie(sample); still.AddSerie(ppm);
				sample.Add(900);
				ppm.Add(4);

				CustomZedGraph.UpdateInstancesView();
				// Charts of other tests may still be alive on other threads, so wait for this one's redraw.
				for (int i = 0; i < 100 && live.GraphPane.XAxis.Scale.Max < 900; i++)
					Application.DoEvents();

				Assert.True(live.GraphPane.XAxis.Scale.Max >= 900);
				Assert.True(still.GraphPane.XAxis.Scale.Max < 900);
			}
		}

		[Fact]
		public void DragZoomsChartAndUnzoomRestoresIt()
		{
			// The drag draws ZedGraph's rubber-band frame through gdi32 (stubs/gdi32 under Mono).
			using (var graph = Chart())
			{
				graph.AddYAxis("PPM", new VarConfig("ppm") { Auto = true });
				graph.AddCurve("PPM", "ppm", Pencil.CreateLineTrend("PPM", Color.Red));
				graph.Size = new Size(400, 300);
				graph.CreateControl();
				graph.AxisChange();
				using (var bitmap = new Bitmap(400, 300))
				using (var g = Graphics.FromImage(bitmap))
					graph.GraphPane.Draw(g);
				// The pane is drawn once first so that Chart.Rect holds the plot area in pixels.
				RectangleF chart = graph.GraphPane.Chart.Rect;
				double max = graph.GraphPane.XAxis.Scale.Max;
				foreach (var step in new[] { "MouseDown", "MouseMove", "MouseMove", "MouseUp" })
				{
					// The press is at 25% of the plot, both moves at 40%, and the release at 50%,
					// so the dragged rectangle lies inside the plot and narrows the X range.
					float f = step == "MouseDown" ? 0.25f : step == "MouseUp" ? 0.5f : 0.4f;
					var e = new MouseEventArgs(MouseButtons.Left, 1, (int)(chart.Left + chart.Width * f), (int)(chart.Top + chart.Height * f), 0);
					// The handlers are private, so reflection calls them with the control as
					// sender.
					typeof(ZedGraphControl).GetMethod("ZedGraphControl_" + step, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
						.Invoke(graph, new object[] { graph, e });
				}
				Assert.True(graph.Zoomed);
				Assert.True(graph.GraphPane.XAxis.Scale.Max < max);
				graph.UnzoomAll();
				Assert.Equal(max, graph.GraphPane.XAxis.Scale.Max);
			}
		}
	}
}
