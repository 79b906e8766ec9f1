/*
 * Lets the user pick a chart data source type: the three source buttons share btnSource_Click,
 * which copies the clicked button's Tag into SourceName and closes with OK, while Cancel closes
 * with Cancel.
 */
using System;
using System.Windows.Forms;

namespace Burners.UI.Dialogs.AnalyssiProfile
{
    public partial class DataSourceSelector : Form
    {
        #region Properties

        public string SourceName { get; set; }
        #endregion

        public DataSourceSelector()
        {
            this.InitializeComponent();
        }

        #region Handlers

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnSource_Click(object sender, EventArgs e)
        {
            // The Tag strings come from the designer, for example "HeatLog";
            // ChartDataSourceSelector passes this name to ChartDataSourceFactory.Create.
            this.SourceName = (sender as Widgets.CustomButton).Tag.ToString();
            this.DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
