/*
 * Edits how charts are arranged on one page of an analysis profile. The page is a grid of one to
 * four cells, and each cell holds a PageLayoutPanel that either shows a chart or offers to add
 * one. The constructor reads a page Table: its properties give the layout and index, and its lines
 * place charts by column, row and spans. UpdateView then builds the grid from that Table. Layout
 * buttons rebuild the grid, and panel Add and Remove clicks move charts between this page and a
 * ListBox of unassigned charts that the caller shares with this control. GetModel writes the
 * current arrangement out as a new Table for saving.
 */
namespace Burners.UI.Compounds.ProfileAnalysis
{
    using Burners.Model;
    using Burners.UI.Dialogs.AnalyssiProfile;
    using Burners.UI.Model;
    using Kernel.Message;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    public class PageLayout : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Maps a cell key "col,row,colSpan,rowSpan" to its panel. UpdateView first adds each cell
        /// of the layout with a null value and then fills every one, so no value is null after a
        /// build. For example, "0,1,2,1" is the cell in row 1 that spans both columns.
        /// </summary>
        private Dictionary<string, PageLayoutPanel> _mapPanels;
        /// <summary>
        /// A list owned by the caller that holds the charts not placed on this page. A chart is
        /// removed from it when placed and added back when it is removed or when its panel is
        /// cleared away.
        /// </summary>
        private ListBox _lstUnassignedCharts;
        private Panel pnlTop;
        private Label lbltitle;
        private Button btnSplitVertChart;
        private Button btnSqrtChart;
        private Button btnSplitHorizChart;
        private Button btnSingleChart;
        private Button btnSpanLeftChart;
        private Button btnSpanButtomChart;
        private Button btnSpanTopChart;
        private Button btnSpanRughtChart;
        private TableLayoutPanel pnlLayout;

        /// <summary>
        /// Builds the designer controls and the empty cell map; the public constructor chains here
        /// so the map exists before UpdateView runs.
        /// </summary>
        protected PageLayout()
        {
            this.InitializeComponent();
            this._mapPanels = new Dictionary<string, PageLayoutPanel>();
        }


        public PageLayout(AnalysisProfileModel profile, Table model, ListBox lstUnassignedCharts)
            : this()
        {
            this.AnalysisProfile = profile;
            this.Model = model;
            // The page Table must carry Id, Title, Index and Layout properties; Index and Layout
            // are unboxed as int.
            this.Index = (int)this.Model.Properties["Index"];
            this._lstUnassignedCharts = lstUnassignedCharts;
            this.UpdateView();
        }


        private Table Model
        {
            get;
            set;
        }

        public int Index
        {
            get;
            set;
        }

        private AnalysisProfile_PageLayout LayoutType
        {
            get;
            set;
        }

        /// <summary>
        /// Profile holding the charts
        /// </summary>
        public AnalysisProfileModel AnalysisProfile
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the model with settings to persist
        /// </summary>
        public Table GetModel()
        {
            // Builds a fresh Table from the stored Id, Title and Index instead of editing Model,
            // so Model keeps the lines it was loaded with.
            Table model = AnalysisProfileModel.PageLayoutModel((string)this.Model.Properties["Id"], (string)this.Model.Properties["Title"], (int)this.Model.Properties["Index"]);
            model.Properties["Title"] = (string)this.Model.Properties["Title"];
            model.Properties["Layout"] = (int)this.LayoutType;
            // Index comes from the public property, which a caller may have changed since loading.
            model.Properties["Index"] = this.Index;
            // Only cells that hold a chart become lines; empty panels are left out. Each key is
            // split back into numbers, so "1,0,1,2" gives Column 1, Row 0, ColumnSpan 1 and
            // RowSpan 2.
            foreach (var item in this._mapPanels)
            {
                if (item.Value != null && item.Value.Chart != null)
                {
                    DataLine dl = model.NewDataLine();
                    string[] c = item.Key.Split(',');
                    dl["ChartId"] = item.Value.Chart.Id;
                    dl["Column"] = int.Parse(c[0], CultureInfo.InvariantCulture);
                    dl["Row"] = int.Parse(c[1], CultureInfo.InvariantCulture);
                    dl["ColumnSpan"] = int.Parse(c[2], CultureInfo.InvariantCulture);
                    dl["RowSpan"] = int.Parse(c[3], CultureInfo.InvariantCulture);
                    model.Add(dl);
                }
            }

            return model;
        }

