/*
 * Shows the logger's messages in a colour-coded list view, newest first by default. Load, Refresh
 * and Clear-and-Retrieve each run UpdateView on a thread-pool thread through a delegate's
 * BeginInvoke, and pass that delegate as state so UpdateViewCallback can end the call and report
 * any failure. UpdateView builds every list item on the worker thread, then posts one step back to
 * the UI thread that replaces the items, re-sorts and hides the working-state overlay. Export
 * reads the logger again rather than the list view, so it ignores column visibility and the
 * current sort. Shift-clicks reveal the Inner Data column and the maintenance buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Threading;

using PriorityType = Burners.Diagnostics.Priority;
using Table = Kernel.Message.Table;
using Datum = Kernel.Message.DataLine;
using System.Globalization;
using Burners.Widgets;
using Burners.UI.Properties;
using Burners.Data.Messaging;
using Burners.Diagnostics;
using Burners.Data;


namespace Burners.UI.Dialogs
{
    public partial class AlarmDetails : Form
    {
        #region Variables

        #region private

        /// <summary>
        /// Shared by the constructor and the column-click handler; its settings persist, so each
        /// reload in UpdateView re-sorts by whatever column and order were last chosen.
        /// </summary>
        private ListViewCustomSorter _lvwColumnSorter = new ListViewCustomSorter();
        /// <summary>
        /// Overlay that covers the form during a reload; only the UI-thread step at the end of
        /// UpdateView hides it.
        /// </summary>
        private WorkingStateControl _wsc = new WorkingStateControl();

        #endregion
        #endregion

        #region Form Methods

        public AlarmDetails()
        {
            InitializeComponent();
            
            // Column 0 uses the ItemTag target, matched with the DateTime that UpdateView stores
            // in each item's Tag, because the column text is culture-formatted.
            _lvwColumnSorter.SortColumn = 0;
            _lvwColumnSorter.SortTarget = ListViewCustomSorter.Target.ItemTag;
            _lvwColumnSorter.Order = SortOrder.Descending;
            lsvMessages.ListViewItemSorter = _lvwColumnSorter;

            // Added after InitializeComponent and brought to front so that, filling the form, it
            // sits above the list and buttons.
            this.Controls.Add(_wsc);
            _wsc.Dock = DockStyle.Fill;
            _wsc.BringToFront();
           
        }
        #endregion

        #region Events

        private void AlarmDetails_Load(object sender, EventArgs e)
        {
            ScreenManager.SetWindowTitle(this, this.Text);

            //If shift is pressed, opens maximized and shows the innerdata column.
            if (Control.ModifierKeys == Keys.Shift)
            {
                // The column key "InnerData" lets lsvMessages_Click find and remove it later; it
                // shows the fifth value UpdateView puts in each item.
                WindowState = FormWindowState.Maximized;
                lsvMessages.Columns.Add("InnerData", "Inner Data", 200);
            }

            // Runs UpdateView off the UI thread; the invoker itself is the async state so the
            // callback can call EndInvoke on it.
            MethodInvoker invoker = new MethodInvoker(UpdateView);
            invoker.BeginInvoke(UpdateViewCallback, invoker);
        }
      
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the dialog when it is shown modally, reporting OK.
            DialogResult = DialogResult.OK;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sf = new SaveFileDialog())
            {
                sf.DefaultExt = "txt";
                sf.Filter = "Excel File (*.xls)|*.xls|Text File (*.txt)|*.txt|All Files (*.*)|*.*";
                sf.Title = Resources.Export;
                // Gives a default name with the month, day and year, then the 24-hour time, for
                // example Diagnostics_MMddyyyy_HHmmss; DefaultExt adds ".txt" when the user types
                // no extension.
                string file = string.Format(CultureInfo.InvariantCulture, "Diagnostics_{0:MMddyyyy}_{0:HHmmss}", DateTime.Now);

                sf.FileName = file;

                if (sf.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        using (StreamWriter sw = new StreamWriter(sf.FileName))
                        {
                            if (sw != null)
                            {
                                // Reads all messages straight from the logger, in the logger's
                                // order.
                                Table dataAlarms = Logger.Instance.GetMessages();

                                sw.WriteLine("TimeStamp\tPriority\tSource\tMessage\tInnerData\tTimes");

                                foreach (Datum da in dataAlarms)
                                {
                                    try
                                    {
                                        // A missing priority is written as the AUDIT name.
                                        string priority = Enum.GetName(typeof(PriorityType), da["Priority"] != null ? da["Priority"] : PriorityType.AUDIT);
                                        // Newlines become " // " and carriage returns are dropped,
                                        // so each message stays on one output line.
                                        string msg = da["Message"] == null ? string.Empty : da["Message"].ToString().Replace("\n", " // ").Replace("\r", "");
                                        string innerData = da["InnerData"] == null ? string.Empty : da["InnerData"].ToString().Replace("\n", " // ").Replace("\r", "");
                                        // Columns follow the header; the timestamp is written as
                                        // stored, in a 12-hour invariant format with milliseconds,
                                        // and Count fills the Times column.
                                        string Times = string.Format(CultureInfo.InvariantCulture, "{0:MM/dd/yyyy hh:mm:ss.fff tt}\t{1}\t{2}\t{3}\t{4}\t{5}", 
                                            da["TimeStamp"], priority, da["Source"], msg, innerData, da["Count"]);
                                        // A row whose formatting throws is skipped by the empty
                                        // catch, and the export goes on.
                                        sw.WriteLine(Times);
                                    }
                                    catch { }
                                    
                                }
                            }
                        }

                    }
                    catch (IOException)
                    {
                        //Shows the message when file cant create.
                        MessagePopup.Show(Messages.CannotCreateFile);
                        // An IOException, such as a path that cannot be written, gets its own
                        // message; any other exception gets a general one.
                        return;
                    }
                    catch (Exception)
                    {
                        //Shows the message when error happen.
                        MessagePopup.Show(Messages.ErrorTryingCreateFile);
                        return;
                    }
                }
            }
        }

        private void lsvMessages_Click(object sender, EventArgs e)
        {
            //If shitf is pressed, shows the innerdata column.
            if (Control.ModifierKeys == Keys.Shift)
            {
                // Shift plus click toggles the column by key: present means remove, absent means
                // add.
                if (lsvMessages.Columns.ContainsKey("InnerData"))
                {
                    lsvMessages.Columns.RemoveByKey("InnerData");
                }
                else
                {
                    lsvMessages.Columns.Add("InnerData", "Inner Data", 200);
                }
            }

        }

        /// <summary>
        /// Clicking the sorted column flips its order; clicking another column makes it the sort
        /// column, ascending.
        /// </summary>
        private void lsvMessages_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == _lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (_lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    _lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    _lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                _lvwColumnSorter.SortColumn = e.Column;
                _lvwColumnSorter.Order = SortOrder.Ascending;

            }

            // Only column 0 sorts on the Tag timestamp; all other columns compare their displayed
            // text.
            if(e.Column == 0)
            {
                _lvwColumnSorter.SortTarget = ListViewCustomSorter.Target.ItemTag;
            }
            else
            {
                _lvwColumnSorter.SortTarget = ListViewCustomSorter.Target.Column;
            }
             

            // Perform the sort with these new sort options.
            lsvMessages.Sort();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Empties the list and the logger's store without reloading.
            lsvMessages.Items.Clear();
            Logger.Instance.Clear();
        }

        private void btnClearAndRetrieve_Click(object sender, EventArgs e)
        {
            // Overlay first, then the logger is cleared and asked to retrieve messages up to the
            // current UTC time before the view is rebuilt.
            _wsc.Show();
            Logger.Instance.Clear();

            Logger.Instance.RetrieveUntil(DateTime.UtcNow);
            MethodInvoker invoker = new MethodInvoker(
                () => 
                {
                    // The 1.5 s pause runs on the pool thread, so the UI stays responsive while
                    // the read waits.
                    Thread.Sleep(1500);
                    UpdateView();    
                }
            );
            
            invoker.BeginInvoke(UpdateViewCallback, invoker);
        }

        private void AlarmDetails_Click(object sender, EventArgs e)
        {
            //If shift is pressed, toggles the clear and refresh buttons.
            if (Control.ModifierKeys == Keys.Shift)
            {
                // Each Shift-click flips all three buttons, so two clicks restore the original
                // state.
                btnClear.Visible = !btnClear.Visible;
                btnClearAndRetrieve.Visible = !btnClearAndRetrieve.Visible;
                btnRefresh.Visible = !btnRefresh.Visible;
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Same reload path as on Load, with the overlay shown first.
            _wsc.Show();
            MethodInvoker invoker = new MethodInvoker(UpdateView);
            invoker.BeginInvoke(UpdateViewCallback, invoker);
        }
        #endregion

        #region Private Methods
        private void UpdateView()
        {
            // Sets the worker thread's UI culture from the user's language so resource strings
            // such as Messages.NTimes resolve in it; an invalid language name throws here and
            // reaches UpdateViewCallback.
            CultureInfo culture = CultureInfo.CreateSpecificCulture(UserSettings.Default.Language);
            Thread.CurrentThread.CurrentUICulture = culture;

            Table dataAlarms = Logger.Instance.GetMessages();
            int count = dataAlarms.Count;
            // One item per logger row, filled in order on the worker thread and handed to the UI
            // thread in a single AddRange.
            ListViewItem[] lvi = new ListViewItem[count];
            for (int i = 0; i < count; i++)
            {
                Datum row = dataAlarms[i];
                PriorityType priority = PriorityType.AUDIT;
                DateTime timeStamp = DateTime.MinValue;
                // Five cells for time, priority, source, message and inner data; a field that
                // fails keeps its single space.
                string[] values = new string[]{" ", " ", " ", " ", " "};

                // Each field has its own try, so a bad field leaves a blank cell instead of
                // dropping the row; if this cast fails, timeStamp stays MinValue and the row sorts
                // as the oldest.
                try
                {
                    timeStamp = Util.ToLocalTime((DateTime)row["TimeStamp"]);
                    values[0] = timeStamp.ToString(CultureInfo.CurrentCulture);
                }
                catch { }

                try
                {
                    priority = (PriorityType)row["Priority"];
                    values[1] = Enum.GetName(typeof(PriorityType), priority);
                }
                catch { }

                try
                {
                    values[2] = row["Source"].ToString();
                }
                catch { }

                try
                {
                    values[3] = row["Message"].ToString();
                    // A Count above 1 appends the formatted NTimes text; for example, Count 3
                    // gives the message, a space, then NTimes filled with 3. If the conversion
                    // throws, the plain message already stored stays.
                    int unprocessedAlarms = Convert.ToInt32(row["Count"], CultureInfo.InvariantCulture);
                    if (unprocessedAlarms > 1)
                    {
                        values[3] += " " + string.Format(CultureInfo.InvariantCulture, Messages.NTimes, unprocessedAlarms);
                    }
                }
                catch { }
                try
                {
                    values[4] = row["InnerData"].ToString();
                }
                catch { }

                ListViewItem lv = new ListViewItem(values);
                // The local DateTime used when sorting column 0.
                lv.Tag = timeStamp;

                try
                {
                    lv.ToolTipText = row["InnerData"].ToString();
                }
                catch { }

                // Priority stays AUDIT if its cast failed; AUDIT and any unlisted priority keep
                // the list's Lime colour.
                switch (priority)
                {
                    case PriorityType.HIGH:
                        lv.ForeColor = Color.Red;
                        break;
                    case PriorityType.ELEVATED:
                        lv.ForeColor = Color.OrangeRed;
                        break;
                    case PriorityType.MEDIUM:
                        lv.ForeColor = Color.Orange;
                        break;
                    case PriorityType.LOW:
                        lv.ForeColor = Color.FromArgb(255, 200, 0);
                        break;
                    case PriorityType.EMERGENCY:
                    case PriorityType.ALERT:
                        lv.ForeColor = Color.LimeGreen;
                        break;
                    case PriorityType.T_CRITICAL:
                    case PriorityType.T_ERROR:
                        lv.ForeColor = Color.LightSkyBlue;
                        break;
                }

                lvi[i] = lv;
            }

            //Shows the message in the grid.
            BeginInvoke(new MethodInvoker(
                        () =>
                        {
                            try
                            {
                                // Runs on the UI thread: replaces all items, then sorts with the
                                // sorter's current settings.
                                lsvMessages.Items.Clear();
                                lsvMessages.Items.AddRange(lvi);
                                lsvMessages.Sort();
                            }
                            catch (ArgumentOutOfRangeException ex)
                            {
                                Logger.Instance.Publish(PriorityType.MEDIUM, DateTime.UtcNow, "UI.AlarmDetails", ex, false, true);
                            }

                            // Runs whether or not the add succeeded; if UpdateView throws earlier,
                            // this step is never posted and the overlay stays up.
                            _wsc.Hide();
                        }
                        ));
        }

        private void UpdateViewCallback(IAsyncResult result)
        {
            try
            {
                // EndInvoke rethrows any exception raised inside UpdateView on the worker thread.
                MethodInvoker invoker = result.AsyncState as MethodInvoker;
                invoker.EndInvoke(result);
            }
            catch(Exception ex)
            {
                // Reports only while the form still exists, for example not after it closed during
                // a reload; the popup is marshalled to the main screen because this callback runs
                // on a pool thread.
                if (this.Created)
                {
                    Logger.Instance.Publish(PriorityType.MEDIUM, DateTime.UtcNow, "UI.AlarmDetails", ex, false, true);
                    ScreenManager.Instance.MainScreen.Invoke(new MessageDelegate(MessagePopup.Show), Properties.Messages.ErrorAlarmListUpdate);
                }
            }
        }
        #endregion

    
    }
}
