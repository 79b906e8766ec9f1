/*
 * Hosts an editable analysis profile: chart data sources, charts bound to them through per-chart
 * adapters, and a layout model of pages whose data lines place each chart in a grid cell.
 * LoadProfile is the central path: it releases the previous model, rebuilds empty tab pages from
 * the layout with DoLayout, then asks each data source asynchronously for the paths its charts
 * draw and creates those charts when the data arrives. _lstCharts (keyed by chart memento Id) and
 * _pagesControls (keyed by page Id) must stay in step with AnalysisProfileModel.LayoutModel,
 * because every layout handler looks up one through the other. Chart events keep rulers, redraws
 * and the chart-settings tab consistent across charts that share a source. SetMemento and
 * CreateMemento persist only the file name and location; the profile itself is reloaded from the
 * web server or from disk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Burners.Data.Entities;
using Burners.DataClient;
using Burners.Diagnostics;
using Burners.Model;
using Burners.LogPackage;
using Burners.UI.Compounds.ProfileAnalysis;
using Burners.UI.Compounds.Infrastructure;
using Burners.UI.Dialogs.AnalyssiProfile;
using Kernel.Message;
using ZedGraph;
using ColumnStyle=System.Windows.Forms.ColumnStyle;
using Label=System.Windows.Forms.Label;
using TextBox=System.Windows.Forms.TextBox;
using Burners.UI.Properties;
using System.Globalization;
using Burners.Widgets;
using Burners.UI.Model;
using System.IO;
using res=Burners.UI.Properties.Resources;
using msg = Burners.UI.Properties.Messages;
using System.Media;

namespace Burners.UI.Screens{
    public partial class AnalysisProfile : BaseScreen, IView, IViewState{
        /// <summary>
        /// The two accepted values of AnalysisLocation. btnSave_Click and SetMemento compare
        /// against them by string equality, so any other value matches neither save branch.
        /// </summary>
        public const string WebServerLocation = "WebServer";
        public const string FileSystemLocation = "FileSystem";
        /// <summary>
        /// Written into every memento by CreateMemento and DefaultState; SetMemento does not read
        /// it back.
        /// </summary>
        private const int Version = 1;

        /// <summary>
        /// Charts on screen, keyed by ChartMemento.Id. Dictionary.Add throws ArgumentException on a
        /// duplicate Id, so AddChart must never receive two charts with the same memento Id.
        /// </summary>
        private readonly Dictionary<String, ProfileChart> _lstCharts = new Dictionary<string, ProfileChart>();
        /// <summary>
        /// Tab page per layout page, keyed by the page's "Id" property, which is also the
        /// TabPage.Name. Every page holds its TableLayoutPanel as Controls[0]; the layout code
        /// reaches the grid only through that index.
        /// </summary>
        private readonly Dictionary<string, TabPage> _pagesControls = new Dictionary<string, TabPage>();
        /// <summary>
        /// Last chart that raised ProfileChartSelected; tabControl_SelectedIndexChanged prefers it
        /// over the first chart when it is on the page being shown.
        /// </summary>
        private ProfileChart _selectedChart;
        private bool _active;
        /// <summary>
        /// Index of the last tab the SelectedIndexChanged handler laid out, -1 for none;
        /// reselecting the same index is ignored, and btnLayout_Click resets it so the rebuilt
        /// pages are laid out again.
        /// </summary>
        private int _lastPageIdxSelected = -1;
        /// <summary>
        /// Refreshed whenever Active is set to true; IdleTime measures from it.
        /// </summary>
        private DateTime _activeStamp = DateTime.Now;

        /// <summary>
        /// WebServerLocation or FileSystemLocation; chooses where btnSave_Click writes the profile
        /// and is persisted by CreateMemento.
        /// </summary>
        public String AnalysisLocation { get; set; }

        /// <summary>
        /// Null from construction until SetMemento, New or Open loads a profile; the properties
        /// below dereference it and cannot be used before then.
        /// </summary>
        public AnalysisProfileModel AnalysisProfileModel { get; set; }

        /// <summary>
        /// Writes the model only when the value differs; no control on this screen shows the
        /// layout, so the setter touches nothing else.
        /// </summary>
        public AnalysisProfileLayout ChartsLayout{
            get { return AnalysisProfileModel.Layout; }
            set{
                if (AnalysisProfileModel.Layout != value){
                    AnalysisProfileModel.Layout = value;
                }
            }
        }


        /// <summary>
        /// Shows the name on both labels and stores it in the model. The model keeps the raw value
        /// while the labels may show a placeholder.
        /// </summary>
        public String ProfileName{
            get { return AnalysisProfileModel.Name; }
            set{
                lblProfileName2.Text = lblProfileName.Text = value;
                // A null or empty name is displayed as "<<" + Resources.Unnamed + ">>"; for
                // example ProfileName = "" leaves the model Name empty but both labels show the
                // placeholder.
                lblProfileName2.Text = lblProfileName.Text = string.IsNullOrEmpty(lblProfileName.Text)? "<<" + Burners.UI.Properties.Resources.Unnamed + ">>" : lblProfileName.Text;
                if (AnalysisProfileModel.Name != value){
                    AnalysisProfileModel.Name = value;
                }
            }
        }

        /// <summary>
        /// Mirrors the value into txtDescription. Setting the text box can raise TextChanged, whose
        /// handler calls this setter with the box's text; the comparison keeps an unchanged value
        /// from being rewritten to the model.
        /// </summary>
        public String Description{
            get { return AnalysisProfileModel.Description; }
            set{
                txtDescription.Text = value;
                if (AnalysisProfileModel.Description != value){
                    AnalysisProfileModel.Description = value;
                }
            }
        }



        /// <summary>
        /// InitializeComponent must run first so the tab pages exist before ScreenManager scales
        /// them.
        /// </summary>
        public AnalysisProfile(){
            InitializeComponent();
            ScreenManager.Instance.ScaleScreen(tabPageChart);
            ScreenManager.Instance.ScaleScreen(tabPageProfile);
            // New screens save to the web server until Open or SetMemento chooses otherwise.
            AnalysisLocation = WebServerLocation;
            // The chart settings tab stays hidden until a chart is added or selected.
            tabControlTop.TabPages.Remove(tabPageChart);
        }

        /// <summary>
        /// Builds an empty profile around one named data source; btnNew_Click passes the selector's
        /// choice and SetMemento falls back to "HeatsTrends".
        /// </summary>
        private AnalysisProfileModel CreateNew(string dsName){

            AnalysisProfileModel profile = new AnalysisProfileModel(dsName);

            return profile;
        }

        /// <summary>
        /// Renders the whole chart tab control at its current size into a bitmap and shrinks it to
        /// a 48x48 thumbnail. LoadProfile installs it as the model's ThumbImageCallback.
        /// </summary>
        Image CreateThumbImage(AnalysisProfileModel profile){
            Bitmap b;
            Size size = tabControl.Size;
            b = new Bitmap(size.Width, tabControl.Size.Height);
            tabControl.DrawToBitmap(b, tabControl.ClientRectangle);
            return b.GetThumbnailImage(48, 48, null, IntPtr.Zero);
        }

        /// <summary>
        /// Replaces the current profile with the given one. The old model's sources are unhooked
        /// from this screen's handlers and the old model is disposed before the new one is
        /// installed, so no event from the old sources reaches the new charts.
        /// </summary>
        private void LoadProfile(AnalysisProfileModel profile){
                if (AnalysisProfileModel != null){
                    foreach (IChartDataSource chartDataSource in AnalysisProfileModel.DataSources.Values){
                        DismissChartDataSourceEvents(chartDataSource);
                    }
                    AnalysisProfileModel.Dispose();
                }
                AnalysisProfileModel = profile;
                // Must be set on the new model after it replaces the old one, which is disposed
                // above.
                AnalysisProfileModel.ThumbImageCallback = CreateThumbImage;
                // These setters run after AnalysisProfileModel already is the new profile, so they
                // compare the model with itself: ProfileName and Description mainly refresh the
                // labels and text box, and ChartsLayout changes nothing.
                ProfileName = profile.Name;
                Description = profile.Description;
                ChartsLayout = profile.Layout;
                // Old charts are disposed before DoLayout rebuilds the pages; DoLayout creates
                // only empty grids, and charts are placed later as their data arrives.
                ClearCharts();
                DoLayout();
                // Records adapters already hooked to DataSource_DataUpdated and
                // DataSoruce_ScalesChanged so that none is subscribed twice and redrawn twice per
                // update.
                List<IChartDataSource> subscribedDataSources = new List<IChartDataSource>();
                // Creates one chart for one memento: each chart gets its own adapter wrapping the
                // shared source, and AddChart puts it into the grid cell the layout model names.
                // The result is always true.
                Func<IChartDataSource, IChartMemento, bool> funcCreateChart = (sourceDS, chartMemento) =>{
                        IChartDataSource adapter = new ChartDataSourceAdapter(sourceDS, chartMemento);
                        ProfileChart chart = new ProfileChart(chartMemento, adapter);
                        chart.Chart.AllowUpdateInstancesView = false;
                        AddChart(chart);
                        if (!subscribedDataSources.Contains(adapter)){
                            ListenChartDataSourceEvents(adapter);
                            subscribedDataSources.Add(adapter);
                        }
                        return true;
                    };
            foreach (IChartDataSource ds in profile.DataSources.Values){
                // Loading is asynchronous per data source. Charts appear only when their source
                // answers, and a source that fails creates none of its charts but still leaves
                // them in profile.Charts. The request names the paths its charts draw (a reopened
                // heats trends source holds no series yet, so it would load none of them); a trend's
                // X is the source's own timestamp.
                List<string> paths = new List<string>();
                // Example: a trend memento of this source with pencil paths "a" and "b", XPath "x"
                // and an empty ZPath adds only "a" and "b"; the same memento as a non-trend chart
                // would add "x" too. Paths may repeat when charts share them.
                foreach (IChartMemento memento in profile.Charts.Values){
                    if (memento.DataSourceId == ds.Id){
                        foreach (PencilSet pset in memento.PencilSets){ paths.AddRange(pset.Paths); }
                        if (memento.ChartType != ChartType.Trend && !string.IsNullOrEmpty(memento.XPath)){ paths.Add(memento.XPath); }
                        if (!string.IsNullOrEmpty(memento.ZPath)){ paths.Add(memento.ZPath); }
                    }
                }
                // The request carries the collected paths as a string array under the "Paths"
                // property.
                Composite args = new Composite();
                args.Properties.Add("Paths", paths.ToArray());
                // Success callback. Charts are created first so that the ruler and update loops
                // below find them in _lstCharts. Those loops match charts by comparing the
                // adapter's Id with the source Id, so a chart is found only if its adapter reports
                // the Id of the source it wraps.
                ds.RequestDataAsync(args, (sender, e) =>{
                                                  foreach (IChartMemento memento in profile.Charts.Values){
                                                      if (memento.DataSourceId == ds.Id){
                                                          funcCreateChart(ds, memento);
                                                      }
                                                  }
                                                  foreach (ProfileChart chart in _lstCharts.Values){
                                                      if (chart.DataSource.Id==ds.Id){
                                                          foreach (Ruler ruler in ds.Rulers){
                                                              // A ruler with no AxisTitle is put on the chart's X
                                                              // axis path; otherwise its title names the axis.
                                                              chart.AddRuler(ruler, ruler.AxisTitle == null?chart.Chart.XAxisPath: ruler.AxisTitle);
                                                          }
                                                      }
                                                  }
                                                  foreach (ProfileChart chart in _lstCharts.Values){
                                                      if (chart.DataSource.Id == ds.Id){
                                                        // Each chart of this source is redrawn once, after
                                                        // all its rulers are in place.
                                                        chart.UpdateChart();
                                                      }
                                                  }
                                              }, (sender, e) =>{
                                                  // Failure callback: only a message is shown, and no
                                                  // chart of this source is created.
                                                  MessagePopup.Show(Title,
                                                      msg.NotAvailableData + ". " +
                                                          msg.SeeDiagnostics);
                                              });
            }
            // Disposing a WinForms control also removes it from its parent, so the old data source
            // editor leaves the tab before the new one is added.
            if (tabPageDataSource.Controls.Count > 0){
                tabPageDataSource.Controls[0].Dispose();
            }
            // The editor shown is the one for the profile's main DataSource; when the factory
            // returns null the tab stays empty.
            IChartDataSourceControl ds_ = ChartDataSourceFactory.CreateControl(profile.DataSource);
            if (ds_ != null){
                tabPageDataSource.Controls.Add(ds_.Control);
            }
            // The list box is refilled from the new model's sources.
            UpdateDataSourceList();
        }

        /// <summary>
        /// Removes every page and its grid. Keys are copied first because the dictionary is edited
        /// inside the loop.
        /// </summary>
        private void ClearLayout(){
            string[] keys = new string[_pagesControls.Keys.Count];
            _pagesControls.Keys.CopyTo(keys, 0);
            // Detached so that removing tabs does not run the page layout handler on half-removed
            // pages; DoLayout attaches it again, which keeps exactly one subscription.
            tabControl.SelectedIndexChanged -= tabControl_SelectedIndexChanged;
            foreach (string key in keys){
                TableLayoutPanel pnlOld = _pagesControls[key].Controls[0] as TableLayoutPanel;
                if (pnlOld != null){
                    // Disposing a panel also disposes its child controls, so the charts are
                    // detached first; they stay usable when btnLayout_Click rebuilds pages around
                    // live charts.
                    pnlOld.Controls.Clear();
                    _pagesControls[key].Controls.Remove(pnlOld);
                    pnlOld.Dispose();
                    tabControl.TabPages.Remove(_pagesControls[key]);
                    _pagesControls[key].Dispose();
                    _pagesControls.Remove(key);
                }
            }
            // Catches any tab still present, including pages whose first control is not a
            // TableLayoutPanel.
            tabControl.TabPages.Clear();
        }

        /// <summary>
        /// Disposes every chart and empties _lstCharts; the layout pages are left to ClearLayout.
        /// </summary>
        private void ClearCharts(){
            foreach (ProfileChart chart in _lstCharts.Values){
                chart.Dispose();
            }
            _lstCharts.Clear();
            // No chart is selected any more: the chart settings tab is hidden until one is added or selected.
            tabControlTop.TabPages.Remove(tabPageChart);
        }

        /// <summary>
        /// Subscribes to all eight chart events (chart_ChartClosed detaches the same eight), then
        /// places the chart: at the cell its layout data line names, or, when no page lists it, on
        /// a new page of its own.
        /// </summary>
        private void AddChart(ProfileChart chart){
            _lstCharts.Add(chart.ChartMemento.Id, chart);
            chart.ProfileChartSelected += chart_ProfileChartSelected;
            chart.ChartTitleChanged += chart_ChartTitleChanged;
            chart.ChartClosed += chart_ChartClosed;
            chart.TimestampRulerCreated += chart_TimestampRulerCreated;
            chart.RulerDragged += chart_RulerDragged;
            chart.ChartCopied += chart_ChartCopied;
            chart.ChartMaximized += chart_ChartMaximized;
            chart.ChartMinimized += chart_ChartMinimized;
            chart.Dock = DockStyle.Fill;
            bool found = false;
            string id = "";
            int col = 0;
            int row= 0;
            int colspan = 1;
            int rowspan= 1;
            Table page = null;
            // Searches every Table frame for the data line whose ChartId matches; the found flag
            // ends both loops at the first match.
            foreach (FrameBase frame in AnalysisProfileModel.LayoutModel){
               page = frame as Table;
                if (page != null){
                    foreach (DataLine dataline in page){
                        id = ((object)dataline["ChartId"]).ToString();
                        if (id == chart.ChartMemento.Id){
                            // Cell values are converted with the invariant culture, as in
                            // DoPageLayout.
                            col = Convert.ToInt32(dataline["Column"], CultureInfo.InvariantCulture);
                            row = Convert.ToInt32(dataline["Row"], CultureInfo.InvariantCulture);
                            colspan = Convert.ToInt32(dataline["ColumnSpan"], CultureInfo.InvariantCulture);
                            rowspan = Convert.ToInt32(dataline["RowSpan"], CultureInfo.InvariantCulture);
                            found = true;
                            break;
                        }
                    }
                    if (found){break;}
                }
            }
            {
                string pageId = null;
                {
                    // An unplaced chart gets a new page at the end with one data line for cell 0,0
                    // spanning 1x1. For example, with two pages already present the title is "Page
                    // 3" and the page index passed is 2.
                    if (!found){
                        pageId = Guid.NewGuid().ToString();
                        string title = "Page " + (_pagesControls.Count + 1);
                        page = AnalysisProfileModel.PageLayoutModel(pageId, title, _pagesControls.Count);
                        DataLine dl = page.NewDataLine();
                        dl["ChartId"] = chart.ChartMemento.Id;
                        dl["Column"] = 0;
                        dl["Row"] = 0;
                        dl["ColumnSpan"] = 1;
                        dl["RowSpan"] = 1;
                        page.Add(dl);
                        AnalysisProfileModel.LayoutModel.Add(pageId, page);
                        // The new page's tab is created and shown here, because DoLayout ran
                        // before this page existed.
                        _pagesControls.Add(pageId, CreatePageControl(page));
                        tabControl.TabPages.Add(_pagesControls[pageId]);
                    }
                   
                    // For a found chart this is the page that lists it; its tab must already be in
                    // _pagesControls, which DoLayout builds for every layout page.
                    pageId = (string)page.Properties["Id"];
                    {
                        TableLayoutPanel pnlLayout = _pagesControls[pageId].Controls[0] as TableLayoutPanel;
                        // Adding the chart at column col and row row places it in the grid; the
                        // spans let it cover several cells, for example ColumnSpan 2 covers both
                        // columns of a 2x2 grid.
                        pnlLayout.Controls.Add(chart, col, row);
                        pnlLayout.SetColumnSpan(chart, colspan);
                        pnlLayout.SetRowSpan(chart, rowspan);
                    }
                }
            }
        }
        /// <summary>
        /// Removes a chart from the model's chart list, from _lstCharts, from its grid and from
        /// every layout page, then disposes it. A page left without charts is removed too, and the
        /// selection moves to another chart or the settings tab is hidden.
        /// </summary>
        private void RemoveChart(ProfileChart chart){
            AnalysisProfileModel.Charts.Remove(chart.ChartMemento.Id);
            _lstCharts.Remove(chart.ChartMemento.Id);
            // Keys are copied because a page may be removed from _pagesControls inside the loop.
            string[] keys = new string[_pagesControls.Keys.Count];
            _pagesControls.Keys.CopyTo(keys, 0);
            foreach (string key in keys){
                TableLayoutPanel pnlLayout = _pagesControls[key].Controls[0] as TableLayoutPanel;
                if (pnlLayout != null && pnlLayout.Controls.Contains(chart)){
                    pnlLayout.Controls.Remove(chart);
                    // Other charts remain on this page, so the page and the rest of the layout are
                    // kept.
                    if (pnlLayout.Controls.Count > 0){break;}
                    // A neighbour is selected first: Mono shows no page when the selected one is removed.
                    if (tabControl.SelectedTab == _pagesControls[key] && tabControl.TabCount > 1){ tabControl.SelectedIndex = tabControl.SelectedIndex + 1 < tabControl.TabCount ? tabControl.SelectedIndex + 1 : tabControl.SelectedIndex - 1; }
                    _pagesControls[key].Controls.Remove(pnlLayout);
                    pnlLayout.Dispose();
                    tabControl.TabPages.Remove(_pagesControls[key]);
                    _pagesControls[key].Dispose();
                    _pagesControls.Remove(key);
                    // Already removed above; removing a missing key again does nothing.
                    _lstCharts.Remove(chart.ChartMemento.Id);
                    string chartId =null;
                    // Takes whichever chart the dictionary yields first, if any remains.
                    foreach (string id in _lstCharts.Keys){
                        chartId = id;
                        break;
                    }
                    if(!string.IsNullOrEmpty(chartId)){
                        ProfileChart profileChart = _lstCharts[chartId];
                        // The remaining chart is asked to select itself, and the loop ends.
                        profileChart.PerformSelectChart();
                        break;
                    }
                    // No chart remains anywhere, so the settings tab is hidden.
                    tabControlTop.TabPages.Remove(tabPageChart);
                    break;
                }
            }
            // Lines and pages are collected first and removed afterwards so no collection is
            // changed while it is being enumerated; a page left with no data lines is dropped from
            // the layout model.
            List<Table> toDel = new List<Table>();
            foreach (FrameBase frame in AnalysisProfileModel.LayoutModel){
                Table page = frame as Table;
                if (page != null){
                    List<DataLine> dls = new List<DataLine>();
                    foreach (DataLine dataline in page){
                        if (chart.ChartMemento.Id == ((object)dataline["ChartId"]).ToString()){
                            dls.Add(dataline);
                        }
                    }
                    foreach (DataLine dataline in dls){
                        page.Remove(dataline);
                    }
                    if (page.Count == 0){
                        toDel.Add(page);
                    }
                }
            }
            foreach (Table table in toDel){
                AnalysisProfileModel.LayoutModel.Remove(table);
            }
            // Disposal comes last, after every reference to the chart has been removed.
            chart.Dispose();
        }
        /// <summary>
        /// Replaces the grid with equal percentage columns and rows; for example cols = 2, rows = 3
        /// gives two 50% columns and three rows of about 33.3%. The division is inside the loops,
        /// so a count of 0 adds no style and divides by nothing.
        /// </summary>
        private static void SetTablePanelLayout(System.Windows.Forms.TableLayoutPanel pnl, int cols, int rows)
        {
            pnl.ColumnStyles.Clear();
            pnl.RowStyles.Clear();
            for (int i = 0; i < cols; i++){
                pnl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (float)100 / cols));
            }
            for (int i = 0; i < rows; i++){
                pnl.RowStyles.Add(new RowStyle(SizeType.Percent, (float)100/rows));
            }
        }


        /// <summary>
        /// Builds an empty tab for one layout page. The tab's Name is the page Id, which later
        /// handlers use to map a tab back to its layout page; the stored Layout is an int cast to
        /// the enum.
        /// </summary>
        private TabPage CreatePageControl(Table page){
            string pageId = (string) page.Properties["Id"];
            string title = (string) page.Properties["Title"];
            AnalysisProfile_PageLayout layout = (AnalysisProfile_PageLayout)(int)page.Properties["Layout"];
            TabPage pageControl = new TabPage(title);
            pageControl.Name = pageId;
            pageControl.Padding = new Padding(2);
            System.Windows.Forms.TableLayoutPanel pnlLayout = new TableLayoutPanel();
            pnlLayout.Dock = DockStyle.Fill;
            // chart_ChartMinimized repeats this mapping, so the two must change together.
            switch (layout){
                // The page layouts that LayoutEditorDialog sets share the grids below.
                case AnalysisProfile_PageLayout.SqrtChart:
                case AnalysisProfile_PageLayout.SpanLeftChart:
                case AnalysisProfile_PageLayout.SpanRightChart:
                case AnalysisProfile_PageLayout.SpanTopChart:
                case AnalysisProfile_PageLayout.SpanBottomChart:
                case AnalysisProfile_PageLayout.SixChartsPerPage:
                    SetTablePanelLayout(pnlLayout, 2, 2);
                    break;
                case AnalysisProfile_PageLayout.FourChartsPerPage:
                    SetTablePanelLayout(pnlLayout, 2, 2);
                    break;
                case AnalysisProfile_PageLayout.ThreeChartsPerPage:
                    SetTablePanelLayout(pnlLayout, 2, 2);
                    break;
                case AnalysisProfile_PageLayout.TwoChartsPerPage:
                    SetTablePanelLayout(pnlLayout, 2, 2);
                    break;
                case AnalysisProfile_PageLayout.SevenChartsPerPage:
                    SetTablePanelLayout(pnlLayout, 2, 2);
                    break;
                // One column and two rows, stacking two charts.
                case AnalysisProfile_PageLayout.SplitHorizChart:
                case AnalysisProfile_PageLayout.DualVertical:
                    SetTablePanelLayout(pnlLayout, 1, 2);
                    break;
                // Two columns and one row, placing two charts side by side.
                case AnalysisProfile_PageLayout.SplitVertChart:
                case AnalysisProfile_PageLayout.DualHorizontal:
                    SetTablePanelLayout(pnlLayout, 2, 1);
                    break;
                // Any other layout value gets a single cell.
                default:
                    SetTablePanelLayout(pnlLayout, 1, 1);
                    break;
            }
            // The grid must be the page's first control, since other code reads it as Controls[0].
            pageControl.Controls.Add(pnlLayout);
            return pageControl;
        }

        /// <summary>
        /// Rebuilds one empty tab per Table frame of the layout model, in model order; other frame
        /// types are skipped. Charts are not placed here: AddChart or DoPageLayout puts them in.
        /// </summary>
        private void DoLayout(){
            ClearLayout();
            foreach (FrameBase frame in AnalysisProfileModel.LayoutModel){
                Table page = frame as Table;
                if (page != null){
                    string pageId = (string)page.Properties["Id"];
                    _pagesControls.Add(pageId, CreatePageControl(page));
                    tabControl.TabPages.Add(_pagesControls[pageId]);
                }
            }
            // Attached only after all tabs are added, so building the pages does not lay any of
            // them out; callers that need the current page filled call DoPageLayout themselves.
            tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;
        }

        /// <summary>
        /// Puts every chart listed on the page into its stored cell. Charts not loaded yet (absent
        /// from _lstCharts) are skipped, and an empty id returns at once.
        /// </summary>
        private void DoPageLayout(string id){
            if (string.IsNullOrEmpty(id)){ return;}
            Table page =(Table) AnalysisProfileModel.LayoutModel[id];
            if (page != null){
                string chartId = "";
                int col = 0;
                int row = 0;
                int colspan = 1;
                int rowspan = 1;
                foreach (DataLine dataline in page){
                    chartId = ((object)dataline["ChartId"]).ToString();
                    if (_lstCharts.ContainsKey(chartId)){
                        TableLayoutPanel pnlLayout = _pagesControls[id].Controls[0] as TableLayoutPanel;
                        ProfileChart pChart = _lstCharts[chartId];
                        col = Convert.ToInt32(dataline["Column"], CultureInfo.InvariantCulture);
                        row = Convert.ToInt32(dataline["Row"], CultureInfo.InvariantCulture);
                        colspan = Convert.ToInt32(dataline["ColumnSpan"], CultureInfo.InvariantCulture);
                        rowspan = Convert.ToInt32(dataline["RowSpan"], CultureInfo.InvariantCulture);
                        // Adding a control that already has a parent moves it, so a chart taken
                        // out of the grid by maximizing returns to its cell here.
                        pnlLayout.Controls.Add(pChart, col, row);
                        pnlLayout.SetColumnSpan(pChart, colspan);
                        pnlLayout.SetRowSpan(pChart, rowspan);
                    }
                }
            }
        }

        /// <summary>
        /// Items are the data source objects themselves, so the list shows each source's ToString
        /// and handlers cast items back to IChartDataSource.
        /// </summary>
        private void UpdateDataSourceList(){
            lstDataSources.Items.Clear();
            foreach (IChartDataSource ds in AnalysisProfileModel.DataSources.Values){
                lstDataSources.Items.Add(ds);
            }
        }

        /// <summary>
        /// Subscribing the same source twice would run each handler twice, so this is paired with
        /// DismissChartDataSourceEvents and called once per source or adapter.
        /// </summary>
        private void ListenChartDataSourceEvents(IChartDataSource ds){
            ds.DataUpdated += DataSource_DataUpdated;
            ds.ScalesChanged += DataSoruce_ScalesChanged;
        }

        private void DismissChartDataSourceEvents(IChartDataSource ds){
            ds.DataUpdated -= DataSource_DataUpdated;
            ds.ScalesChanged -= DataSoruce_ScalesChanged;
        }

        /// <summary>
        /// Removes a source and every chart that uses it. The user is asked only when charts depend
        /// on the source; any answer but Yes leaves everything unchanged.
        /// </summary>
        private void RemoveDataSource(IChartDataSource ds){
            List<ProfileChart> toRemove = new List<ProfileChart>();
            if (ds!=null){
                foreach (ProfileChart chart in _lstCharts.Values){
                    if (chart.DataSource.Id == ds.Id){
                        toRemove.Add(chart);
                    }
                }
                if (toRemove.Count > 0){
                    if (MessagePopup.Ask(ds.ToString(), msg.RemoveChartDataSourceDisclaimer, MessagePopupIcon.Warning,SystemSounds.Question) != DialogResult.Yes){
                        return;
                    }
                    foreach (ProfileChart chart in toRemove){
                        RemoveChart(chart);
                    }
                }
                // The source is unhooked only after its charts are gone, then removed from the
                // model by Id and its filtered series emptied.
                DismissChartDataSourceEvents(ds);
                AnalysisProfileModel.DataSources.Remove(ds.Id);
                ds.FilteredSeries.Clear();
                if (ds is HeatsTrendsChartDataSource){
                    ((HeatsTrendsChartDataSource) ds).Dispose();
                }
                ds = null;
                GC.Collect();
                // The list is refreshed only when a source was removed; a null ds does nothing.
                UpdateDataSourceList();
            }
        }

        /// <summary>
        /// Shows the editor for a source in the data source tab. The current editor is kept when it
        /// already shows a source with the same Id; otherwise it is disposed and one is built for
        /// the underlying source, unwrapping an adapter first.
        /// </summary>
        private void SelectDataSource(IChartDataSource ds, bool showup){
            Control ctrlDataSource = null;
            if (tabPageDataSource.Controls.Count > 0){
                ctrlDataSource = tabPageDataSource.Controls[0];
                IChartDataSourceControl dataSourceControl = ctrlDataSource as IChartDataSourceControl;
                if (dataSourceControl != null && dataSourceControl.DataSource.Id != ds.Id){
                    tabPageDataSource.SuspendLayout();
                    tabPageDataSource.Controls.Clear();
                    ctrlDataSource.Dispose();
                    ctrlDataSource = null;
                }
            }
            if (ctrlDataSource == null){
                IChartDataSourceControl dataSourceControl =
                    ChartDataSourceFactory.CreateControl(ds is ChartDataSourceAdapter?((ChartDataSourceAdapter) ds).BaseDataSource:ds);
                if (dataSourceControl != null){
                    ctrlDataSource = dataSourceControl.Control;
                    tabPageDataSource.Text = string.Format("{0}Data Source",!string.IsNullOrEmpty(ds.Label) ? "<" + ds.Label + ">" : string.Empty);
                    tabPageDataSource.Controls.Add(ctrlDataSource);                   
                    tabPageDataSource.ResumeLayout();
                }
            }
            // When showup is false the editor is swapped silently, without switching the top tab.
            if (showup){
                tabControlTop.SelectedTab = tabPageDataSource;
            }
        }
        #region Event handlers
        /// <summary>
        /// Redraws every chart whose source Id matches the sender, but only once the source has
        /// filtered series, then refreshes the list so changed labels show.
        /// </summary>
        private void DataSource_DataUpdated(object sender, EventArgs e){
            IChartDataSource ds = sender as IChartDataSource;
            foreach (ProfileChart chart in _lstCharts.Values){
                if (chart.DataSource.Id == ds.Id && ds.FilteredSeries.Count > 0){
                    chart.UpdateChart();
                    chart.Chart.UpdateView();
                }
            }
            UpdateDataSourceList();
        }
        /// <summary>
        /// Copies the source's variables into the axis settings of each matching chart's memento,
        /// then applies those scales to the chart.
        /// </summary>
        private void DataSoruce_ScalesChanged(object sender, EventArgs e){
            IChartDataSource ds = sender as IChartDataSource;
            List<IVarConfigurable> vars = new List<IVarConfigurable>();
            foreach (ProfileChart chart in _lstCharts.Values){
                if (chart.DataSource.Id == ds.Id){
                    foreach (IVarConfigurable vc in ds.VarsManager.Variables){
                        vars.Add(vc);
                    }
                    chart.ChartMemento.SetAxisSettings(vars);
                    chart.SetScales(chart.ChartMemento);
                }
            }
        }
        
        /// <summary>
        /// Starts a new profile from a chosen data source. Cancelling the selector leaves the
        /// current profile untouched.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e){

            using (DataSourceSelector dsSelector = new DataSourceSelector()){
                if(dsSelector.ShowDialog()==DialogResult.OK){
                    if (AnalysisProfileModel != null){
                        List<IChartDataSource> toRemove =new List<IChartDataSource>();
                        foreach (IChartDataSource chartDataSource in AnalysisProfileModel.DataSources.Values){
                            toRemove.Add(chartDataSource);
                        }
                        // Each old source is unhooked and, if it is a heats trends source,
                        // disposed before the new profile loads.
                        toRemove.ForEach((ds)=>{
                                                 DismissChartDataSourceEvents(ds);
                                                 if (ds is HeatsTrendsChartDataSource){
                                                    ((HeatsTrendsChartDataSource) ds).Dispose();
                                                 }
                                                 ds = null;
                                                 GC.Collect();
                        } );
                    }
                    tabPageDataSource.Controls.Clear();
                    String dsName = dsSelector.SourceName;
                    // A new profile is always stored on the web server.
                    AnalysisLocation = WebServerLocation;
                    AnalysisProfileModel profile = CreateNew(dsName);
                        // LoadProfile disposes the old model itself.
                        LoadProfile(profile);
                }
            }
           
        }

        /// <summary>
        /// Opens a saved profile picked in OpenAnalysisProfile; cancelling changes nothing.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e){
            using (OpenAnalysisProfile dialog = new OpenAnalysisProfile()){
                if (dialog.ShowDialog() != DialogResult.OK){
                    return;
                }
                if (AnalysisProfileModel != null){
                        List<IChartDataSource> toRemove = new List<IChartDataSource>();
                        foreach (IChartDataSource chartDataSource in AnalysisProfileModel.DataSources.Values){
                            toRemove.Add(chartDataSource);
                        }
                        toRemove.ForEach((ds) => {
                                                 DismissChartDataSourceEvents(ds);
                                                 if (ds is HeatsTrendsChartDataSource)
                                                 {
                                                     ((HeatsTrendsChartDataSource) ds).Dispose();
                                                 }
                                                 ds = null;
                                                 GC.Collect();
                                             });
                    }
                    tabPageDataSource.Controls.Clear();
                    // The dialog tells where the profile came from, so a later Save writes it back
                    // to the same place.
                    AnalysisLocation = dialog.ProfileLocation;
                    try{
                        // The old sources are released before this runs. If building the model or
                        // loading throws, a message is shown and the error is logged with high
                        // priority.
                        LoadProfile(new AnalysisProfileModel(dialog.AnalysisProfileModel));
                    }catch (Exception exception){
                        MessagePopup.Show(Title,Messages.AnalysisProfileNotLoaded);
                        Logger.Instance.Publish(Priority.High, DateTime.UtcNow,"UI.AnalysisProfile","LoadProfile error", exception);
                    }
                
            }
        }

        /// <summary>
        /// Saves the profile to its current location. Until the model has a file name the user is
        /// asked for a name; declining aborts the save, and each entered name is assigned through
        /// ProfileName before FileName is checked again.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e){
            string message;
            while (string.IsNullOrEmpty(AnalysisProfileModel.FileName)){
                if (MessagePopup.Ask(Title, Messages.EnterProfileName) == DialogResult.Yes){
                    using (Keyboard k = new Keyboard(Resources.AnalysisProfileName, Title)){
                        if (k.ShowDialog() == DialogResult.OK){
                            ProfileName = k.Value;
                        }
                    }
                }else{
                    return;
                }
            }
                // The whole model is taken as a Composite and serialized by MessageHandler for the
                // file system, or passed to WebClient for the web server.
                Composite memento = AnalysisProfileModel.GetModel();
                if (AnalysisLocation == FileSystemLocation){
                    try{
                        // On success in the file system no message is shown; on failure the
                        // exception text is shown and the exception is logged.
                        File.WriteAllBytes(AnalysisProfileModel.FileName, MessageHandler.Serialize(memento));
                    }
                    catch (Exception exception){
                        MessagePopup.Show(Title, Messages.AnalysisProfileNotSavedInFilesystem+": " + exception.Message,MessagePopupIcon.Report);
                        Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.AnalysisProfile", exception);
                    }

                }else if (AnalysisLocation == WebServerLocation){
                    // The web client reports failure through its return value and an out message,
                    // which is appended to the popup text.
                    if ( WebClient.Instance.SaveAnalysisProfile(AnalysisProfileModel.FileName, memento, out message)){
                        MessagePopup.Show(Title, Messages.AnalysisProfileSaved,MessagePopupIcon.Information);
                    }
                    else{
                        MessagePopup.Show(Title, Messages.AnalysisProfileNotSaved+": "+message,MessagePopupIcon.Report);
                    }
                }
           
        }

        /// <summary>
        /// Lets SaveAnalysisProfile rename and store the model; the dialog result is not checked.
        /// </summary>
        private void btnSaveAs_Click(object sender, EventArgs e){
            using (SaveAnalysisProfile dialog = new SaveAnalysisProfile()){
                dialog.AnalysisProfileModel = AnalysisProfileModel;
                dialog.ShowDialog();
            }
            // The labels are resynced directly, not through ProfileName, so an empty name shows as
            // empty rather than as the unnamed placeholder.
            if (AnalysisProfileModel.Name != lblProfileName.Text){
                lblProfileName2.Text = lblProfileName.Text = AnalysisProfileModel.Name;
            }
        }

        /// <summary>
        /// Adds one chart for a data source, on a new layout page, and selects it.
        /// </summary>
        private void btnAddChart_Click(object sender, EventArgs e){
            IChartDataSource ds = AnalysisProfileModel.DataSource;
               // With exactly one source and a non-null main DataSource the chart uses it
               // directly; with no main source or two or more sources the user picks one, and
               // sources added in the dialog are subscribed here.
               if (ds == null || AnalysisProfileModel.DataSources.Count > 1){
                   using (ChartDataSourceSelector dialog = new ChartDataSourceSelector(AnalysisProfileModel)){
                       if (dialog.ShowDialog()==DialogResult.OK){
                           ds = dialog.DataSource;
                           foreach (IChartDataSource chartDataSource in dialog.AddedDataSources){
                               ListenChartDataSourceEvents(chartDataSource);
                           }
                       }else{ return;}
                       UpdateDataSourceList();
                   }
               }
               // Each chart gets a fresh memento from the model and its own adapter over the
               // chosen source.
               IChartMemento memento = AnalysisProfileModel.NewChartMemento();
            ChartDataSourceAdapter adapter = new ChartDataSourceAdapter(ds, memento);
               // As in LoadProfile, the chart's adapter is listened to, so a reload of the shared
               // source for another chart redraws this one too.
               ListenChartDataSourceEvents(adapter);
               ProfileChart chart = new ProfileChart(memento, adapter);
               // A new chart starts with every ruler already stored on its source.
               foreach (Ruler ruler in chart.DataSource.Rulers){
                   chart.AddRuler(ruler,ruler.AxisTitle == null ? chart.Chart.XAxisPath : ruler.AxisTitle);
               }
               // The new memento is not in any layout page, so AddChart creates a page for it.
               AddChart(chart);
                if (!tabControlTop.TabPages.Contains(tabPageChart)){
                    tabControlTop.TabPages.Add(tabPageChart);
                }
                tabControlTop.SelectedTab = tabPageChart;
                chart.PerformSelectChart();
        }
        #region Chart Events
        /// <summary>
        /// Detaches exactly the eight handlers AddChart attached, stops refreshing, then removes
        /// the chart from screen and model.
        /// </summary>
        private void chart_ChartClosed(object sender, EventArgs e){
            ProfileChart chart = sender as ProfileChart;
            chart.ProfileChartSelected -= this.chart_ProfileChartSelected;
            chart.ChartTitleChanged -= this.chart_ChartTitleChanged;
            chart.ChartClosed -= this.chart_ChartClosed;
            chart.TimestampRulerCreated -= this.chart_TimestampRulerCreated;
            chart.RulerDragged -= this.chart_RulerDragged;
            chart.ChartCopied -= this.chart_ChartCopied;
            chart.ChartMaximized -= this.chart_ChartMaximized;
            chart.ChartMinimized -= this.chart_ChartMinimized;
            chart.SuspendRefresh();            
            RemoveChart(chart);
        }

        /// <summary>
        /// Retitles the settings tab only when the renamed chart is the one being edited; for
        /// example Title "Temp" gives "&lt;Temp&gt; " followed by the ChartSettings text.
        /// </summary>
        private void chart_ChartTitleChanged(object sender, EventArgs e){
            ProfileChart chart = (ProfileChart)sender;
            if (chartSettings.ProfileChart == chart)
                tabPageChart.Text = string.Format("{0}{1}", string.IsNullOrEmpty(chart.ChartMemento.Title)?string.Empty:"<" + chart.ChartMemento.Title + "> ", Burners.UI.Properties.Resources.ChartSettings);
        }

        /// <summary>
        /// Makes a chart current. The settings tab is shown, and when the chart differs from the
        /// one in settings it is bound there, highlighted (YellowGreen, all others Gray), named in
        /// the tab title, and its source editor is loaded without switching tabs.
        /// </summary>
        private void chart_ProfileChartSelected(object sender, EventArgs e){
            ProfileChart chart = (ProfileChart)sender;
            if (!tabControlTop.TabPages.Contains(tabPageChart)){
                tabControlTop.TabPages.Add(tabPageChart);
            }
            if (chartSettings.ProfileChart != chart){
                chartSettings.SetChart(chart);                
            foreach (ProfileChart gChart in _lstCharts.Values){
                gChart.TitleBackColor = chartSettings.ProfileChart == gChart ? Color.YellowGreen : Color.Gray;
                }
            tabPageChart.Text = string.Format("{0}{1}", string.IsNullOrEmpty(chart.ChartMemento.Title) ? string.Empty : "<" + chart.ChartMemento.Title + "> ", Resources.ChartSettings);
            SelectDataSource(chart.DataSource,false);
            }
            // Switches the chart tab control to the page holding the chart, if it is not shown
            // already.
            foreach (TabPage page in tabControl.TabPages){
                TableLayoutPanel pnl = page.Controls[0] as TableLayoutPanel;
                if (pnl != null && pnl.Controls.Contains(chart)){
                    if (tabControl.SelectedTab != page){
                        tabControl.SelectTab(page);
                    }
                    break;
                }
            }
            // Recorded last, after SelectTab; a SelectedIndexChanged raised by SelectTab still
            // sees the previously selected chart here.
            _selectedChart = chart;
        }

        /// <summary>
        /// Stores a ruler created on one chart in the shared source and adds the same Ruler object
        /// to every other chart on that source; the chart that raised the event is skipped.
        /// </summary>
        private void chart_TimestampRulerCreated(object sender, RulerCreatedEventArg e){
            ProfileChart chart =  sender as ProfileChart;
            chart.DataSource.AddRuler(e.Ruler);
            foreach (ProfileChart profileChart in _lstCharts.Values){
                if (profileChart != chart && profileChart.DataSource.Id == chart.DataSource.Id){
                    profileChart.AddRuler(e.Ruler, e.Ruler.AxisTitle == null?profileChart.Chart.XAxisPath:e.Ruler.AxisTitle);
                }
            }
        }

        /// <summary>
        /// The dragged Ruler object is shared by all charts on the source, so the others only need
        /// a repaint, children included.
        /// </summary>
        private void chart_RulerDragged(object sender, Ruler ruler){
            ProfileChart chart = sender as ProfileChart;
            foreach (ProfileChart profileChart in _lstCharts.Values){
                if (profileChart != chart && profileChart.DataSource.Id == chart.DataSource.Id){
                    profileChart.Invalidate(true);
                }
            }

        }

        /// <summary>
        /// Duplicates a chart: a new memento with a fresh Guid is built from the original's model,
        /// and a new adapter wraps the same underlying source. The cast requires the original to
        /// use a ChartDataSourceAdapter, as every chart created on this screen does.
        /// </summary>
        private void chart_ChartCopied(object sender, EventArgs e){
            ProfileChart chart = sender as ProfileChart;
            ChartDataSourceAdapter chartDataSourceAdapter = (ChartDataSourceAdapter) chart.DataSource;
            IChartMemento memento = AnalysisProfileModel.NewChartMemento(Guid.NewGuid().ToString(),
                                                                         chart.ChartMemento.GetModel());
            ProfileChart pc = new ProfileChart(memento, new ChartDataSourceAdapter(chartDataSourceAdapter.BaseDataSource, memento));
            ListenChartDataSourceEvents(pc.DataSource);
            // The copy gets the original's condition expression, or an empty one when the original
            // has none.
            pc.DataSource.SetConditionExpression(chartDataSourceAdapter.ConditionExpression == null ? new ConditionExpression() : chartDataSourceAdapter.ConditionExpression);
            // As a new chart, the copy starts with every ruler stored on its source.
            foreach (Ruler ruler in pc.DataSource.Rulers){
                pc.AddRuler(ruler, ruler.AxisTitle == null ? pc.Chart.XAxisPath : ruler.AxisTitle);
            }
            // The copy's memento Id is in no layout page, so it opens on a new page; it is drawn
            // once before being selected.
            AddChart(pc);
            pc.UpdateChart();
            if (!tabControlTop.TabPages.Contains(tabPageChart)){
                tabControlTop.TabPages.Add(tabPageChart);
            }
            pc.PerformSelectChart();
        }
        #endregion
        /// <summary>
        /// Shows one chart alone on its page: the current tab's page Id is found by reference in
        /// _pagesControls, the chart is checked against that page's data lines, and the grid
        /// becomes 1x1 holding only this chart.
        /// </summary>
        private void chart_ChartMaximized(object sender, EventArgs e){
            ProfileChart chart = sender as ProfileChart;
            string pageId = null;
            if (chart != null){
                foreach (KeyValuePair<string, TabPage> keyValuePair in _pagesControls){
                    if (keyValuePair.Value == tabControl.SelectedTab){
                        pageId = keyValuePair.Key;
                        break;
                    }
                }
                if (!string.IsNullOrEmpty(pageId)){
                    Table page = (Table) AnalysisProfileModel.LayoutModel[pageId];
                    if (page!=null){
                        string chartId = "";
                        foreach (DataLine dataline in page){
                            chartId = ((object) dataline["ChartId"]).ToString();
                            if (chartId == chart.ChartMemento.Id){
                                TableLayoutPanel pnlLayout = _pagesControls[pageId].Controls[0] as TableLayoutPanel;
                                // Clearing detaches the other charts without disposing them; they
                                // stay in _lstCharts, and chart_ChartMinimized or DoPageLayout
                                // puts them back.
                                pnlLayout.Controls.Clear();
                                SetTablePanelLayout(pnlLayout, 1, 1);
                                pnlLayout.Controls.Add(chart, 0, 0);
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Undoes a maximize on the current page: the grid is rebuilt with the same layout mapping
        /// as CreatePageControl, then DoPageLayout returns every chart of the page to its stored
        /// cell.
        /// </summary>
        private void chart_ChartMinimized(object sender, EventArgs e){
            ProfileChart chart = sender as ProfileChart;
            string pageId = null;
            if (chart != null){
                foreach (KeyValuePair<string, TabPage> keyValuePair in _pagesControls){
                    if (keyValuePair.Value == tabControl.SelectedTab){
                        pageId = keyValuePair.Key;
                        break;
                    }
                }
            }
            if (!string.IsNullOrEmpty(pageId)){
                Table page = (Table)AnalysisProfileModel.LayoutModel[pageId];
                if (page != null){
                    AnalysisProfile_PageLayout layout = (AnalysisProfile_PageLayout)(int)page.Properties["Layout"];
                    TableLayoutPanel pnlLayout = _pagesControls[pageId].Controls[0] as TableLayoutPanel;
                    // This mapping must match the one in CreatePageControl, or a page would change
                    // shape after a maximize and minimize.
                    switch (layout){
                        // The page layouts that LayoutEditorDialog sets share the grids below.
                        case AnalysisProfile_PageLayout.SqrtChart:
                        case AnalysisProfile_PageLayout.SpanLeftChart:
                        case AnalysisProfile_PageLayout.SpanRightChart:
                        case AnalysisProfile_PageLayout.SpanTopChart:
                        case AnalysisProfile_PageLayout.SpanBottomChart:
                        case AnalysisProfile_PageLayout.SixChartsPerPage:
                            SetTablePanelLayout(pnlLayout, 2, 2);
                            break;
                        case AnalysisProfile_PageLayout.FourChartsPerPage:
                           SetTablePanelLayout(pnlLayout, 2, 2);
                            break;
                        case AnalysisProfile_PageLayout.ThreeChartsPerPage:
                            SetTablePanelLayout(pnlLayout, 2, 2);
                            break;
                        case AnalysisProfile_PageLayout.TwoChartsPerPage:
                            SetTablePanelLayout(pnlLayout, 2, 2);
                            break;
                        case AnalysisProfile_PageLayout.SevenChartsPerPage:
                            SetTablePanelLayout(pnlLayout, 2, 2);
                            break;
                        case AnalysisProfile_PageLayout.SplitHorizChart:
                        case AnalysisProfile_PageLayout.DualVertical:
                            SetTablePanelLayout(pnlLayout, 1, 2);
                            break;
                        case AnalysisProfile_PageLayout.SplitVertChart:
                        case AnalysisProfile_PageLayout.DualHorizontal:
                            SetTablePanelLayout(pnlLayout, 2, 1);
                            break;
                        default:
                            SetTablePanelLayout(pnlLayout, 1, 1);
                            break;
                    }
                    DoPageLayout(pageId);
                }
            }
        }

        /// <summary>
        /// The designer attaches this handler to the label's Click event, so a single click opens
        /// the keyboard for the profile name.
        /// </summary>
        private void lblProfileName_DoubleClick(object sender, EventArgs e){
            using (Keyboard k = new Keyboard("Profile Name", AnalysisProfileModel.Name)){
                if (k.ShowDialog() == DialogResult.OK)
                    ProfileName = k.Value;
            }
        }

        /// <summary>
        /// Every edit of the text box is pushed to the model through the Description setter.
        /// </summary>
        private void txtDescription_TextChanged(object sender, EventArgs e){
                Description = txtDescription.Text;
         }

        /// <summary>
        /// Adds a chosen source to the model, subscribes it, lists it, and shows its editor in
        /// place of the current one; no data is requested for it here.
        /// </summary>
        private void btnAddDataSource_Click(object sender, EventArgs e){
           
            using (DataSourceSelector dsselector = new DataSourceSelector()){
                if (dsselector.ShowDialog()==DialogResult.OK){
                    IChartDataSource ds = ChartDataSourceFactory.Create( dsselector.SourceName);
                    ListenChartDataSourceEvents(ds);
                    AnalysisProfileModel.DataSources.Add(ds.Id,ds);
                    UpdateDataSourceList();
                    if (tabPageDataSource.Controls.Count > 0){
                        tabPageDataSource.Controls[0].Dispose();
                        tabPageDataSource.Controls.Clear();
                    }
                    IChartDataSourceControl ctrl = ChartDataSourceFactory.CreateControl(ds);
                    if (ctrl != null) tabPageDataSource.Controls.Add(ctrl.Control);
                    tabControlTop.SelectedTab = tabPageDataSource;
                }
            }
          
        }
        /// <summary>
        /// Edit and Remove are enabled only while the selected item is a data source; with no
        /// selection the buttons keep their state.
        /// </summary>
        private void lstDataSources_SelectedIndexChanged(object sender, EventArgs e){
            if (lstDataSources.SelectedIndex >= 0 && lstDataSources.SelectedIndex < lstDataSources.Items.Count)
           {
                object item = lstDataSources.Items[lstDataSources.SelectedIndex];
                IChartDataSource source = item as IChartDataSource;
               btnEditDataSource.Enabled= btnRemoveDataSource.Enabled = !(source == null);
            }
        }

        /// <summary>
        /// Removes the selected source. When none remain, the editor is taken out of the data
        /// source tab and disposed; otherwise the last listed source is shown.
        /// </summary>
        private void btnRemoveDataSource_Click(object sender, EventArgs e){
            if (lstDataSources.SelectedIndex >= 0){
                object item = lstDataSources.Items[lstDataSources.SelectedIndex];
                IChartDataSource source = item as IChartDataSource;
                RemoveDataSource(source);
                if (AnalysisProfileModel.DataSources.Count==0){
                    Control ctrlDataSource = tabPageDataSource.Controls[0];
                IChartDataSourceControl dataSourceControl = ctrlDataSource as IChartDataSourceControl;
                if (dataSourceControl != null){
                    tabPageDataSource.SuspendLayout();
                    tabPageDataSource.Controls.Clear();
                    ctrlDataSource.Dispose();
                }
            }else{
                    // RemoveDataSource has refilled the list from the model, so Count - 1 indexes
                    // the last listed source.
                    item = lstDataSources.Items[AnalysisProfileModel.DataSources.Count-1];
                    source = item as IChartDataSource;
                    if (source != null){
                        SelectDataSource(source, true);
                    }
                }
            }
        }

        /// <summary>
        /// Renames the selected source's label through the on-screen keyboard; the list is refilled
        /// so the new text is shown.
        /// </summary>
        private void btnEditDataSource_Click(object sender, EventArgs e){
            int idx = lstDataSources.SelectedIndex;
            if (idx != -1){
                object item = lstDataSources.Items[lstDataSources.SelectedIndex];
                IChartDataSource ds = item as IChartDataSource;                
                    using (Keyboard k = new Keyboard(Burners.UI.Properties.Resources.DataSourceCaption, ds.Label)){
                        if (k.ShowDialog() ==DialogResult.OK){
                            ds.Label = k.Value;
                        }

                    }
            }
            UpdateDataSourceList();
        }

        /// <summary>
        /// Direction Up means collapsed. Collapsing stores the full size in pnlTop.Tag before
        /// shrinking to the toolbar height plus 4 pixels; expanding restores that stored size. The
        /// designer starts the button as Down, so the first click collapses.
        /// </summary>
        private void btnCollaps_Click(object sender, EventArgs e){
            if (btnCollaps.Direction == ArrowButtonDirection.Up){
                btnCollaps.Direction = ArrowButtonDirection.Down;
                Size size = (Size) pnlTop.Tag;
                pnlTop.Size = size;
            }else{
                btnCollaps.Direction = ArrowButtonDirection.Up;
                pnlTop.Tag = pnlTop.Size;
                pnlTop.Size = new Size(pnlProfile.Size.Width, pnlProfile.Size.Height + 4);
            }
        }

        /// <summary>
        /// IndexFromPoint gives -1 when the click is not over an item, which is ignored; otherwise
        /// the source's editor is shown and its tab selected.
        /// </summary>
        private void lstDataSources_MouseDoubleClick(object sender, MouseEventArgs e){
            int index = lstDataSources.IndexFromPoint(e.Location);
            if (index != -1){
                object item = lstDataSources.Items[index];
                IChartDataSource source = item as IChartDataSource;
                if (source != null){
                    SelectDataSource(source,true);
                }
            }
        }
        /// <summary>
        /// Replaces the layout with the edited one and rebuilds the pages. The charts survive
        /// because ClearLayout detaches them before disposing the grids; they are then placed on
        /// the current page by DoPageLayout and on other pages when those are selected.
        /// </summary>
        private void btnLayout_Click(object sender, EventArgs e){
            using (Burners.UI.Dialogs.AnalyssiProfile.LayoutEditorDialog dlg = new LayoutEditorDialog(AnalysisProfileModel)){
                if(dlg.ShowDialog()==DialogResult.OK){
                    _lastPageIdxSelected = -1;
                    AnalysisProfileModel.LayoutModel = dlg.LayoutModel;
                    DoLayout();
                    if (tabControl.SelectedTab!=null)
                        DoPageLayout(tabControl.SelectedTab.Name);
                }
            }
        }

        /// <summary>
        /// Renames a tab by double-click: the tab under the pointer is found by hit-testing each
        /// tab rectangle, and the new title is stored both on the tab and in the layout page's
        /// "Title", keyed by the tab Name (the page Id). Cancelling the keyboard changes nothing.
        /// </summary>
        private void tabControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TabControl tab = sender as TabControl;
            if (tab != null)
            {
                for (int i = 0; i < tab.TabCount; i++)
                {
                    if (tab.GetTabRect(i).Contains(e.Location))
                    {
                        TabPage page = tab.TabPages[i];
                        string pageTitle = page.Text;
                        var keyboardResult = Keyboard.CaptureString("Page Title", pageTitle);
                        if (keyboardResult.DialogResult != DialogResult.OK) break;
                        pageTitle = keyboardResult.GetStringValue();

                        page.Text = pageTitle;
                        AnalysisProfileModel.LayoutModel[page.Name].Properties["Title"] = pageTitle;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Lays out a newly selected page and selects a chart on it. No selection, or the same
        /// index as last time, is ignored; tabs not in the layout model are skipped without
        /// recording the index.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e){
           
            if (tabControl.SelectedIndex < 0 || tabControl.SelectedIndex == _lastPageIdxSelected) return;
            if (tabControl.SelectedTab != null &&
                AnalysisProfileModel.LayoutModel.ContainsKey(tabControl.SelectedTab.Name)){
                string pageId = tabControl.SelectedTab.Name;
            DoPageLayout(pageId);
                TableLayoutPanel pnlLayout = tabControl.SelectedTab.Controls[0] as TableLayoutPanel;
                ProfileChart toSelect = null;
                // The first chart in the panel is chosen unless the previously selected chart is
                // on this page, which then wins.
                foreach (Control item in pnlLayout.Controls){
                    ProfileChart pChart = item as ProfileChart;
                    if (pChart != null){
                        if(toSelect==null){
                            toSelect = pChart;
                        }else{
                            if (pChart == _selectedChart){
                                toSelect = pChart;
                            }
                        }
                    }
                }
                if (toSelect!=null){
                toSelect.PerformSelectChart();
            }
            _lastPageIdxSelected = tabControl.SelectedIndex;
            }
        }

        /// <summary>
        /// An exception turns the popup into a report with the exclamation sound; otherwise it is
        /// informational with the asterisk sound.
        /// </summary>
        private void chartSettings_ShowMessageDialogRequested(string message, Exception ex)
        {
            MessagePopup.Show(Resources.AnalysisProfile, message, ex != null ? MessagePopupIcon.Report : MessagePopupIcon.Information, ex != null ? SystemSounds.Exclamation : SystemSounds.Asterisk);
        }

        #endregion

        #region IView Members

        public void BindData()
        {
            
        }

        /// <summary>
        /// Setting Active also shows or hides the screen, and activation restarts the idle clock.
        /// </summary>
        public bool Active{
            get { return _active; }
            set{
                _active = value;
                Visible = value;
                if (_active){ _activeStamp = DateTime.Now;}
            }
        }

        /// <summary>
        /// Time since the screen was last activated.
        /// </summary>
        public TimeSpan IdleTime{
            get { return DateTime.Now.Subtract(_activeStamp); }
        }

        public void Unload(){
        }
        #endregion

        #region IViewState Members

        /// <summary>
        /// Restores the screen from a memento holding only a file name and a location. From the web
        /// server the profile is fetched by file name; any other location reads the file if it
        /// exists and marks the location as FileSystem.
        /// </summary>
        public void SetMemento(Composite memento){
            string fileName = memento.Properties.ContainsKey("FileName")
                                  ? memento.Properties["FileName"].ToString()
                                  : string.Empty;
            // The default state names no location: the profile stays on the web server, as the
            // constructor sets (an empty location made Save do nothing).
            AnalysisLocation = ( memento.Properties.ContainsKey("ProfileLocation")
                                                               ? memento.Properties["ProfileLocation"].ToString()
                                                               : WebServerLocation);
            Composite memento_ = null;
            if (AnalysisLocation == WebServerLocation){
                if (!string.IsNullOrEmpty(fileName)){
                    memento_ = WebClient.Instance.GetAnalysisProfile(fileName);
                }
            }else{
                // A missing file, or one that fails to deserialize (logged), leaves memento_ null,
                // and a new profile is created below.
                if (File.Exists(fileName)){
                    try{
                        using (FileStream fs = File.OpenRead(fileName)){
                            memento_ = MessageHandler.Unserialize(fs) as Composite;
                            AnalysisLocation = FileSystemLocation;
                        }
                    }catch (Exception ex){
                        Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.AnalysisProfile", "Error restoring memento", ex);
                    }
                }
            }
           
            try{    
                // With nothing restored a new profile on the "HeatsTrends" source is loaded; if
                // loading the restored profile throws, the error is logged and such a new profile
                // is loaded instead.
                LoadProfile(memento_!=null? new AnalysisProfileModel(memento_):CreateNew("HeatsTrends"));
            }catch (Exception ex){
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.AnalysisProfile", ex);
                LoadProfile(CreateNew("HeatsTrends"));
            }
        }

        /// <summary>
        /// Records only where the profile lives, not its charts or layout; SetMemento reloads the
        /// content from there.
        /// </summary>
        public Composite CreateMemento(){
            Composite memento = new Composite();
            memento.Properties.Add("Version", Version);
            memento.Properties.Add("FileName", AnalysisProfileModel.FileName);
            memento.Properties.Add("ProfileLocation", AnalysisLocation);
            return memento;
        }

        /// <summary>
        /// Starts from an empty file name, so SetMemento fetches nothing and builds a new
        /// "HeatsTrends" profile.
        /// </summary>
        public Composite DefaultState{
            get{
                Composite memento = new Composite();
                memento.Properties.Add("Version", Version);
                memento.Properties.Add("ProfileName", "");
                memento.Properties.Add("FileName", "");
                memento.Properties.Add("Description", "");
                memento.Properties.Add("Layout", 0);
                Composite charts = new Composite("Charts");
                memento.Add(charts.Name, charts);
                return memento;
            }
        }

        #endregion

        #region IDispose
        /// <summary>
        /// components is created in InitializeComponent, so after construction the model is
        /// disposed along with it.
        /// </summary>
        protected override void Dispose( bool disposing ){
            if( disposing ){
                if (components != null){
                    components.Dispose();
                    if (AnalysisProfileModel != null){
                        AnalysisProfileModel.Dispose();
                        AnalysisProfileModel = null;
                    }
                }
            }
            base.Dispose( disposing );
        }
        #endregion
    }
}