        /// <summary>
        /// Unhooks and disposes every panel before the map is emptied, so old panels stop raising
        /// events into this control.
        /// </summary>
        private void ClearPanels()
        {
            foreach (string k in this._mapPanels.Keys)
            {
                if (this._mapPanels[k] != null)
                {
                    this._mapPanels[k].AddClick -= new PageLayoutPanelEventHandler(this.pnl_AddClick);
                    this._mapPanels[k].RemoveClick -= new PageLayoutPanelEventHandler(this.pnl_RemoveClick);
                    // A chart leaving the page with its cell is offered again in the unassigned list.
                    if (this._mapPanels[k].Chart != null) { this._lstUnassignedCharts.Items.Add(this._mapPanels[k].Chart); }
                    this._mapPanels[k].Dispose();
                }
            }

            // Clear runs after the loop because removing entries while enumerating Keys would
            // throw.
            this._mapPanels.Clear();
        }

        private void SetTablePanelLayout(int cols, int rows)
        {
            this.pnlLayout.ColumnStyles.Clear();
            this.pnlLayout.RowStyles.Clear();

            for (int i = 0; i < cols; i++)
            {
                // Cells share the space evenly: with 2 columns, each gets 100 / 2 = 50 percent.
                this.pnlLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / cols));
            }
            for (int i = 0; i < rows; i++)
            {
                this.pnlLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / rows));
            }
        }

        private void UpdateView()
        {
            // Layout is stored as the int value of AnalysisProfile_PageLayout.
            int v = (int)this.Model.Properties["Layout"];
            AnalysisProfile_PageLayout layout = (AnalysisProfile_PageLayout)v;
            this.UpdateView(layout);
        }

        /// <summary>
        /// Rebuilds the grid in three steps: placeholder keys for the chosen layout, then panels
        /// for the stored lines of Model whose cell matches a key, then empty panels for any cells
        /// still null. Model is the Table passed to the constructor, so switching layout re-places
        /// its stored charts. Charts added by clicks since then go back to the unassigned list
        /// through ClearPanels.
        /// </summary>
        private void UpdateView(AnalysisProfile_PageLayout layout)
        {
            this.LayoutType = layout;
            // Returns the charts of the old cells to the unassigned list before the new cells are
            // set up; a chart that is placed again below is taken out of the list once more.
            this.ClearPanels();

            switch (layout)
            {
                case AnalysisProfile_PageLayout.SpanBottomChart:
                    this._mapPanels.Add("0,0,1,1", null);
                    this._mapPanels.Add("1,0,1,1", null);
                    this._mapPanels.Add("0,1,2,1", null);
                    this.SetTablePanelLayout(2, 2);
                    break;
                case AnalysisProfile_PageLayout.SpanTopChart:
                    this._mapPanels.Add("0,0,2,1", null);
                    this._mapPanels.Add("0,1,1,1", null);
                    this._mapPanels.Add("1,1,1,1", null);
                    this.SetTablePanelLayout(2, 2);
                    break;
                case AnalysisProfile_PageLayout.SpanLeftChart:
                    this._mapPanels.Add("0,0,1,2", null);
                    this._mapPanels.Add("1,0,1,1", null);
                    this._mapPanels.Add("1,1,1,1", null);
                    this.SetTablePanelLayout(2, 2);
                    break;
                case AnalysisProfile_PageLayout.SpanRightChart:
                    this._mapPanels.Add("0,0,1,1", null);
                    this._mapPanels.Add("1,0,1,2", null);
                    this._mapPanels.Add("0,1,1,1", null);
                    this.SetTablePanelLayout(2, 2);
                    break;
                case AnalysisProfile_PageLayout.SqrtChart:
                    this._mapPanels.Add("0,0,1,1", null);
                    this._mapPanels.Add("1,0,1,1", null);
                    this._mapPanels.Add("0,1,1,1", null);
                    this._mapPanels.Add("1,1,1,1", null);
                    this.SetTablePanelLayout(2, 2);
                    break;
                case AnalysisProfile_PageLayout.SplitHorizChart:
                    this._mapPanels.Add("0,0,1,1", null);
                    this._mapPanels.Add("0,1,1,1", null);
                    this.SetTablePanelLayout(1, 2);
                    break;
                case AnalysisProfile_PageLayout.SplitVertChart:
                    this._mapPanels.Add("0,0,1,1", null);
                    this._mapPanels.Add("1,0,1,1", null);
                    this.SetTablePanelLayout(2, 1);
                    break;
                case AnalysisProfile_PageLayout.SingleChart:
                // Any value not named above falls back to a single full-size cell.
                default:
                    this._mapPanels.Add("0,0,1,1", null);
                    this.SetTablePanelLayout(1, 1);
                    break;
            }

            string id = "";
            PageLayoutPanel control = null;

            foreach (DataLine dl in this.Model)
            {
                id = dl["ChartId"].ToString();
                int col = Convert.ToInt32(dl["Column"], CultureInfo.InvariantCulture);
                int row = Convert.ToInt32(dl["Row"], CultureInfo.InvariantCulture);
                int colSpan = Convert.ToInt32(dl["ColumnSpan"], CultureInfo.InvariantCulture);
                int rowSpan = Convert.ToInt32(dl["RowSpan"], CultureInfo.InvariantCulture);

                var key = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", col, row, colSpan, rowSpan);
                // A stored line whose cell does not exist in this layout is skipped, so its chart
                // is neither placed nor taken from the unassigned list here.
                if (this._mapPanels.ContainsKey(key))
                {
                    // The ChartId must be a key of the profile's Charts.
                    control = this.CreatePagePanel(key, this.AnalysisProfile.Charts[id]);
                    this._lstUnassignedCharts.Items.Remove(control.Chart);
                    this.pnlLayout.Controls.Add(control, col, row);
                    this.pnlLayout.SetColumnSpan(control, colSpan);
                    this.pnlLayout.SetRowSpan(control, rowSpan);
                    this._mapPanels[key] = control;
                }
            }

            // Keys are copied first because assigning into the dictionary while enumerating its
            // Keys would invalidate the enumerator.
            var keys = this._mapPanels.Keys.ToArray();
            foreach (string key in keys)
            {
                if (this._mapPanels[key] == null)
                {
                    control = this.CreatePagePanel(key, null);
                    var keyParts = key.Split(',');
                    this.pnlLayout.Controls.Add(control, int.Parse(keyParts[0], CultureInfo.InvariantCulture), int.Parse(keyParts[1], CultureInfo.InvariantCulture));
                    this.pnlLayout.SetColumnSpan(control, int.Parse(keyParts[2], CultureInfo.InvariantCulture));
                    this.pnlLayout.SetRowSpan(control, int.Parse(keyParts[3], CultureInfo.InvariantCulture));
                    this._mapPanels[key] = control;
                }
            }
        }

        /// <summary>
        /// Each panel knows its cell key, which pnl_AddClick uses to find its map entry. The
        /// handlers hooked here are the same ones ClearPanels unhooks.
        /// </summary>
        private PageLayoutPanel CreatePagePanel(string key, IChartMemento chart)
        {
            var pnl = new PageLayoutPanel(chart, key);
            pnl.AddClick += new PageLayoutPanelEventHandler(pnl_AddClick);
            pnl.RemoveClick += new PageLayoutPanelEventHandler(pnl_RemoveClick);

            return pnl;
        }

        #region Events

        /// <summary>
        /// The chart of the panel goes back to the unassigned list; the panel stays in its cell (so
        /// ClearPanels releases it) and GetModel skips it once its chart is cleared. The return value
        /// is always true.
        /// </summary>
        private bool pnl_RemoveClick(object sender, EventArgs e)
        {
            PageLayoutPanel pnl = (PageLayoutPanel)sender;
            if (pnl.Chart != null)
            {
                this._lstUnassignedCharts.Items.Add(pnl.Chart);
            }

            return true;
        }

        /// <summary>
        /// Lets the user pick from the current unassigned charts. On a pick, the chart leaves the
        /// list, is shown in the panel and true is returned. A cancelled dialog returns null, which
        /// gives false with nothing changed.
        /// </summary>
        private bool pnl_AddClick(object sender, EventArgs e)
        {
            PageLayoutPanel pnl = (PageLayoutPanel)sender;
            // The list items are copied into an array so the dialog receives a snapshot rather
            // than the ListBox collection itself.
            IChartMemento[] charts = new IChartMemento[this._lstUnassignedCharts.Items.Count];
            this._lstUnassignedCharts.Items.CopyTo(charts, 0);

            IChartMemento chart = ChartSelectorDialog.SelectChart(charts);
            if (chart != null)
            {
                this._lstUnassignedCharts.Items.Remove(chart);
                this._mapPanels[pnl.Cell] = pnl;
                pnl.Chart = chart;
                return true;
            }
            return false;
        }

        private void btnLayout_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            // Tag holds the enum member name set in InitializeComponent, for example "SqrtChart";
            // Enum.Parse throws on a Tag that names no member.
            AnalysisProfile_PageLayout layout = (AnalysisProfile_PageLayout)Enum.Parse(typeof(AnalysisProfile_PageLayout), btn.Tag.ToString());

            // Clicking the current layout does nothing, so the charts assigned in it stay in
            // place.
            if (this.LayoutType != layout)
            {
                this.UpdateView(layout);
            }
        }
        #endregion
        /// <summary>
        /// Only the designer container is disposed here; the base call disposes child controls,
        /// including the page panels inside pnlLayout.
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
        /// Builds the title bar with eight layout buttons and the grid; each button's Tag names the
        /// layout that btnLayout_Click parses.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Burners.UI.Compounds.ProfileAnalysis.PageLayout));
            this.pnlLayout = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnSpanButtomChart = new System.Windows.Forms.Button();
            this.btnSpanTopChart = new System.Windows.Forms.Button();
            this.btnSpanRughtChart = new System.Windows.Forms.Button();
            this.btnSpanLeftChart = new System.Windows.Forms.Button();
            this.lbltitle = new System.Windows.Forms.Label();
            this.btnSplitVertChart = new System.Windows.Forms.Button();
            this.btnSqrtChart = new System.Windows.Forms.Button();
            this.btnSplitHorizChart = new System.Windows.Forms.Button();
            this.btnSingleChart = new System.Windows.Forms.Button();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLayout
            // 
            resources.ApplyResources(this.pnlLayout, "pnlLayout");
            this.pnlLayout.Name = "pnlLayout";
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.BackColor = System.Drawing.Color.LightGray;
            this.pnlTop.Controls.Add(this.btnSpanButtomChart);
            this.pnlTop.Controls.Add(this.btnSpanTopChart);
            this.pnlTop.Controls.Add(this.btnSpanRughtChart);
            this.pnlTop.Controls.Add(this.btnSpanLeftChart);
            this.pnlTop.Controls.Add(this.lbltitle);
            this.pnlTop.Controls.Add(this.btnSplitVertChart);
            this.pnlTop.Controls.Add(this.btnSqrtChart);
            this.pnlTop.Controls.Add(this.btnSplitHorizChart);
            this.pnlTop.Controls.Add(this.btnSingleChart);
            this.pnlTop.Name = "pnlTop";
            // 
            // btnSpanButtomChart
            // 
            resources.ApplyResources(this.btnSpanButtomChart, "btnSpanButtomChart");
            this.btnSpanButtomChart.Image = global::Burners.UI.Properties.Resources.View_SpanButtom_24x24;
            this.btnSpanButtomChart.Name = "btnSpanButtomChart";
            this.btnSpanButtomChart.Tag = "SpanBottomChart";
            this.btnSpanButtomChart.UseVisualStyleBackColor = false;
            this.btnSpanButtomChart.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // btnSpanTopChart
            // 
            resources.ApplyResources(this.btnSpanTopChart, "btnSpanTopChart");
            this.btnSpanTopChart.Image = global::Burners.UI.Properties.Resources.View_SpanTop_24x24;
            this.btnSpanTopChart.Name = "btnSpanTopChart";
            this.btnSpanTopChart.Tag = "SpanTopChart";
            this.btnSpanTopChart.UseVisualStyleBackColor = false;
            this.btnSpanTopChart.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // btnSpanRughtChart
            // 
            resources.ApplyResources(this.btnSpanRughtChart, "btnSpanRughtChart");
            this.btnSpanRughtChart.Image = global::Burners.UI.Properties.Resources.View_SpanRight_24x24;
            this.btnSpanRughtChart.Name = "btnSpanRughtChart";
            this.btnSpanRughtChart.Tag = "SpanRightChart";
            this.btnSpanRughtChart.UseVisualStyleBackColor = false;
            this.btnSpanRughtChart.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // btnSpanLeftChart
            // 
            resources.ApplyResources(this.btnSpanLeftChart, "btnSpanLeftChart");
            this.btnSpanLeftChart.Image = global::Burners.UI.Properties.Resources.View_SpanLeft_24x24;
            this.btnSpanLeftChart.Name = "btnSpanLeftChart";
            this.btnSpanLeftChart.Tag = "SpanLeftChart";
            this.btnSpanLeftChart.UseVisualStyleBackColor = false;
            this.btnSpanLeftChart.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // lbltitle
            // 
            resources.ApplyResources(this.lbltitle, "lbltitle");
            this.lbltitle.ForeColor = System.Drawing.Color.Black;
            this.lbltitle.Name = "lbltitle";
            // 
            // btnSplitVertChart
            // 
            resources.ApplyResources(this.btnSplitVertChart, "btnSplitVertChart");
            this.btnSplitVertChart.Image = global::Burners.UI.Properties.Resources.View_Split_Hor_24x24;
            this.btnSplitVertChart.Name = "btnSplitVertChart";
            this.btnSplitVertChart.Tag = "SplitVertChart";
            this.btnSplitVertChart.UseVisualStyleBackColor = false;
            this.btnSplitVertChart.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // btnSqrtChart
            // 
            resources.ApplyResources(this.btnSqrtChart, "btnSqrtChart");
            this.btnSqrtChart.Image = global::Burners.UI.Properties.Resources.Window_24x24;
            this.btnSqrtChart.Name = "btnSqrtChart";
            this.btnSqrtChart.Tag = "SqrtChart";
            this.btnSqrtChart.UseVisualStyleBackColor = false;
            this.btnSqrtChart.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // btnSplitHorizChart
            // 
            resources.ApplyResources(this.btnSplitHorizChart, "btnSplitHorizChart");
            this.btnSplitHorizChart.Image = global::Burners.UI.Properties.Resources.View_Split_Vert_24x24;
            this.btnSplitHorizChart.Name = "btnSplitHorizChart";
            this.btnSplitHorizChart.Tag = "SplitHorizChart";
            this.btnSplitHorizChart.UseVisualStyleBackColor = false;
            this.btnSplitHorizChart.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // btnSingleChart
            // 
            resources.ApplyResources(this.btnSingleChart, "btnSingleChart");
            this.btnSingleChart.Image = global::Burners.UI.Properties.Resources.Shape_Square_24x24;
            this.btnSingleChart.Name = "btnSingleChart";
            this.btnSingleChart.Tag = "SingleChart";
            this.btnSingleChart.UseVisualStyleBackColor = false;
            this.btnSingleChart.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // PageLayout
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlLayout);
            this.Controls.Add(this.pnlTop);
            this.Name = "PageLayout";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
