/*
 * Edits copies of a profile's page tables in a tab control. SetModel copies the Table frames,
 * sorts them by their "Index" property and fills the unassigned-chart list, then adds one tab per
 * page, each hosting a PageLayout that shares that list box. GetLayoutModel renumbers the pages by
 * tab order and collects their models under their "Id". Adding a page makes a new page with a GUID
 * id, and removing one disposes its tab and recomputes the unassigned charts from the pages left.
 * SetModel must come before the buttons are used, because AddPage and UpdateUnassignedCharts read
 * the profile.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Burners.UI.Model;
using Kernel.Message;

namespace Burners.UI.Compounds.ProfileAnalysis
{
    /// <summary>
    /// Edits the pages of a profile: one tab per page (a PageLayout: its grid and the chart of
    /// each cell), pages added and removed, and the list of the charts that no page shows yet.
    /// GetLayoutModel gives the pages edited, the profile's own layout is left untouched.
    /// </summary>
    public class LayoutEditor : UserControl
    {
        private TabControl tabPages;
        private ListBox lstUnassignedCharts;
        private Panel pnlRight;
        private Label lblUnassigned;
        private Button btnAddPage;
        private Button btnRemovePage;

        private AnalysisProfileModel _profile;

        public LayoutEditor()
        {
            InitializeComponent();
        }

        public void SetModel(AnalysisProfileModel profile)
        {
            _profile = profile;
            tabPages.TabPages.Clear();
            List<Table> pages = new List<Table>();
            foreach (FrameBase frame in profile.LayoutModel)
            {
                Table page = frame as Table;
                // Frames that are not Table are skipped.
                if (page != null) { pages.Add((Table)page.Copy()); }
            }
            // Pages take tab order from their stored Index: pages with indexes 2, 0 and 1 become
            // tabs 0, 1 and 2.
            pages.Sort((a, b) => Convert.ToInt32(a.Properties["Index"]).CompareTo(Convert.ToInt32(b.Properties["Index"])));
            // The list is filled before the PageLayouts are built, and each of them receives the
            // same list box.
            UpdateUnassignedCharts(pages);
            foreach (Table page in pages)
            {
                AddPage(page);
            }
        }

        /// <summary>
        /// The pages, in tab order, each under its id.
        /// </summary>
        public Composite GetLayoutModel()
        {
            Composite layout = new Composite("Layout");
            int index = 0;
            foreach (TabPage tab in tabPages.TabPages)
            {
                // Controls[0] is the PageLayout that AddPage put on the tab.
                PageLayout pageLayout = (PageLayout)tab.Controls[0];
                // Index follows the current tab order, so after the second of three pages is
                // removed, the third gets 1.
                pageLayout.Index = index++;
                Table page = pageLayout.GetModel();
                // The keys are the page Ids, which also name the tabs.
                layout.Add((string)page.Properties["Id"], page);
            }
            return layout;
        }

        private void AddPage(Table page)
        {
            PageLayout pageLayout = new PageLayout(_profile, page, lstUnassignedCharts);
            pageLayout.Dock = DockStyle.Fill;
            TabPage tab = new TabPage((string)page.Properties["Title"]);
            tab.Name = (string)page.Properties["Id"];
            tab.Controls.Add(pageLayout);
            tabPages.TabPages.Add(tab);
        }

        /// <summary>
        /// The charts of the profile that no cell of the pages holds.
        /// </summary>
        private void UpdateUnassignedCharts(ICollection<Table> pages)
        {
            HashSet<string> assigned = new HashSet<string>();
            foreach (Table page in pages)
            {
                foreach (DataLine line in page)
                {
                    // Each line of a page is a cell, and its ChartId marks that chart as placed.
                    assigned.Add(((object)line["ChartId"]).ToString());
                }
            }
            lstUnassignedCharts.Items.Clear();
            foreach (IChartMemento chart in _profile.Charts.Values)
            {
                // Charts are matched by Id, so a chart shown in several cells is simply not
                // listed.
                if (!assigned.Contains(chart.Id)) { lstUnassignedCharts.Items.Add(chart); }
            }
        }

        private void btnAddPage_Click(object sender, EventArgs e)
        {
            string id = Guid.NewGuid().ToString();
            // The title counts the existing tabs: with 2 tabs the new page is "Page 3" at index 2.
            AddPage(AnalysisProfileModel.PageLayoutModel(id, "Page " + (tabPages.TabPages.Count + 1), tabPages.TabPages.Count));
            tabPages.SelectedIndex = tabPages.TabPages.Count - 1;
        }

        /// <summary>
        /// The charts of the page removed go back to the unassigned list.
        /// </summary>
        private void btnRemovePage_Click(object sender, EventArgs e)
        {
            TabPage tab = tabPages.SelectedTab;
            if (tab == null) { return; }
            // A neighbour is selected first: Mono shows no page when the selected one is removed.
            if (tabPages.TabCount > 1) { tabPages.SelectedIndex = tabPages.SelectedIndex + 1 < tabPages.TabCount ? tabPages.SelectedIndex + 1 : tabPages.SelectedIndex - 1; }
            // Disposing the tab also disposes the PageLayout it holds.
            tabPages.TabPages.Remove(tab);
            tab.Dispose();
            List<Table> pages = new List<Table>();
            foreach (TabPage other in tabPages.TabPages)
            {
                // The list is rebuilt from the current models of the remaining pages, so the
                // charts that were only on the removed page come back into it.
                pages.Add(((PageLayout)other.Controls[0]).GetModel());
            }
            UpdateUnassignedCharts(pages);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutEditor));
            this.tabPages = new System.Windows.Forms.TabControl();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.lstUnassignedCharts = new System.Windows.Forms.ListBox();
            this.lblUnassigned = new System.Windows.Forms.Label();
            this.btnAddPage = new System.Windows.Forms.Button();
            this.btnRemovePage = new System.Windows.Forms.Button();
            this.pnlRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPages
            // 
            this.tabPages.Dock = System.Windows.Forms.DockStyle.Fill;
            resources.ApplyResources(this.tabPages, "tabPages");
            this.tabPages.Name = "tabPages";
            // 
            // lblUnassigned
            // 
            this.lblUnassigned.Dock = System.Windows.Forms.DockStyle.Top;
            resources.ApplyResources(this.lblUnassigned, "lblUnassigned");
            this.lblUnassigned.Name = "lblUnassigned";
            // 
            // lstUnassignedCharts
            // 
            this.lstUnassignedCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            resources.ApplyResources(this.lstUnassignedCharts, "lstUnassignedCharts");
            this.lstUnassignedCharts.Name = "lstUnassignedCharts";
            // 
            // btnAddPage
            // 
            this.btnAddPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            resources.ApplyResources(this.btnAddPage, "btnAddPage");
            this.btnAddPage.Name = "btnAddPage";
            this.btnAddPage.Click += new System.EventHandler(this.btnAddPage_Click);
            // 
            // btnRemovePage
            // 
            this.btnRemovePage.Dock = System.Windows.Forms.DockStyle.Bottom;
            resources.ApplyResources(this.btnRemovePage, "btnRemovePage");
            this.btnRemovePage.Name = "btnRemovePage";
            this.btnRemovePage.Click += new System.EventHandler(this.btnRemovePage_Click);
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.lstUnassignedCharts);
            this.pnlRight.Controls.Add(this.lblUnassigned);
            this.pnlRight.Controls.Add(this.btnAddPage);
            this.pnlRight.Controls.Add(this.btnRemovePage);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            resources.ApplyResources(this.pnlRight, "pnlRight");
            this.pnlRight.Name = "pnlRight";
            // 
            // LayoutEditor
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabPages);
            this.Controls.Add(this.pnlRight);
            this.Name = "LayoutEditor";
            this.pnlRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
