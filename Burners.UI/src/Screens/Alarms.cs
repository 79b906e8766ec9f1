/*
 * Shows the alarm messages held by the AlarmsLogger singleton in a list, plus status LEDs bound to
 * model values. On load, refresh and each MessageReceived event, UpdateView reads a snapshot of
 * the logger's messages and builds list items, often on a thread-pool thread started with delegate
 * BeginInvoke. It then queues a UI-thread delegate that replaces the list contents, sorts them and
 * hides the working-state overlay; UpdateViewCallback ends the async call and reports failures.
 * UIClient.LastAknowledgeTime is the shared state that splits items into unacknowledged ones
 * (bold, blinking on a timer) and acknowledged ones (regular, faded). BindData subscribes the LEDs
 * and DataHolders to the model, and Unload removes the same set.
 */
namespace Burners.UI.Screens
{
    using System;
    using System.Collections.Generic;
    using Burners.Alarms;
    using Burners.DataClient;
    using System.IO;
    using System.Windows.Forms;
    using Burners.Data.Messaging;
    using System.Drawing;
    using Burners.Widgets;
    using System.Threading.Tasks;
    using System.Media;
    using Burners.UI.Properties;
    using Burners.Widgets.Data;
    using Kernel.Message;

    /// <summary>
    /// Definition of the <see cref="Alarms"/> class.
    /// </summary>
    public class Alarms : BaseScreen, IView, IViewState
    {
        #region Private Members

        /// <summary>
        /// Define a variable to store whether this <see cref="Alarms"/> object is active or not. It is
        /// initialized to false.
        /// </summary>
        private Boolean _active = false;

        /// <summary>
        /// Define a custom Column Sorter for the List view control.
        /// </summary>
        private ListViewCustomSorter _lvwColumnSorter = new ListViewCustomSorter();

        /// <summary>
        /// Define the working state control for the alarms screen.
        /// </summary>
        private WorkingStateControl _wsc = new WorkingStateControl();

        /// <summary>
        /// Define a variable to store the time stamp of the last active.
        /// </summary>
        private DateTime _activeStamp = DateTime.Now;

        #endregion

        #region Designer Members

