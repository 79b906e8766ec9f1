/*
 * Lets the user pick a date range and asks the server, through the shared WebClient instance, to
 * recalculate operation costs for it. The date handler, the Recalculate handler and UpdateInfo
 * share the FromDate, ToDate and ByDate state, and UpdateInfo shows whichever range is active in
 * lblInfo.
 */
using Burners.DataClient;
using Burners.Widgets;
using System;
using System.Windows.Forms;

namespace Burners.UI.Dialogs
{
    public partial class RecalculateCostsDialog : Form
    {
        #region Private properties

        private DateTime FromDate { get; set; }

        private DateTime ToDate { get; set; }

        private long FromHeat { get; set; }

        private long ToHeat { get; set; }

        /// <summary>
        /// Set only once a date range has been accepted; until then Recalculate sends no request
        /// and does not close the dialog.
        /// </summary>
        private bool ByDate { get; set; }

        #endregion

        #region Constructors

        public RecalculateCostsDialog()
        {
            // Required for windows form designer support
            InitializeComponent();

            // The default range runs from ten years ago up to now, in UTC. It only seeds the
            // selector until the user accepts a range.
            FromDate = DateTime.UtcNow.AddYears(-10);
            ToDate = DateTime.UtcNow;
        }

        #endregion

        #region Event Handlers

        private void btnSelectDates_Click(object sender, EventArgs e)
        {
            // The selector opens on the current range, so reopening it shows the last accepted
            // dates.
            var res = DateRangeSelector.Select(FromDate, ToDate);
            if (res.DialogResult == DialogResult.OK)
            {
                FromDate = res.FromDate;
                ToDate = res.ToDate;
                ByDate = true;
                UpdateInfo();
            }
        }

        private void btnSelectHeats_Click(object sender, EventArgs e)
        {
            // Only refreshes the label from the current state and changes no range.
            UpdateInfo();
        }

        private void btnRecalculate_Click(object sender, EventArgs e)
        {
            // When no date range was chosen nothing is sent: the dialog stays open and shows that
            // no range is selected.
            if (ByDate)
            {
                WebClient.Instance.RecalculateCosts(FromDate, ToDate);
            }
            else
            {
                UpdateInfo();
                return;
            }
            MessagePopup.Show("Operation Costs", "The calculation process has been triggered. It may take several minutes. A notifiacation message will show up once the process ends.");
            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #endregion

        #region Private method

        private void UpdateInfo()
        {
            // A date range takes priority over a heat range. If both heats keep their default of
            // 0, FromHeat equals ToHeat and the label falls through to the no-range text.
            if (ByDate)
            {
                lblInfo.Text = string.Format("From: {0:D} to {1:D}", FromDate, ToDate);
                return;
            }
            if (FromHeat != ToHeat)
            {
                lblInfo.Text = string.Format("From: {0} to {1}", FromHeat, ToHeat);
                return;
            }
            lblInfo.Text = "No range selected.";
        }

        #endregion
    }
}
