using System;
using System.Windows.Forms;
using Burners.UI.Properties;
using Burners.Widgets;

namespace Burners.UI.Dialogs
{
    /// <summary>
    /// Dialog for Date selection
    /// </summary>
    public partial class CalendarDialog : Form
    {
        /// <summary>
        /// Date selected
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Constructor which initializes the form components with date = DateTime.Now
        /// and title = Date Selection
        /// </summary>
        public CalendarDialog() : this(DateTime.Now, "Date Selection"){}

        /// <summary>
        /// Constructor which initializes the form components
        /// </summary>
        /// <param name="date">Date initialized</param>
        /// <param name="title">Title of dialog</param>
        public CalendarDialog(DateTime date, string title = "Date Selection")
        {
            InitializeComponent();
            // A date outside MinDate..MaxDate (the model's default is year 1) leaves today shown.
            if (date >= calendar.MinDate && date <= calendar.MaxDate)
                calendar.SetDate(date);
            Date = date;
            this.Text = title;
        }

        #region Event handlers
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void calendar_DateChanged(object sender, DateRangeEventArgs e)
        {
            Date = calendar.SelectionStart;
        }
        #endregion
    }
}