        /// <summary>
        /// Container that owns the blink timer and the three DataHolders, since all of them are
        /// created with it; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Burners.Widgets.CustomButton btnExport;
        /// <summary>
        /// Has four designer columns, but every item carries five subitem strings, so the
        /// inner-data text appears once the runtime "InnerData" column is added.
        /// </summary>
        private System.Windows.Forms.ListView lsvMessages;
        private System.Windows.Forms.ColumnHeader colTimeStamp;
        private System.Windows.Forms.ColumnHeader colPriority;
        private System.Windows.Forms.ColumnHeader colSource;
        private System.Windows.Forms.ColumnHeader colMessage;
        private Burners.Widgets.CustomButton btnOpenDiagnostics;
        private Burners.Widgets.CustomButton btnAknowledgeAll;
        /// <summary>
        /// The test buttons customButton1 to customButton4 and the two clear buttons have their
        /// visibility toggled by a Shift-click on the screen.
        /// </summary>
        private Burners.Widgets.CustomButton customButton1;
        private Burners.Widgets.CustomButton customButton2;
        private Burners.Widgets.CustomButton customButton3;
        private Burners.Widgets.CustomButton btnClearAndRetrieve;
        private Burners.Widgets.CustomButton btnClear;
        /// <summary>
        /// Ticks every 1000 ms once started in the Load handler and drives the blinking of
        /// unacknowledged rows.
        /// </summary>
        private System.Windows.Forms.Timer tmrAlarmBlink;
        private Burners.Widgets.CustomLabel lblCORising;
        private Burners.Widgets.CustomLabel lblWaterAccum;
        private Burners.Widgets.CustomLabel lblWaterHAccum;
        private Burners.Widgets.CustomLabel lblCOConcentration;
        private Burners.Widgets.Data.DataLed ledCORising;
        private Burners.Widgets.Data.DataLed ledWaterAccum;
        private Burners.Widgets.Data.DataLed ledCOConcentration;
        private Burners.Widgets.Data.DataLed ledWaterHAccum;
        /// <summary>
        /// Bound to GeneralSettings.LedsInAlarms; its Boolean value shows or hides the four CO and
        /// water-vapour label/LED pairs.
        /// </summary>
        private Burners.Widgets.Data.DataHolder dhLedsInAlarms;
        /// <summary>
        /// Bound to GeneralSettings.SmartFnotActive; its Boolean value shows or hides the single
        /// SmartFnotActive label/LED pair.
        /// </summary>
        private Burners.Widgets.Data.DataHolder dhSmartFnotActive;
        private Burners.Widgets.CustomButton customButton4;
        private Burners.Widgets.Data.DataLed ledSmartFnotActive;
        private Burners.Widgets.CustomLabel lblSmartFnotActive;
        private Burners.Widgets.Data.DataLed ledHighZoloTemperature;
        private Burners.Widgets.Data.DataLed ledLowFumePressure;
        private Burners.Widgets.CustomLabel lblHighZoloTemperature;
        private Burners.Widgets.CustomLabel lblLowFumePressure;
        private Burners.Widgets.Data.DataLed ledHighPitchTemperature;
        private Burners.Widgets.Data.DataLed ledLowPitchWater;
        private Burners.Widgets.CustomLabel lblHighPitchTemperature;
        private Burners.Widgets.CustomLabel lblLowPitchWater;
        private Burners.Widgets.Data.DataLed ledHighCatchTemperature;
        private Burners.Widgets.Data.DataLed ledLowCatchWater;
        private Burners.Widgets.CustomLabel lblHighCatchTemperature;
        private Burners.Widgets.CustomLabel lblLowCatchWater;
        /// <summary>
        /// Bound to GeneralSettings.OffGasInAlarms; its Boolean value shows or hides the six
        /// off-gas label/LED pairs.
        /// </summary>
        private Burners.Widgets.Data.DataHolder dhOffGasAlarms;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Alarms"/> class.
        /// </summary>
        public Alarms()
        {
            // Has to run first, because the sorter setup below assigns to lsvMessages, which is
            // created here.
            InitializeComponent();

            // Sorting starts on column 0 by item Tag (the local DateTime), descending, so the
            // newest alarm is at the top when the screen opens.
            _lvwColumnSorter.SortColumn = 0;
            _lvwColumnSorter.SortTarget = ListViewCustomSorter.Target.ItemTag;
            _lvwColumnSorter.Order = SortOrder.Descending;

            // Each later Sort call, including the one in UpdateView, uses this sorter with
            // whatever column and order the user last picked.
            lsvMessages.ListViewItemSorter = _lvwColumnSorter;

            // Add the working state control to the controls collection and make it visible.
            this.Controls.Add(_wsc);
            // The overlay fills the screen and is brought to the front so it covers the list until
            // UpdateView's UI delegate hides it.
            _wsc.Dock = DockStyle.Fill;
            _wsc.BringToFront();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Event Handler for the screen's Load event.
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void Alarms_Load(object sender, EventArgs e)
        {
            // The logger's cache is emptied and then asked to retrieve alarms up to the current
            // UTC time before the first view build reads from it.
            AlarmsLogger.Instance.Clear();
            AlarmsLogger.Instance.RetrieveUntil(DateTime.UtcNow);
            // The subscription happens after the retrieval request. From then on every received
            // alarm triggers a full rebuild of the list through UpdateView.
            AlarmsLogger.Instance.MessageReceived += new AlarmsReceivedEventHandler(AlarmsLogger_MessageReceived);

            // Holding Shift while the screen loads adds the inner-data column at 200 px. Its key
            // matches the one toggled in lsvMessages_Click.
            if (Control.ModifierKeys == Keys.Shift)
            {
                lsvMessages.Columns.Add("InnerData", "Inner Data", 200);
            }

            // UpdateView is run through the delegate's BeginInvoke on a pool thread. The delegate
            // itself is passed as state so UpdateViewCallback can call EndInvoke on it.
            MethodInvoker method = UpdateView;
            method.BeginInvoke(new AsyncCallback(UpdateViewCallback), method);

            // Blinking only begins here, after the first asynchronous view build has been queued.
            tmrAlarmBlink.Start();
        }

        /// <summary>
        /// Event handler for the export button click event.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Event arguments</param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Save Excel
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                // The filter offers .xls first, but the content written below is tab-separated
                // text in either case.
                sfd.DefaultExt = "txt";
                sfd.Filter = "Excel File (*.xls)|*.xls|Text File (*.txt)|*.txt|All Files (*.*)|*.*";
                sfd.Title = Resources.Export;
                // The default name is "Alarms_" followed by the two-digit month, day and
                // four-digit year, then the 24-hour hours, minutes and seconds, all formatted with
                // the invariant culture.
                sfd.FileName = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Alarms_{0:MMddyyyy}_{0:HHmmss}", DateTime.Now);
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // Open file for Reading.
                    try
                    {
                        // Failures opening the chosen path are caught by the IOException handler
                        // below, which shows a popup and returns.
                        using (StreamWriter swFile = new StreamWriter(sfd.FileName))
                        {
                            if (swFile != null)
                            {
                                // Takes the logger's current message table; rows that arrive later
                                // are not part of this export.
                                Table messages = AlarmsLogger.Instance.GetMessages();

                                // The header names five tab-separated fields in the same order
                                // each data row writes them.
                                swFile.WriteLine("TimeStamp\tPriority\tSource\tMessage\tInnerData");

                                foreach (DataLine dl in messages)
                                {
                                    // Errors are caught per row, so a row whose fields cannot be
                                    // read or cast is skipped and the export goes on with the next
                                    // row.
                                    try
                                    {
                                        // Turns the stored priority value into its enum member
                                        // name for the Priority column.
                                        string priorityText = Enum.GetName(typeof(Priority), dl["Priority"] != null ? dl["Priority"] : "Unknown");
                                        // Newlines become " // " and carriage returns are dropped
                                        // so that each message stays on one row; for example
                                        // "a\r\nb" is written as "a // b".
                                        string wsMsg = dl["Message"] == null ? string.Empty : dl["Message"].ToString().Replace("\n", " // ").Replace("\r", "");
                                        string innerData = dl["InnerData"] == null ? string.Empty : dl["InnerData"].ToString().Replace("\n", " // ").Replace("\r", "");
                                        // The UTC-stored timestamp is converted to local time and
                                        // written in a 12-hour format with milliseconds and AM/PM,
                                        // using the invariant culture so the text does not depend
                                        // on the user's language.
                                        string line = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:MM/dd/yyyy hh:mm:ss.fff tt}\t{1}\t{2}\t{3}\t{4}",
                                            Util.ToLocalTime((DateTime)dl["TimeStamp"]), priorityText, dl["Source"],
                                            wsMsg, innerData);
                                        swFile.WriteLine(line);
                                    }
                                    catch
                                    {
                                        // Discard ...
                                    }
                                }
                            }
                        }
                    }
                    catch (IOException)
                    {
                        // An IOException while creating or writing the file gets its own message,
                        // separate from any other error.
                        MessagePopup.Show(Messages.CannotCreateFile);
                        return;
                    }
                    catch (System.Exception)
                    {
                        // Any other exception escaping the row loop ends the export with a general
                        // error popup.
                        MessagePopup.Show(Messages.ErrorTryingCreateFile);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Event handler for the Messages list's Click event
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Event arguments</param>
        private void lsvMessages_Click(object sender, EventArgs e)
        {
            // A Shift-click on the list toggles the inner-data column, adding it at 300 px when
            // missing or removing it when present.
            if (Control.ModifierKeys == Keys.Shift)
            {
                if (lsvMessages.Columns.ContainsKey("InnerData"))
                {
                    lsvMessages.Columns.RemoveByKey("InnerData");
                    // The return stops the add below from putting the column straight back after
                    // it was removed.
                    return;
                }

                lsvMessages.Columns.Add("InnerData", "Inner Data", 300);
            }
        }

        /// <summary>
        /// Event handler for the messaes list's ColumnClick event.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Event arguments</param>
        private void lsvMessages_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is 
            // being sorted.
            if (e.Column == _lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (_lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    // Clicking the current sort column again flips its direction.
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
                // A newly chosen column always starts ascending.
                _lvwColumnSorter.Order = SortOrder.Ascending;
            }

            // Obtain the corresponding listview item using its Index.
            if (e.Column == 0)
            {
                // Column 0 compares the DateTime in the Tag instead of the shown text, because
                // culture-formatted date text need not sort in time order; every other column
                // compares its subitem text.
                _lvwColumnSorter.SortTarget = ListViewCustomSorter.Target.ItemTag;
            }
            else
            {
                _lvwColumnSorter.SortTarget = ListViewCustomSorter.Target.Column;
            }

            // Perform the sort with these new sort options.
            lsvMessages.Sort();
        }

        /// <summary>
        /// Event Handler for the Clear button click event.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Event arguments</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the list and the logger's cache are emptied; nothing is rebuilt here, so the
            // list stays empty until a refresh or a new alarm triggers UpdateView.
            lsvMessages.Items.Clear();
            AlarmsLogger.Instance.Clear();
        }

