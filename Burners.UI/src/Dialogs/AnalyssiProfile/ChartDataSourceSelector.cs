/*
 * Lists the analysis profile's chart data sources so the user can pick one or add a new one.
 * Selecting an item stores it in DataSource and sets DialogResult to OK, which closes the dialog.
 * Add opens DataSourceSelector, builds a source from the chosen name through
 * ChartDataSourceFactory, records it in both AddedDataSources and the profile's DataSources keyed
 * by its Id, then rebuilds the list. AddedDataSources lets the caller tell which sources this
 * dialog created.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Burners.UI.Model;

namespace Burners.UI.Dialogs.AnalyssiProfile
{
    public partial class ChartDataSourceSelector : Form
    {
        #region Properties

        public IChartDataSource DataSource { get; private set; }

        public AnalysisProfileModel AnalysisProfileModel { get; set; }

        public List<IChartDataSource> AddedDataSources { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Private so callers must supply a profile; it still creates the list that every later Add
        /// relies on.
        /// </summary>
        private ChartDataSourceSelector()
        {
            InitializeComponent();
            this.AddedDataSources = new List<IChartDataSource>();
        }

        public ChartDataSourceSelector(AnalysisProfileModel analysisProfile)
            : this()
        {
            this.AnalysisProfileModel = analysisProfile;
            // Needs AnalysisProfileModel already set, since UpdateView reads its DataSources.
            this.UpdateView();
        }

        #endregion
        #region Private Methods

        private void UpdateView()
        {
            // Rebuilt from the profile's DataSources values each time, so the list mirrors the
            // model after an add.
            this.lstDataSources.Items.Clear();

            foreach (var d in this.AnalysisProfileModel.DataSources.Values)
            {
                this.lstDataSources.Items.Add(d);
            }

        }

        #endregion
        #region Handlers

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (var dataSourceSelectorDiag = new DataSourceSelector())
            {
                if (dataSourceSelectorDiag.ShowDialog() == DialogResult.OK)
                {
                    var dataSource = ChartDataSourceFactory.Create(dataSourceSelectorDiag.SourceName);
                    this.AddedDataSources.Add(dataSource);
                    this.AnalysisProfileModel.DataSources.Add(dataSource.Id, dataSource);
                    this.UpdateView();
                }
                // btnAdd's designer DialogResult is Cancel, which would close this form after the
                // click; resetting to None keeps it open whether or not a source was added.
                this.DialogResult = DialogResult.None;
            }
        }

        private void lstDataSources_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection gives null and leaves the dialog open; a real item closes it
            // with OK.
            this.DataSource = (IChartDataSource)this.lstDataSources.SelectedItem;
            if (this.DataSource != null)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        #endregion
    }
}
