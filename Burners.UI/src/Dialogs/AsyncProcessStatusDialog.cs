/*
 * Fills a details list view with one row per line of the model's process table, rebuilding the
 * whole list on construction and on every timer tick, and stops the timer once the form closes.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Burners.DataClient;
using Burners.Model;
using Kernel.Message;

namespace Burners.UI.Dialogs
{
    /// <summary>
    /// The server's background processes (the "ProcessManager.Status" table), refreshed every
    /// two seconds while open.
    /// </summary>
    public class AsyncProcessStatusDialog : Form
    {
        private ListView lsvProcesses;
        private Timer tmrRefresh;

        public AsyncProcessStatusDialog()
        {
            InitializeComponent();
            // Fills the list at once, since the timer's first tick comes only after two seconds.
            UpdateList();
        }

        private void UpdateList()
        {
            // Clearing and refilling between BeginUpdate and EndUpdate repaints once per refresh
            // rather than once per row.
            lsvProcesses.BeginUpdate();
            lsvProcesses.Items.Clear();
            try
            {
                Composite processManager = ModelManager.Instance.GetValue("ProcessManager") as Composite;
                // The as casts give null when the model entry or its Status field is missing or of
                // another type, which leaves the list empty.
                Table status = processManager != null ? processManager["Status"] as Table : null;
                if (status != null)
                {
                    foreach (DataLine line in status)
                    {
                        ListViewItem item = new ListViewItem(Convert.ToString(line["Name"], CultureInfo.CurrentCulture));
                        item.SubItems.Add(Util.ToLocalTime((DateTime)line["Started"]).ToString(CultureInfo.CurrentCulture));
                        item.SubItems.Add(Util.ToLocalTime((DateTime)line["LastUpdated"]).ToString(CultureInfo.CurrentCulture));
                        item.SubItems.Add(Convert.ToString(line["Progress"], CultureInfo.CurrentCulture) + " %");
                        item.SubItems.Add(Convert.ToString(line["Description"], CultureInfo.CurrentCulture));
                        // The status column is stored as a short and shown by its enum name.
                        item.SubItems.Add(((AsyncProcessStatus)(short)line["Status"]).ToString());
                        lsvProcesses.Items.Add(item);
                    }
                }
            }
            catch (Exception)
            {
                // The table is not there while the web client is disconnected.
            }
            // Reached after the catch too, so a failing row still ends the update and keeps the
            // rows added before it.
            lsvProcesses.EndUpdate();
        }

        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            UpdateList();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            tmrRefresh.Stop();
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            this.lsvProcesses = new System.Windows.Forms.ListView();
            this.tmrRefresh = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // lsvProcesses
            // 
            this.lsvProcesses.Columns.Add("Name", 160);
            this.lsvProcesses.Columns.Add("Started", 130);
            this.lsvProcesses.Columns.Add("Last updated", 130);
            this.lsvProcesses.Columns.Add("Progress", 70);
            this.lsvProcesses.Columns.Add("Description", 220);
            this.lsvProcesses.Columns.Add("Status", 90);
            this.lsvProcesses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvProcesses.FullRowSelect = true;
            this.lsvProcesses.Name = "lsvProcesses";
            this.lsvProcesses.View = System.Windows.Forms.View.Details;
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Enabled = true;
            this.tmrRefresh.Interval = 2000;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // AsyncProcessStatusDialog
            // 
            this.ClientSize = new System.Drawing.Size(820, 260);
            this.Controls.Add(this.lsvProcesses);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "AsyncProcessStatusDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Background processes";
            this.ResumeLayout(false);
        }
    }
}