        /// <summary>
        /// Event Handler for the Clear and Retrieve button click event.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Event arguments</param>
        private void btnClearAndRetrieve_Click(object sender, EventArgs e)
        {
            // The overlay stays up until UpdateView's UI delegate hides it.
            _wsc.Show();

            AlarmsLogger.Instance.Clear();
            // Asks the logger to fill its cleared cache again with alarms up to now (UTC), as on
            // load.
            AlarmsLogger.Instance.RetrieveUntil(DateTime.UtcNow);

            MethodInvoker method = new MethodInvoker(() =>
            {
                // The 1.5 s pause runs on the pool thread, so the UI stays responsive while the
                // logger gets time to fill its cache before UpdateView reads it.
                System.Threading.Thread.Sleep(1500); // Escape element for alarm transaction retrieval under heavy-load
                UpdateView();
            });

            // Same completion path as on load: UpdateViewCallback ends the call and reports
            // failures.
            method.BeginInvoke(new AsyncCallback(UpdateViewCallback), method);
        }

        /// <summary>
        /// Event Handler for the refresh button click event.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Event arguments</param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Rebuilds from the logger's current cache without clearing or retrieving it first.
            _wsc.Show();

            MethodInvoker method = UpdateView;
            method.BeginInvoke(new AsyncCallback(UpdateViewCallback), method);
        }

        /// <summary>
        /// Event handler for the Open Diagnostics button click event.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Event arguments</param>
        private void btnOpenDiagnostics_Click(object sender, EventArgs e)
        {
            // The dialog is shown modally and disposed explicitly, since a form closed after
            // ShowDialog is hidden rather than disposed.
            Dialogs.AlarmDetails dlg = new Dialogs.AlarmDetails();
            dlg.ShowDialog();
            dlg.Dispose();
        }

        /// <summary>
        /// Event Handler of the btnAknowledgeAll click event.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Event arguments</param>
        private void btnAknowledgeAll_Click(object sender, EventArgs e)
        {
            // The acknowledge time is stored in UTC, and every comparison converts it with
            // ToLocalTime against the local item tags. Every item stamped up to this moment counts
            // as acknowledged, so it fades and stops blinking.
            UIClient.Instance.LastAknowledgeTime = DateTime.UtcNow;
            // Acknowledging also stops the main screen's alarm button blinking and turns off its
            // sound flag.
            ScreenManager.Instance.MainScreen.StopBlinkAlarmButton();
            ScreenManager.Instance.MainScreen.ReproduceSound = false;

            // Runs on the UI thread here: items are built synchronously and the list replacement
            // is queued with BeginInvoke.
            this.UpdateView();
        }

        /// <summary>
        /// Event Handler for the AlarmsLogger's MessageReceived event.
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void AlarmsLogger_MessageReceived(object sender, AlarmsReceivedEventArgs e)
        {
            // UpdateView runs on whatever thread raises the event; its list update is marshalled
            // to the UI thread through BeginInvoke.
            this.UpdateView();
        }

        /// <summary>
        /// Event handler for the tmr blink alarm tick event.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Event arguments</param>
        private void tmrAlarmBlink_Tick(object sender, EventArgs e)
        {
            // Runs once per second on the UI thread through the WinForms timer.
            foreach (ListViewItem item in lsvMessages.Items)
            {
                if (item.Tag != null)
                {
                    DateTime timestamp = (DateTime)item.Tag;
                    // Only items newer than the last acknowledge time swap colours. Each tick
                    // toggles them, giving one full blink cycle every two seconds, while
                    // acknowledged items stay unchanged.
                    if (timestamp > UIClient.Instance.LastAknowledgeTime.ToLocalTime())
                    {
                        // Swapping fore and back colours twice brings an item back to its original
                        // colours.
                        Color backColor = item.BackColor;
                        item.BackColor = item.ForeColor;
                        item.ForeColor = backColor;
                    }
                }
            }
        }

        /// <summary>
        /// Test function for alarm HIGH
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void customButton1_Click(object sender, EventArgs e)
        {
            // Publishes a High-priority test alarm from source "TEST", marked with the trailing
            // true flag, and then plays the standard alarm sound.
            AlarmsLogger.Instance.Publish(Priority.High, DateTime.UtcNow, "TEST", "TEST - HIGH", "HIGH - HIGH - HIGH", true);
            ReproduceAlarmSound();
        }

        /// <summary>
        /// Test function for alarm MEDIUM
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void customButton2_Click(object sender, EventArgs e)
        {
            // Same as the High test, but with Medium priority.
            AlarmsLogger.Instance.Publish(Priority.Medium, DateTime.UtcNow, "TEST", "TEST - MEDIUM", "MEDIUM - MEDIUM - MEDIUM", true);
            ReproduceAlarmSound();
        }

        /// <summary>
        /// Test function for alarm LOW 
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event arguments</param>
        private void customButton3_Click(object sender, EventArgs e)
        {
            // Same as the High test, but with Low priority.
            AlarmsLogger.Instance.Publish(Priority.Low, DateTime.UtcNow, "TEST", "TEST - LOW", "LOW - LOW - LOW", true);
            ReproduceAlarmSound();
        }

        /// <summary>
        /// Event Handler for the test button click event.
        /// Mini sound check for SmartFnotActive alarm.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Event arguments</param>
        private void customButton4_Click(object sender, EventArgs e)
        {
            // The Critical test uses the louder sound routine instead of the standard one.
            AlarmsLogger.Instance.Publish(Priority.Critical, DateTime.UtcNow, "TEST", "TEST - CRITICAL", "CRITICAL - CRITICAL - CRITICAL", true);
            ReproduceAlarmSound2();
        }

        /// <summary>
        /// Function for reproducing of the alarm sound
        /// </summary>
        private void ReproduceAlarmSound()
        {
            Task.Factory.StartNew(() =>
            {
                // The setting is read inside the background task. A value of N gives 2N plays
                // spaced 500 ms apart, about N seconds; for example 5 gives 10 plays over about 5
                // s, and zero or a negative value plays nothing.
                int numberOfTimes = ModelManager.Instance.GetIntValue("GeneralSettings.SoundDuration");

                for (int i = 0; i < (numberOfTimes * 2); i++)
                {
                    // A new SoundPlayer is created on every pass; the Sleep after it, not the
                    // sound's length, sets the pace.
                    new SoundPlayer(@"C:\Windows\Media\ringout.wav").Play();
                    System.Threading.Thread.Sleep(500);
                }
            });
        }

        /// <summary>
        /// Function for reproducing of the alarm sound
        /// </summary>
        private void ReproduceAlarmSound2()
        {
            Task.Factory.StartNew(() =>
            {
                // A separate setting is used here; a value of N gives N plays one second apart, so
                // 3 gives about 3 s of sound.
                int numberOfTimes = ModelManager.Instance.GetIntValue("GeneralSettings.SmartFnotActiveSoundDuration");

                for (int i = 0; i < numberOfTimes; i++)
                {
                    // Plays the loud alarm sound taken from the resources.
                    new SoundPlayer(Resources.loudAlarmSound1).Play();
                    System.Threading.Thread.Sleep(1000);
                }
            });
        }

        /// <summary>
        /// This event is executed when the mouse is clicked on the alarm screen.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Event arguments</param>
        private void Alarms_Click(object sender, EventArgs e)
        {
            // A Shift-click on the screen background flips the visibility of the four test buttons
            // and the two clear buttons together.
            if (Control.ModifierKeys == Keys.Shift)
            {
                // Show test buttons
                customButton1.Visible = !customButton1.Visible;
                customButton2.Visible = !customButton2.Visible;
                customButton3.Visible = !customButton3.Visible;
                customButton4.Visible = !customButton4.Visible;
                btnClear.Visible = !btnClear.Visible;
                btnClearAndRetrieve.Visible = !btnClearAndRetrieve.Visible;
            }
        }
        #endregion

        #region BaseViewController implementation

        /// <summary>
        /// This method updates the view on the alarms 
        /// </summary>
        private void UpdateView()
        {
            //
            // Set the thread culture according to settings.
            //
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CreateSpecificCulture(UserSettings.Default.Language);

            // Only the UI culture of the current thread is set from the language setting; the
            // timestamp text below is formatted with CurrentCulture, which this does not change.
            System.Threading.Thread.CurrentThread.CurrentUICulture = culture;

            // Works from one snapshot; the item array is sized once from its count.
            Table messages = AlarmsLogger.Instance.GetMessages();
            int messagesCount = messages.Count;

            ListViewItem[] messagesArray = new ListViewItem[messagesCount];
            for (int i = 0; i < messagesCount; i++)
            {
                DataLine msg = messages[i];

                // Cater for timestamps of different culture
                Priority priority = Priority.Low;
                // Defaults used when a field cannot be read. A MinValue tag is never later than
                // the acknowledge time, so such an item counts as acknowledged and sorts as the
                // oldest.
                DateTime timeStamp = DateTime.MinValue;
                // Unread columns keep a single space.
                string[] stringArray = new string[] { " ", " ", " ", " ", " " };

                try
                {
                    // The cast throws if the field is not a DateTime; the catch then leaves the
                    // time column blank and the tag at MinValue.
                    timeStamp = Util.ToLocalTime((DateTime)msg["TimeStamp"]);
                    stringArray[0] = timeStamp.ToString(System.Globalization.CultureInfo.CurrentCulture);
                }
                catch
                {
                    // Discard ...
                }

                try
                {
                    // If the cast fails, the priority stays Low, so the row is coloured Orange
                    // with a blank priority text.
                    priority = (Priority)msg["Priority"];
                    stringArray[1] = Enum.GetName(typeof(Priority), priority);
                }
                catch
                {
                    // Discard ...
                }

                try
                {
                    // Each field has its own try, so a missing Source, Message or InnerData blanks
                    // only that column.
                    stringArray[2] = msg["Source"].ToString();
                }
                catch
                {
                    // Discard ...
                }

                try
                {
                    stringArray[3] = msg["Message"].ToString();
                }
                catch
                {
                    // Discard ...
                }

                try
                {
                    stringArray[4] = msg["InnerData"].ToString();
                }
                catch
                {
                    // Discard ...
                }

                ListViewItem item = new ListViewItem(stringArray);
                // The local timestamp in the Tag feeds both the column 0 sorter and the blink
                // timer.
                item.Tag = timeStamp;

                try
                {
                    // With ShowItemToolTips on, hovering shows the full inner data even when its
                    // column is hidden.
                    item.ToolTipText = msg["InnerData"].ToString();
                }
                catch
                {
                    // Discard ...
                }

                // Each priority maps to a fixed colour, for example High to Firebrick. Any other
                // value keeps the list's default Lime fore colour.
                switch (priority)
                {
                    case Priority.Critical:
                        item.ForeColor = Color.Red;
                        break;
                    case Priority.High:
                        item.ForeColor = Color.Firebrick;
                        break;
                    case Priority.Medium:
                        item.ForeColor = Color.DarkOrange;
                        break;
                    case Priority.Low:
                        item.ForeColor = Color.Orange;
                        break;
                }

                // For example, with the acknowledge time at 10:00 local, an item stamped 10:05 is
                // bold and blinks, while one stamped 09:55 is regular and faded.
                if (timeStamp > UIClient.Instance.LastAknowledgeTime.ToLocalTime())
                {
                    item.Font = new Font(item.Font, FontStyle.Bold);
                }
                else
                {
                    item.Font = new Font(item.Font, FontStyle.Regular);
                    // Keeps the priority colour's RGB but sets alpha to 80 out of 255, which dims
                    // acknowledged rows.
                    item.ForeColor = Color.FromArgb(80, item.ForeColor);
                }

                messagesArray[i] = item;
            }

            //In case object was disposed ...
            if (this.IsHandleCreated)
            {
                MethodInvoker del = new MethodInvoker(delegate
                {
                    try
                    {
                        // The whole list is replaced each time rather than merged, so a previous
                        // selection is not kept.
                        lsvMessages.Items.Clear();
                        lsvMessages.Items.AddRange(messagesArray);
                        // Re-sorts with the sorter's current column, order and target.
                        lsvMessages.Sort();
                    }
                    catch (ArgumentOutOfRangeException aoore)
                    {
                        // Catch and discard exception for cases when alarms are trown faster than the 
                        // capacity of the UI current views.
                        Burners.Diagnostics.Logger.Instance.Publish(Burners.Diagnostics.Priority.Medium, DateTime.UtcNow, "UI.Alarms", aoore, false, true);
                    }

                    // Runs after the try/catch, so the overlay is hidden even when the range
                    // exception was logged.
                    _wsc.Hide();
                });

                // Queues the update and returns at once, so UpdateView finishes before the list
                // actually changes.
                this.BeginInvoke(del);
            }
        }

        /// <summary>
        /// This method updates the alarms list view.
        /// </summary>
        /// <param name="result">Asyn Result representing the async call.</param>
        private void UpdateViewCallback(IAsyncResult result)
        {
            try
            {
                // EndInvoke rethrows any exception raised inside UpdateView on the pool thread, so
                // this catch is where such failures surface.
                MethodInvoker method = result.AsyncState as MethodInvoker;
                method.EndInvoke(result);
            }
            catch (Exception e)
            {
                // Errors are logged and shown only while the control still exists; the popup is
                // marshalled through the main screen's Invoke.
                if (this.Created)
                {
                    Burners.Diagnostics.Logger.Instance.Publish(Burners.Diagnostics.Priority.Medium, DateTime.UtcNow, "UI.AlarmDetails", e, false, true);
                    ScreenManager.Instance.MainScreen.Invoke(new MessageDelegate(MessagePopup.Show), Messages.ErrorAlarmListUpdate);
                }
            }
        }

        #endregion

        #region IViewState impl

        /// <summary>
        /// Set the view state of the screen from the concrete implementation using the passed-in memento.
        /// </summary>
        /// <param name="memento">Composite with memento to set the view state.</param>
        public void SetMemento(Composite memento)
        {
            // The memento is ignored; restoring state only rebuilds the list, on the calling
            // thread.
            UpdateView();
        }

        /// <summary>
        /// Create a memento with the current view state of the screen from the concrete implementation.
        /// </summary>
        /// <returns>A composite containing the current view state.</returns>
        public Composite CreateMemento()
        {
            // Returns an empty composite; no view state is captured.
            Composite newMemento = new Composite();

            return newMemento;
        }

        /// <summary>
        /// Expose a read-only reference of default state of the screen from the concrete implementation.
        /// </summary>
        public Composite DefaultState
        {
            get
            {
                // A new empty composite is built on each read.
                Composite defaultMemento = new Composite();

                return defaultMemento;
            }
        }
        #endregion

        #region IView impl

        /// <summary>
        /// Bind the controls to the model so the view automatically updates 
        /// when the model changes.
        /// </summary>
        public void BindData()
        {
            // Subscribes the three DataHolders and eleven LEDs; Unload must remove exactly the
            // same set.
            ModelManager mdlMgr = ModelManager.Instance;

            mdlMgr.Subscribe(this.dhLedsInAlarms);
            mdlMgr.Subscribe(this.ledCOConcentration);
            mdlMgr.Subscribe(this.ledCORising);
            mdlMgr.Subscribe(this.ledWaterAccum);
            mdlMgr.Subscribe(this.ledWaterHAccum);

            mdlMgr.Subscribe(this.dhSmartFnotActive);
            mdlMgr.Subscribe(this.ledSmartFnotActive);

            mdlMgr.Subscribe(this.dhOffGasAlarms);
            mdlMgr.Subscribe(this.ledLowFumePressure);
            mdlMgr.Subscribe(this.ledHighZoloTemperature);
            mdlMgr.Subscribe(this.ledHighPitchTemperature);
            mdlMgr.Subscribe(this.ledHighCatchTemperature);
            mdlMgr.Subscribe(this.ledLowPitchWater);
            mdlMgr.Subscribe(this.ledLowCatchWater);
        }

        /// <summary>
        /// Property to flag a screen as active, set it to visible if true, otherwise set it to invisible
        /// </summary>
        public Boolean Active
        {
            get
            {
                return _active;
            }

            set
            {
                // Setting Active also sets Visible, so deactivating hides the screen.
                _active = value;
                this.Visible = value;

                if (_active)
                {
                    // The stamp resets only on activation, so IdleTime keeps growing while the
                    // screen is inactive.
                    _activeStamp = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Property to return the idle time.
        /// </summary>
        public TimeSpan IdleTime
        {
            get
            {
                // For example, activated at 10:00 and read at 10:03, this returns three minutes.
                return DateTime.Now.Subtract(_activeStamp);
            }
        }

        /// <summary>
        /// Unload the screen and its elements.
        /// </summary>
        public void Unload()
        {
            // Unsubscribes the same fourteen items that BindData subscribes.
            ModelManager mdlMgr = ModelManager.Instance;

            mdlMgr.Unsubscribe(this.dhLedsInAlarms);
            mdlMgr.Unsubscribe(this.ledCOConcentration);
            mdlMgr.Unsubscribe(this.ledCORising);
            mdlMgr.Unsubscribe(this.ledWaterAccum);
            mdlMgr.Unsubscribe(this.ledWaterHAccum);

            mdlMgr.Unsubscribe(this.dhSmartFnotActive);
            mdlMgr.Unsubscribe(this.ledSmartFnotActive);

            mdlMgr.Unsubscribe(this.dhOffGasAlarms);
            mdlMgr.Unsubscribe(this.ledLowFumePressure);
            mdlMgr.Unsubscribe(this.ledHighZoloTemperature);
            mdlMgr.Unsubscribe(this.ledHighPitchTemperature);
            mdlMgr.Unsubscribe(this.ledHighCatchTemperature);
            mdlMgr.Unsubscribe(this.ledLowPitchWater);
            mdlMgr.Unsubscribe(this.ledLowCatchWater);
        }

        #endregion

        #region Bindings

        private void dhLedsInAlarms_ValueChanged(object sender, EventArgs e)
        {
            // The holder's value is cast to Boolean; each chained assignment sets a label and its
            // LED to the same visibility.
            Boolean active = (Boolean)dhLedsInAlarms.Value;

            this.lblCOConcentration.Visible = this.ledCOConcentration.Visible = active;
            this.lblCORising.Visible = this.ledCORising.Visible = active;
            this.lblWaterAccum.Visible = this.ledWaterAccum.Visible = active;
            this.lblWaterHAccum.Visible = this.ledWaterHAccum.Visible = active;
        }

        private void dhSmartFnotActive_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern as the other holder handlers, for the single SmartFnotActive pair.
            Boolean active = (Boolean)dhSmartFnotActive.Value;

            this.lblSmartFnotActive.Visible = this.ledSmartFnotActive.Visible = active;
        }

        private void dhOffGasAlarms_ValueChanged(object sender, EventArgs e)
        {
            // One flag controls all six off-gas label/LED pairs at once.
            Boolean active = (Boolean)dhOffGasAlarms.Value;

            this.lblLowFumePressure.Visible = this.ledLowFumePressure.Visible = active;
            this.lblHighZoloTemperature.Visible = this.ledHighZoloTemperature.Visible = active;
            this.lblHighPitchTemperature.Visible = this.ledHighPitchTemperature.Visible = active;
            this.lblHighCatchTemperature.Visible = this.ledHighCatchTemperature.Visible = active;
            this.lblLowPitchWater.Visible = this.ledLowPitchWater.Visible = active;
            this.lblLowCatchWater.Visible = this.ledLowCatchWater.Visible = active;
        }

        #endregion BindingsWorld

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the blink timer and the DataHolders registered
            // with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Alarms));
            this.btnExport = new Burners.Widgets.CustomButton();
            this.lsvMessages = new System.Windows.Forms.ListView();
            this.colTimeStamp = new System.Windows.Forms.ColumnHeader();
            this.colPriority = new System.Windows.Forms.ColumnHeader();
            this.colSource = new System.Windows.Forms.ColumnHeader();
            this.colMessage = new System.Windows.Forms.ColumnHeader();
            this.btnOpenDiagnostics = new Burners.Widgets.CustomButton();
            this.btnAknowledgeAll = new Burners.Widgets.CustomButton();
            this.customButton1 = new Burners.Widgets.CustomButton();
            this.customButton2 = new Burners.Widgets.CustomButton();
            this.customButton3 = new Burners.Widgets.CustomButton();
            this.btnClearAndRetrieve = new Burners.Widgets.CustomButton();
            this.btnClear = new Burners.Widgets.CustomButton();
            this.tmrAlarmBlink = new System.Windows.Forms.Timer(this.components);
            this.lblCORising = new Burners.Widgets.CustomLabel();
            this.lblWaterAccum = new Burners.Widgets.CustomLabel();
            this.lblWaterHAccum = new Burners.Widgets.CustomLabel();
            this.lblCOConcentration = new Burners.Widgets.CustomLabel();
            this.ledCORising = new Burners.Widgets.Data.DataLed();
            this.ledWaterAccum = new Burners.Widgets.Data.DataLed();
            this.ledCOConcentration = new Burners.Widgets.Data.DataLed();
            this.ledWaterHAccum = new Burners.Widgets.Data.DataLed();
            this.dhLedsInAlarms = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhSmartFnotActive = new Burners.Widgets.Data.DataHolder(this.components);
            this.customButton4 = new Burners.Widgets.CustomButton();
            this.ledSmartFnotActive = new Burners.Widgets.Data.DataLed();
            this.lblSmartFnotActive = new Burners.Widgets.CustomLabel();
            this.ledHighZoloTemperature = new Burners.Widgets.Data.DataLed();
            this.ledLowFumePressure = new Burners.Widgets.Data.DataLed();
            this.lblHighZoloTemperature = new Burners.Widgets.CustomLabel();
            this.lblLowFumePressure = new Burners.Widgets.CustomLabel();
            this.ledHighPitchTemperature = new Burners.Widgets.Data.DataLed();
            this.ledLowPitchWater = new Burners.Widgets.Data.DataLed();
            this.lblHighPitchTemperature = new Burners.Widgets.CustomLabel();
            this.lblLowPitchWater = new Burners.Widgets.CustomLabel();
            this.ledHighCatchTemperature = new Burners.Widgets.Data.DataLed();
            this.ledLowCatchWater = new Burners.Widgets.Data.DataLed();
            this.lblHighCatchTemperature = new Burners.Widgets.CustomLabel();
            this.lblLowCatchWater = new Burners.Widgets.CustomLabel();
            this.dhOffGasAlarms = new Burners.Widgets.Data.DataHolder(this.components);
            this.SuspendLayout();
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.ButtonType = Burners.Widgets.ButtonType.Export;
            this.btnExport.Name = "btnExport";
            this.btnExport.VisualStyle = Burners.Widgets.ButtonStyle.Normal;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lsvMessages
            // 
            resources.ApplyResources(this.lsvMessages, "lsvMessages");
            this.lsvMessages.BackColor = System.Drawing.Color.Black;
            this.lsvMessages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lsvMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTimeStamp,
            this.colPriority,
            this.colSource,
            this.colMessage});
            this.lsvMessages.ForeColor = System.Drawing.Color.Lime;
            this.lsvMessages.FullRowSelect = true;
            this.lsvMessages.HideSelection = false;
            this.lsvMessages.MultiSelect = false;
            this.lsvMessages.Name = "lsvMessages";
            this.lsvMessages.ShowItemToolTips = true;
            this.lsvMessages.UseCompatibleStateImageBehavior = false;
            this.lsvMessages.View = System.Windows.Forms.View.Details;
            this.lsvMessages.Click += new System.EventHandler(this.lsvMessages_Click);
            this.lsvMessages.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvMessages_ColumnClick);
            // 
            // colTimeStamp
            // 
            resources.ApplyResources(this.colTimeStamp, "colTimeStamp");
            // 
            // colPriority
            // 
            resources.ApplyResources(this.colPriority, "colPriority");
            // 
            // colSource
            // 
            resources.ApplyResources(this.colSource, "colSource");
            // 
            // colMessage
            // 
            resources.ApplyResources(this.colMessage, "colMessage");
            // 
            // btnOpenDiagnostics
            // 
            resources.ApplyResources(this.btnOpenDiagnostics, "btnOpenDiagnostics");
            this.btnOpenDiagnostics.ButtonType = Burners.Widgets.ButtonType.Details;
            this.btnOpenDiagnostics.Name = "btnOpenDiagnostics";
            this.btnOpenDiagnostics.VisualStyle = Burners.Widgets.ButtonStyle.Normal;
            this.btnOpenDiagnostics.Click += new System.EventHandler(this.btnOpenDiagnostics_Click);
            // 
            // btnAknowledgeAll
            // 
            resources.ApplyResources(this.btnAknowledgeAll, "btnAknowledgeAll");
            this.btnAknowledgeAll.Name = "btnAknowledgeAll";
            this.btnAknowledgeAll.VisualStyle = Burners.Widgets.ButtonStyle.Normal;
            this.btnAknowledgeAll.Click += new System.EventHandler(this.btnAknowledgeAll_Click);
            // 
            // customButton1
            // 
            resources.ApplyResources(this.customButton1, "customButton1");
            this.customButton1.Name = "customButton1";
            this.customButton1.VisualStyle = Burners.Widgets.ButtonStyle.Alternate;
            this.customButton1.Click += new System.EventHandler(this.customButton1_Click);
            // 
            // customButton2
            // 
            resources.ApplyResources(this.customButton2, "customButton2");
            this.customButton2.Name = "customButton2";
            this.customButton2.VisualStyle = Burners.Widgets.ButtonStyle.Alternate;
            this.customButton2.Click += new System.EventHandler(this.customButton2_Click);
            // 
            // customButton3
            // 
            resources.ApplyResources(this.customButton3, "customButton3");
            this.customButton3.Name = "customButton3";
            this.customButton3.VisualStyle = Burners.Widgets.ButtonStyle.Alternate;
            this.customButton3.Click += new System.EventHandler(this.customButton3_Click);
            // 
            // btnClearAndRetrieve
            // 
            resources.ApplyResources(this.btnClearAndRetrieve, "btnClearAndRetrieve");
            this.btnClearAndRetrieve.Name = "btnClearAndRetrieve";
            this.btnClearAndRetrieve.VisualStyle = Burners.Widgets.ButtonStyle.Normal;
            this.btnClearAndRetrieve.Click += new System.EventHandler(this.btnClearAndRetrieve_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.VisualStyle = Burners.Widgets.ButtonStyle.Normal;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // tmrAlarmBlink
            // 
            this.tmrAlarmBlink.Interval = 1000;
            this.tmrAlarmBlink.Tick += new System.EventHandler(this.tmrAlarmBlink_Tick);
            // 
            // lblCORising
            // 
            resources.ApplyResources(this.lblCORising, "lblCORising");
            this.lblCORising.Name = "lblCORising";
            // 
            // lblWaterAccum
            // 
            resources.ApplyResources(this.lblWaterAccum, "lblWaterAccum");
            this.lblWaterAccum.Name = "lblWaterAccum";
            // 
            // lblWaterHAccum
            // 
            resources.ApplyResources(this.lblWaterHAccum, "lblWaterHAccum");
            this.lblWaterHAccum.Name = "lblWaterHAccum";
            // 
            // lblCOConcentration
            // 
            resources.ApplyResources(this.lblCOConcentration, "lblCOConcentration");
            this.lblCOConcentration.Name = "lblCOConcentration";
            // 
            // ledCORising
            // 
            resources.ApplyResources(this.ledCORising, "ledCORising");
            this.ledCORising.DataSourcePath = "Alarms.COConcentrationRising";
            this.ledCORising.LedColor = Burners.Widgets.LedColor.Yellow;
            this.ledCORising.Name = "ledCORising";
            // 
            // ledWaterAccum
            // 
            resources.ApplyResources(this.ledWaterAccum, "ledWaterAccum");
            this.ledWaterAccum.DataSourcePath = "Alarms.WaterVaporAccumRising";
            this.ledWaterAccum.LedColor = Burners.Widgets.LedColor.Yellow;
            this.ledWaterAccum.Name = "ledWaterAccum";
            // 
            // ledCOConcentration
            // 
            resources.ApplyResources(this.ledCOConcentration, "ledCOConcentration");
            this.ledCOConcentration.DataSourcePath = "Alarms.COConcentrationHigh";
            this.ledCOConcentration.LedColor = Burners.Widgets.LedColor.Red;
            this.ledCOConcentration.Name = "ledCOConcentration";
            // 
            // ledWaterHAccum
            // 
            resources.ApplyResources(this.ledWaterHAccum, "ledWaterHAccum");
            this.ledWaterHAccum.DataSourcePath = "Alarms.WaterVaporAccumHigh";
            this.ledWaterHAccum.LedColor = Burners.Widgets.LedColor.Red;
            this.ledWaterHAccum.Name = "ledWaterHAccum";
            // 
            // dhLedsInAlarms
            // 
            this.dhLedsInAlarms.DataSourcePath = "GeneralSettings.LedsInAlarms";
            this.dhLedsInAlarms.ValueChanged += new System.EventHandler(this.dhLedsInAlarms_ValueChanged);
            // 
            // dhSmartFnotActive
            // 
            this.dhSmartFnotActive.DataSourcePath = "GeneralSettings.SmartFnotActive";
            this.dhSmartFnotActive.ValueChanged += new System.EventHandler(this.dhSmartFnotActive_ValueChanged);
            // 
            // customButton4
            // 
            resources.ApplyResources(this.customButton4, "customButton4");
            this.customButton4.Name = "customButton4";
            this.customButton4.VisualStyle = Burners.Widgets.ButtonStyle.Alternate;
            this.customButton4.Click += new System.EventHandler(this.customButton4_Click);
            // 
            // ledSmartFnotActive
            // 
            resources.ApplyResources(this.ledSmartFnotActive, "ledSmartFnotActive");
            this.ledSmartFnotActive.DataSourcePath = "Alarms.SmartFceNotActive";
            this.ledSmartFnotActive.LedColor = Burners.Widgets.LedColor.Red;
            this.ledSmartFnotActive.Name = "ledSmartFnotActive";
            // 
            // lblSmartFnotActive
            // 
            resources.ApplyResources(this.lblSmartFnotActive, "lblSmartFnotActive");
            this.lblSmartFnotActive.Name = "lblSmartFnotActive";
            // 
            // ledHighZoloTemperature
            // 
            resources.ApplyResources(this.ledHighZoloTemperature, "ledHighZoloTemperature");
            this.ledHighZoloTemperature.DataSourcePath = "Alarms.HighZoloControlCabinetTemp";
            this.ledHighZoloTemperature.LedColor = Burners.Widgets.LedColor.Red;
            this.ledHighZoloTemperature.Name = "ledHighZoloTemperature";
            // 
            // ledLowFumePressure
            // 
            resources.ApplyResources(this.ledLowFumePressure, "ledLowFumePressure");
            this.ledLowFumePressure.DataSourcePath = "Alarms.LowFumeExtractionPressure";
            this.ledLowFumePressure.LedColor = Burners.Widgets.LedColor.Yellow;
            this.ledLowFumePressure.Name = "ledLowFumePressure";
            // 
            // lblHighZoloTemperature
            // 
            resources.ApplyResources(this.lblHighZoloTemperature, "lblHighZoloTemperature");
            this.lblHighZoloTemperature.Name = "lblHighZoloTemperature";
            // 
            // lblLowFumePressure
            // 
            resources.ApplyResources(this.lblLowFumePressure, "lblLowFumePressure");
            this.lblLowFumePressure.Name = "lblLowFumePressure";
            // 
            // ledHighPitchTemperature
            // 
            resources.ApplyResources(this.ledHighPitchTemperature, "ledHighPitchTemperature");
            this.ledHighPitchTemperature.DataSourcePath = "Alarms.HighGasPitchSensorTemp";
            this.ledHighPitchTemperature.LedColor = Burners.Widgets.LedColor.Red;
            this.ledHighPitchTemperature.Name = "ledHighPitchTemperature";
            // 
            // ledLowPitchWater
            // 
            resources.ApplyResources(this.ledLowPitchWater, "ledLowPitchWater");
            this.ledLowPitchWater.DataSourcePath = "Alarms.LowGasPitchSensorWaterFlow";
            this.ledLowPitchWater.LedColor = Burners.Widgets.LedColor.Red;
            this.ledLowPitchWater.Name = "ledLowPitchWater";
            // 
            // lblHighPitchTemperature
            // 
            resources.ApplyResources(this.lblHighPitchTemperature, "lblHighPitchTemperature");
            this.lblHighPitchTemperature.Name = "lblHighPitchTemperature";
            // 
            // lblLowPitchWater
            // 
            resources.ApplyResources(this.lblLowPitchWater, "lblLowPitchWater");
            this.lblLowPitchWater.Name = "lblLowPitchWater";
            // 
            // ledHighCatchTemperature
            // 
            resources.ApplyResources(this.ledHighCatchTemperature, "ledHighCatchTemperature");
            this.ledHighCatchTemperature.DataSourcePath = "Alarms.HighGasCatchSensorTemp";
            this.ledHighCatchTemperature.LedColor = Burners.Widgets.LedColor.Red;
            this.ledHighCatchTemperature.Name = "ledHighCatchTemperature";
            // 
            // ledLowCatchWater
            // 
            resources.ApplyResources(this.ledLowCatchWater, "ledLowCatchWater");
            this.ledLowCatchWater.DataSourcePath = "Alarms.LowGasCatchSensorWaterFlow";
            this.ledLowCatchWater.LedColor = Burners.Widgets.LedColor.Red;
            this.ledLowCatchWater.Name = "ledLowCatchWater";
            // 
            // lblHighCatchTemperature
            // 
            resources.ApplyResources(this.lblHighCatchTemperature, "lblHighCatchTemperature");
            this.lblHighCatchTemperature.Name = "lblHighCatchTemperature";
            // 
            // lblLowCatchWater
            // 
            resources.ApplyResources(this.lblLowCatchWater, "lblLowCatchWater");
            this.lblLowCatchWater.Name = "lblLowCatchWater";
            // 
            // dhOffGasAlarms
            // 
            this.dhOffGasAlarms.DataSourcePath = "GeneralSettings.OffGasInAlarms";
            this.dhOffGasAlarms.ValueChanged += new System.EventHandler(this.dhOffGasAlarms_ValueChanged);
            // 
            // Alarms
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.ledHighPitchTemperature);
            this.Controls.Add(this.ledLowPitchWater);
            this.Controls.Add(this.lblHighPitchTemperature);
            this.Controls.Add(this.lblLowPitchWater);
            this.Controls.Add(this.ledHighCatchTemperature);
            this.Controls.Add(this.ledLowCatchWater);
            this.Controls.Add(this.lblHighCatchTemperature);
            this.Controls.Add(this.lblLowCatchWater);
            this.Controls.Add(this.ledHighZoloTemperature);
            this.Controls.Add(this.ledLowFumePressure);
            this.Controls.Add(this.lblHighZoloTemperature);
            this.Controls.Add(this.lblLowFumePressure);
            this.Controls.Add(this.ledSmartFnotActive);
            this.Controls.Add(this.lblSmartFnotActive);
            this.Controls.Add(this.ledWaterHAccum);
            this.Controls.Add(this.ledCOConcentration);
            this.Controls.Add(this.ledWaterAccum);
            this.Controls.Add(this.ledCORising);
            this.Controls.Add(this.lblWaterHAccum);
            this.Controls.Add(this.lblCOConcentration);
            this.Controls.Add(this.lblWaterAccum);
            this.Controls.Add(this.lblCORising);
            this.Controls.Add(this.btnClearAndRetrieve);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.customButton3);
            this.Controls.Add(this.customButton2);
            this.Controls.Add(this.customButton1);
            this.Controls.Add(this.btnAknowledgeAll);
            this.Controls.Add(this.btnOpenDiagnostics);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.lsvMessages);
            this.Controls.Add(this.customButton4);
            this.Name = "Alarms";
            this.Load += new System.EventHandler(this.Alarms_Load);
            this.Click += new System.EventHandler(this.Alarms_Click);
            this.Controls.SetChildIndex(this.customButton4, 0);
            this.Controls.SetChildIndex(this.lsvMessages, 0);
            this.Controls.SetChildIndex(this.btnExport, 0);
            this.Controls.SetChildIndex(this.btnOpenDiagnostics, 0);
            this.Controls.SetChildIndex(this.btnAknowledgeAll, 0);
            this.Controls.SetChildIndex(this.customButton1, 0);
            this.Controls.SetChildIndex(this.customButton2, 0);
            this.Controls.SetChildIndex(this.customButton3, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
            this.Controls.SetChildIndex(this.btnClearAndRetrieve, 0);
            this.Controls.SetChildIndex(this.lblCORising, 0);
            this.Controls.SetChildIndex(this.lblWaterAccum, 0);
            this.Controls.SetChildIndex(this.lblCOConcentration, 0);
            this.Controls.SetChildIndex(this.lblWaterHAccum, 0);
            this.Controls.SetChildIndex(this.ledCORising, 0);
            this.Controls.SetChildIndex(this.ledWaterAccum, 0);
            this.Controls.SetChildIndex(this.ledCOConcentration, 0);
            this.Controls.SetChildIndex(this.ledWaterHAccum, 0);
            this.Controls.SetChildIndex(this.lblSmartFnotActive, 0);
            this.Controls.SetChildIndex(this.ledSmartFnotActive, 0);
            this.Controls.SetChildIndex(this.lblLowFumePressure, 0);
            this.Controls.SetChildIndex(this.lblHighZoloTemperature, 0);
            this.Controls.SetChildIndex(this.ledLowFumePressure, 0);
            this.Controls.SetChildIndex(this.ledHighZoloTemperature, 0);
            this.Controls.SetChildIndex(this.lblLowCatchWater, 0);
            this.Controls.SetChildIndex(this.lblHighCatchTemperature, 0);
            this.Controls.SetChildIndex(this.ledLowCatchWater, 0);
            this.Controls.SetChildIndex(this.ledHighCatchTemperature, 0);
            this.Controls.SetChildIndex(this.lblLowPitchWater, 0);
            this.Controls.SetChildIndex(this.lblHighPitchTemperature, 0);
            this.Controls.SetChildIndex(this.ledLowPitchWater, 0);
            this.Controls.SetChildIndex(this.ledHighPitchTemperature, 0);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
