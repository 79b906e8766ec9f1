 /*
  * Shows a modal picker over a multi-day heat browser and reports which heat, if any, the user
  * chose. Callers go through the static Browse overloads, since the constructor is private. Each
  * overload creates the form, optionally presets the date, and blocks in ShowDialog. It then
  * copies the chosen heat into a HeatsBrowserResult before the form is disposed.
  */
 using System;
using System.Windows.Forms;
using Burners.UI.Model;
using Burners.Widgets;
 
namespace Burners.UI.Dialogs
{
    public partial class HeatsBrowser : Form
    {
        #region Constructors
        private HeatsBrowser()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the title is built from the Text value already
            // applied from resources.
            ScreenManager.SetWindowTitle(this, this.Text);
        }
        #endregion

        #region Public Properties
        public HeatSheetHeader SelectedHeat { get { return multiDayHeatsBrowser.SelectedHeat; } }
        #endregion

        #region Public Static Methods
        public static HeatsBrowserResult Browse()
        {
            HeatsBrowserResult result = new HeatsBrowserResult();

            using (HeatsBrowser heatBrowser = new HeatsBrowser())
            {
                result.DialogResult = heatBrowser.ShowDialog();

                if (result.DialogResult == DialogResult.OK)
                {
                    // Read inside the using block while the inner browser still exists; on any
                    // result other than OK, SelectedHeat stays null.
                    result.SelectedHeat = heatBrowser.SelectedHeat;
                }

                return result;
            }
        }

        public static HeatsBrowserResult Browse(DateTime localTimestamp)
        {
            HeatsBrowserResult result = new HeatsBrowserResult();

            using (HeatsBrowser heatBrowser = new HeatsBrowser())
            {
                // Set before ShowDialog so the browser opens on the given day.
                heatBrowser.SelectedDate = localTimestamp;
                result.DialogResult = heatBrowser.ShowDialog();

                if (result.DialogResult == DialogResult.OK)
                {
                    result.SelectedHeat = heatBrowser.SelectedHeat;
                }

                return result;
            }
        }

        public DateTime SelectedDate
        {
            get
            {
                return multiDayHeatsBrowser.SelectedDate;
            }
            set
            {
                multiDayHeatsBrowser.SelectedDate = value;
            }
        }
        #endregion

        #region Private Methods
        private void multiDayHeatsBrowser_HeatChanged(object sender, EventArgs e)
        {
            if (multiDayHeatsBrowser.SelectedHeat != null)
            {
                // Setting DialogResult on a modal form closes it, so picking a heat ends
                // ShowDialog with OK; a change to no heat leaves the dialog open.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Public Classes
        public class HeatsBrowserResult
        {
            public DialogResult DialogResult;
            public HeatSheetHeader SelectedHeat;
        }
        #endregion
    }
}
