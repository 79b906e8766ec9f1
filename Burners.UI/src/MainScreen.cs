/*
 * Serves as the main window of the HMI: a fixed header with navigation buttons, status LEDs and a
 * date label above a body panel into which other screens are placed. DataHolder components bound
 * to model paths raise ValueChanged events. Those handlers show or hide module buttons, update the
 * Modbus LED, track access privilege and shadow mode, and publish alarms with optional sound.
 * Incoming alarms, whether forwarded by the alarms logger or published here, make the Alarms
 * button blink in a colour set by priority until it is clicked. Timers refresh the clock, poll the
 * running async processes and fetch the current heat's start time. Font scaling records each
 * control's base font size once and rescales from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.Threading.Tasks;

using System.Globalization;

using Burners.Data.Messaging;
using Burners.Alarms;
using Burners.UI.Dialogs;
using Burners.DataClient;
using Burners.Widgets;
using Burners.Widgets.Data;
using Burners.Diagnostics;
using Burners.Model;
using Burners.UI.Properties;

using Priority = Burners.Alarms.Priority;

namespace Burners.UI
{
    public partial class MainScreen : Form, IResizableFontControl
    {
        /// <summary>
        /// Current blink phase; each blink tick flips it so the Alarms button alternates between
        /// its two colours.
        /// </summary>
        bool _blinkAlarmButton                              = false;
        /// <summary>
        /// Main colour of the blink cycle, set by BlinkAlarmButton from the priority being
        /// signalled.
        /// </summary>
        Color _blinkColor;
        /// <summary>
        /// Priority currently shown on the Alarms button; Information means the button is idle and
        /// any new priority is accepted.
        /// </summary>
        Priority _lastPriority                              = Priority.Information;
        /// <summary>
        /// Set in MainScreen_Load and used by the date label tooltip to report how long the HMI has
        /// been running.
        /// </summary>
        DateTime _loadTimestamp;

        /// <summary>
        /// One-shot delay timer created in code: started when a heat number appears, stopped at the
        /// start of its first tick.
        /// </summary>
        System.Windows.Forms.Timer _tmrUpdateHeatStartTime;
        /// <summary>
        /// Running async process count from the last poll; the LED and tooltip are only updated
        /// when a new poll gives a different number.
        /// </summary>
        int _runningCount                                   = 0;

        /// <summary>
        /// Single modeless process status dialog; null whenever no dialog is open.
        /// </summary>
        AsyncProcessStatusDialog _dlgProcessStatus;
        /// <summary>
        /// Base font size of each control, recorded on the first ResizeFont call so later scaling
        /// starts from the original size.
        /// </summary>
        Dictionary<Control, float> _fontSizes;

        /// <summary>
        /// Latest regulator shadow mode value; read by SwitchToShadow.
        /// </summary>
        bool _ShadowModeActive;
        /// <summary>
        /// Latest value of the setting that allows the window to be hidden while shadow mode is on.
        /// </summary>
        bool _HideOnShadow;
        /// <summary>
        /// False until the form has been shown, so that shadow mode changes arriving during load
        /// leave the window state alone.
        /// </summary>
        bool _LoadWindowFlag;

        /// <summary>
        /// Shared with the background sound tasks: each task sets it true on start and stops
        /// looping as soon as it reads false.
        /// </summary>
        bool _ReproduceSound = false;

        public bool BackButtonEnabled
        {
            get { return btnGoBack.Enabled; }
            set { btnGoBack.Enabled = value; }
        }

        public bool ForwardButtonEnabled
        {
            get { return btnGoForward.Enabled; }
            set { btnGoForward.Enabled = value; }
        }

        /// <summary>
        /// Setting this to false through the property stops every running sound loop at its next
        /// iteration check.
        /// </summary>
        public bool ReproduceSound
        {
            get { return _ReproduceSound; }
            set { _ReproduceSound = value; }
        }

        public Panel Body
        {
            get { return pnlBody; }
        }

        public Panel Header
        {
            get { return pnlHeader; }
        }

        /// <summary>
        /// Runs InitializeComponent first, because the controls it creates are used right after.
        /// </summary>
        public MainScreen()
        {
            InitializeComponent();

            // These calls run after InitializeComponent, so they replace the tooltip texts the
            // designer loaded from resources.
            toolTipServerMsgs.SetToolTip(ledWebServer, "Server connection");
            toolTipServerMsgs.SetToolTip(ledModbus, "Modbus connection");

            // The heat start time timer waits 2000 ms before its only fetch, giving the server
            // time after the heat number changes.
            this.TopLevel = true;

            _tmrUpdateHeatStartTime = new System.Windows.Forms.Timer()
            {
                Interval = 2000,
            };
            _tmrUpdateHeatStartTime.Tick += TmrUpdateHeatStartTime_Tick;

            ScreenManager.SetWindowTitle(this, string.Empty);
            // User colour settings are saved when the application exits, whatever path led to the
            // exit.
            Application.ApplicationExit += Application_ApplicationExit;
        }

        /// <summary>
        /// Screen loaded
        /// </summary>
        private void MainScreen_Load(object sender, EventArgs e)
        {
            // If the form does not fill the working area, it is maximized, minimized and maximized
            // again to force a full-screen layout.
            if (Screen.GetWorkingArea(this).Size != this.Size)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }

            // Registers the header controls and the components container, which holds every
            // DataHolder, with the model manager.
            ModelManager.Instance.Subscribe(pnlHeader);
            ModelManager.Instance.Subscribe(components);

            tmrDateTimeUpdate.Enabled = true;
            // The handler is attached before retrieving past alarms, so it also sees any
            // MessageReceived raised by that retrieval.
            AlarmsLogger.Instance.MessageReceived += Logger_MessageReceived;
            AlarmsLogger.Instance.RetrieveUntil(DateTime.UtcNow);

            _loadTimestamp = DateTime.Now;
            tmrProcStatus.Start();
        }

        void Application_ApplicationExit(object sender, EventArgs e)
        {
            UserColorsManager.SaveUserColorsModel();
        }

        /// <summary>
        /// Check the received alarms; if one is newer than the last acknowledge, blink Alarms button
        /// </summary>
        private void Logger_MessageReceived(object sender, AlarmsReceivedEventArgs e)
        {
            // An Information event causes a scan of the whole message table; any other priority
            // blinks the button with that priority straight away.
            if (e.MessagePriority == Priority.Information)
            {
                Kernel.Message.Table messages = AlarmsLogger.Instance.GetMessages();

                for (int i = 0; i < messages.Count; i++)
                {
                    Kernel.Message.DataLine message = messages[i];

                    Priority _priori = Priority.Information;
                    DateTime _dateF = DateTime.MinValue;

                    // A timestamp that cannot be read stays at DateTime.MinValue, so that message
                    // never counts as newer than the last acknowledge.
                    try
                    {
                        _dateF = Util.ToLocalTime((DateTime)message["TimeStamp"]);
                    }
                    catch{}

                    // A priority that cannot be read defaults to Information, which
                    // BlinkAlarmButton treats as a no-op.
                    try
                    {
                        _priori = (Priority)message["Priority"];
                    }
                    catch { }

                    // Both times are compared in local time; each message newer than the last
                    // acknowledge is passed to BlinkAlarmButton, which keeps the highest.
                    if (_dateF > UIClient.Instance.LastAknowledgeTime.ToLocalTime())
                    {
                        BlinkAlarmButton((_priori));
                    }
                }
            }
            else
            {
                BlinkAlarmButton(e.MessagePriority);
            }
        }

        /// <summary>
        /// The user can check how much time spent since the HMI application started
        /// </summary>
        private void lblDateTime_MouseEnter(object sender, EventArgs e)
        {
            // Computed on every hover. For example, 27 hours 5 minutes since load reads as "1 days
            // 3 hours 5 minutes 0 seconds".
            TimeSpan t = DateTime.Now - _loadTimestamp;
            string tip = string.Format("Time span since HMI started:\r\n{0} days {1} hours {2} minutes {3} seconds",
                                       t.Days, t.Hours, t.Minutes, t.Seconds);

            toolTip.SetToolTip(lblDateTime, tip);
        }

        /// <summary>
        /// Shared by every navigation button: each button's Tag is the name of the screen to show.
        /// </summary>
        private void btnOperationOverview_Click(object sender, EventArgs e)
        {
            string screenName = (string)(sender as CustomButton).Tag;

            // When the slag analysis module is disabled, the Overview button opens the Performance
            // screen instead.
            if (screenName == (string)btnOverview.Tag && !Convert.ToBoolean(dhModuleSlagAnalysis.Value))
                screenName = (string)btnPerformance.Tag;

            // Opening the alarms always stops the blinking. A click with only Shift held opens the
            // details dialog and leaves the screen unchanged.
            if (screenName == "Alarms")
            {
                StopBlinkAlarmButton();

                // Exact equality, so Shift combined with Ctrl or Alt does not match and the normal
                // alarms screen opens.
                if (ModifierKeys == Keys.Shift)
                {
                    using (AlarmDetails dlg = new AlarmDetails())
                    {
                        dlg.ShowDialog();
                        dlg.Dispose();
                    }
                    return;
                }
            }
            
            ScreenManager.Instance.ShowScreen(screenName);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Alt-click reconnects the web and Modbus clients and leaves the application running.
            if (ModifierKeys == Keys.Alt)
            {
                WebClient.Instance.Connect();
                ModbusClient.Instance.Connect();

                return;
            }

            // Before exiting, the current screen name is saved through CreateMomento and the
            // Modbus client is disconnected.
            ScreenManager.Instance.CreateMomento(ScreenManager.Instance.ActualScreenName);
            ModbusClient.Instance.Disconnect();

            Application.ExitThread();
            Application.Exit();
        }

        private void tmrDateTimeUpdate_Tick(object sender, EventArgs e)
        {
            // Driven by a 500 ms timer, so the shown seconds are refreshed at twice the rate they
            // change.
            lblDateTime.Text = DateTime.Now.ToString(CultureInfo.CurrentCulture);
        }

        private void btnGoBack_Click(object sender, EventArgs e)
        {
            ScreenManager.Instance.GoBack();
        }

        private void btnGoForward_Click(object sender, EventArgs e)
        {
            ScreenManager.Instance.GoForward();
        }

        /// <summary>
        /// Launch Help screen
        /// </summary>
        private void MainScreen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                ScreenManager.Instance.ShowScreenHelp();
        }

        private void tmrBlinkAlarmBtn_Tick(object sender, EventArgs e)
        {
            // Alternates each tick between BackColor2 and the priority colour; the timer interval
            // sets the blink rate.
            btnAlarms.BackColor = _blinkAlarmButton ? btnAlarms.BackColor2 : _blinkColor;
            _blinkAlarmButton = !_blinkAlarmButton;
        }

        private void ledServer_ValueChanged(object sender, EventArgs e)
        {
            if (ledWebServer.Value)
                pnlHeader.BackColor = Color.FromArgb(236, 236, 236);
            else
                pnlHeader.BackColor = Color.FromArgb(255, 128, 128);
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
            using (Dialogs.Menu menu = new Dialogs.Menu())
            {
                menu.StartPosition = FormStartPosition.CenterScreen;
                menu.ShowDialog();
            }
        }

        private void PerformShowScreen(string screenName)
        {
            if (this.InvokeRequired)
            {
                System.Threading.Thread.Sleep(250);
                this.BeginInvoke(new MessageDelegate(PerformShowScreen), screenName);
                return;
            }
            ScreenManager.Instance.ShowScreen(screenName);
        }

        private void PerformShowScreenCallback(IAsyncResult result)
        {
            MessageDelegate del = result.AsyncState as MessageDelegate;
            del.EndInvoke(result);
        }

        /// <summary>
        /// Marshals to the UI thread with a blocking Invoke, so the caller waits until the tooltip
        /// is shown.
        /// </summary>
        public void ShowWebServerNotice(string message)
        {
            if (this.InvokeRequired || ledWebServer.InvokeRequired)
            {
                this.Invoke(new MessageDelegate(ShowWebServerNotice), message);
                return;
            }

            // Showing an empty text first resets the balloon, so the next Show appears at once;
            // the message then closes after 3000 ms.
            toolTipServerMsgs.Show("", ledWebServer);

            toolTipServerMsgs.Show(message, ledWebServer, 3000);
        }

        private delegate void BlinkAlarmButtonDelegate(Priority p);

        /// <summary>
        /// Can be called from any thread; calls off the UI thread are queued with BeginInvoke and
        /// return at once.
        /// </summary>
        public void BlinkAlarmButton(Priority p)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new BlinkAlarmButtonDelegate(BlinkAlarmButton), p);
                return;
            }

            // Once the button is blinking, a priority that compares lower than the shown one is
            // ignored until StopBlinkAlarmButton resets it to Information.
            if (_lastPriority == Priority.Information || p >= _lastPriority)
            {
                // Repeating the same priority changes nothing. For example, Severe while idle sets
                // OrangeRed/DarkOrange and starts the timer, and a second Severe leaves it as it
                // is.
                if (p != _lastPriority)
                {
                    switch (p)
                    {
                        case Priority.Critical:
                        case Priority.Fatal:
                            btnAlarms.BackColor = _blinkColor = Color.Red;
                            btnAlarms.BackColor2 = Color.DarkRed;
                            break;
                        case Priority.Severe:
                            btnAlarms.BackColor = _blinkColor = Color.OrangeRed;
                            btnAlarms.BackColor2 = Color.DarkOrange;
                            break;
                        case Priority.Warning:
                            btnAlarms.BackColor = _blinkColor = Color.Orange;
                            btnAlarms.BackColor2 = Color.Gold;
                            break;
                    }

                    // A priority outside the switch, such as Information arriving while Warning is
                    // shown, still updates _lastPriority and enables the timer while the colours
                    // stay as they were.
                    _lastPriority = p;
                    tmrBlinkAlarmBtn.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Stops the blink, marks the button idle and copies its colours from the Performance
        /// button, which never changes colour.
        /// </summary>
        public void StopBlinkAlarmButton()
        {
            tmrBlinkAlarmBtn.Enabled = false;
            _lastPriority = Priority.Information;

            btnAlarms.BackColor = btnPerformance.BackColor;
            btnAlarms.BackColor2 = btnPerformance.BackColor2;
        }

        /// <summary>
        /// Reload screen
        /// </summary>
        public void Reload()
        {
            // Resets the title, then reapplies the localized resources to each direct child of the
            // header, looked up by the control's Name.
            ScreenManager.Instance.SetWindowTitle("Overview");

            WindowState = FormWindowState.Normal;

            ComponentResourceManager res = new ComponentResourceManager(typeof(MainScreen));
            foreach (Control ctrl in pnlHeader.Controls)
                res.ApplyResources(ctrl, ctrl.Name);

            // The maximize, minimize, maximize sequence forces the form to lay out again at full
            // screen after the resources change.
            WindowState = FormWindowState.Maximized;

            WindowState = FormWindowState.Minimized;
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Handles both Modbus holders. The LED is lit if either flag is true and blinks if either
        /// is false; for example, online true and alive false gives a lit, blinking LED with an
        /// Ok/Timeout tooltip.
        /// </summary>
        private void dhModbus_ValueChange(object sender, EventArgs e)
        {
            ledModbus.Active = Convert.ToBoolean(dhModbusOnline.Value, CultureInfo.InvariantCulture) ||
                               Convert.ToBoolean(dhModbusAlive.Value, CultureInfo.InvariantCulture);

            ledModbus.BlinkActive = !Convert.ToBoolean(dhModbusOnline.Value, CultureInfo.InvariantCulture) ||
                                    !Convert.ToBoolean(dhModbusAlive.Value, CultureInfo.InvariantCulture);

            string live = Convert.ToBoolean(dhModbusOnline.Value, CultureInfo.InvariantCulture) ?
                          Resources.Ok :
                          Resources.Timeout;

            string link = Convert.ToBoolean(dhModbusAlive.Value, CultureInfo.InvariantCulture) ?
                          Resources.Ok :
                          Resources.Timeout;

            string tip = string.Format(Messages.ModbusStatus, live, link);

            toolTipServerMsgs.SetToolTip(ledModbus, tip);
        }

        private void dhModuleCarbonEstimation_ValueChanged(object sender, EventArgs e)
        {
            btnCarbonEstim.Visible = Convert.ToBoolean(dhModuleCarbonEstimation.Value);
        }

        /// <summary>
        /// Handles both the energy balance and the energy and mass balance holders. The enabled
        /// flag sets visibility first, then an enabled mass balance module forces the button
        /// visible and points it at the mass balance screen.
        /// </summary>
        private void dhModuleEnergyBalance_ValueChanged(object sender, EventArgs e)
        {
            btnEnergyBalance.Visible = Convert.ToBoolean(dhModuleEnergyBalance.Value);
            if (ModelManager.Instance.Contains(dhModuleEnergyAndMassBalance.DataSourcePath) && 
                ModelManager.Instance.GetBoolValue(dhModuleEnergyAndMassBalance.DataSourcePath))
            {
                btnEnergyBalance.Visible = true;
                btnEnergyBalance.Tag = "EnergyAndMassBalance";
            } 
        }

        private void dhModuleSlagAnalysis_ValueChanged(object sender, EventArgs e)
        {
            // The slag analysis flag shows or hides both the slag analysis and the performance
            // buttons together.
            btnSlagAnalysis.Visible = btnPerformance.Visible = Convert.ToBoolean(dhModuleSlagAnalysis.Value);
        }

        private void dhHeatNumber_ValueChanged(object sender, EventArgs e)
        {
            // Only positive heat numbers start the delayed start time fetch.
            if (ModelManager.Instance.CurrentHeatNumber > 0)
            {
                _tmrUpdateHeatStartTime.Start();
            }
        }

        private void dhRegulatorShadowMode_ValueChanged(object sender, EventArgs e)
        {
            _ShadowModeActive = (bool)dhRegulatorShadowMode.Value;
            SwitchToShadow();
        }

        private void dhHideOnShadow_ValueChanged(object sender, EventArgs e)
        {
            _HideOnShadow = (bool)dhHideOnShadow.Value;
            SwitchToShadow();
        }

        private void TmrUpdateHeatStartTime_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopped first, so the fetch runs once per start even if the web call throws.
                _tmrUpdateHeatStartTime.Stop();
                Kernel.Message.Composite startTimeComp = WebClient.Instance.GetHeatSheet(ModelManager.Instance.CurrentHeatNumber);
                // The model is updated only when the heat sheet contains a StartTime property; a
                // failure is logged and ignored.
                if (startTimeComp != null && startTimeComp.Properties.ContainsKey("StartTime"))
                {
                    ModelManager.Instance.SetValue("CurrentHeat.StartTime", (DateTime)startTimeComp.Properties["StartTime"]);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Burners.Diagnostics.Priority.Error, DateTime.UtcNow, "UI.MainScreen", "Could not get running Heat Start Time", ex);
            }
        }

        /// <summary>
        /// Does nothing before the form is shown or when hiding on shadow is off. Shadow on
        /// minimizes the window and turns the header orange; shadow off restores it.
        /// </summary>
        private void SwitchToShadow()
        {
            if (_LoadWindowFlag && _HideOnShadow)
            {
                if (_ShadowModeActive)
                {
                    WindowState = System.Windows.Forms.FormWindowState.Minimized;
                    pnlHeader.BackColor = Color.Orange;
                }
                else
                {
                    pnlHeader.BackColor = Color.LightGray;
                    WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    // Setting TopMost to true and then back to false brings the restored window to
                    // the front without keeping it above other windows.
                    this.TopMost = true;
                    this.TopMost = false;
                }
            }
        }

        /// <summary>
        /// Works as a toggle: at Low privilege it asks for a password, and at any higher privilege
        /// it drops back to Low.
        /// </summary>
        private void btnAccess_Click(object sender, EventArgs e)
        {
            AccessPrivilege privilege = (AccessPrivilege)dhAccessPrivilege.Value;

            if (privilege == AccessPrivilege.Low)
            {
                KeyboardResult result = Keyboard.CapturePassword(Messages.EnterMasterPassword);

                if (result.DialogResult == DialogResult.OK)
                {
                    // The entered text is compared exactly with two fixed strings, each granting a
                    // different privilege; anything else shows a retry message and keeps Low.
                    if ("ADMIN_PASSWORD_PLACEHOLDER".Equals(result.GetStringValue()))
                    {
                        // Only the model value is written here; the lock icon is updated by
                        // dhAccessPrivilege_ValueChanged when the holder reports the change.
                        ModelManager.Instance.SetValue(dhAccessPrivilege.DataSourcePath, (int)AccessPrivilege.Administrator);
                    }
                    else if ("SUPERADMIN_PASSWORD_PLACEHOLDER".Equals(result.GetStringValue()))
                    {
                        ModelManager.Instance.SetValue(dhAccessPrivilege.DataSourcePath, (int)AccessPrivilege.SuperAdministrator);
                    }
                    else
                    {
                        MessagePopup.Show("Wrong password, try again.");
                    }
                }
            }
            else
            {
                ModelManager.Instance.SetValue(dhAccessPrivilege.DataSourcePath, (int)AccessPrivilege.Low);
            }
        }

        private void dhAccessPrivilege_ValueChanged(object sender, EventArgs e)
        {
            AccessPrivilege privilege = (AccessPrivilege)dhAccessPrivilege.Value;

            // Picks the lock icon for the three known privileges; any other value keeps the
            // current image.
            switch (privilege)
            {
                case AccessPrivilege.Low:
                    btnAccess.Image = Resources.lock_24x24;
                    break;

                case AccessPrivilege.Administrator:
                    btnAccess.Image = Resources.unlock_24x24;
                    break;

                case AccessPrivilege.SuperAdministrator:
                    btnAccess.Image = Resources.unlock_admin_24x24;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Keeps at most one status dialog open: a click creates and shows it, and later clicks
        /// bring the open one to the front.
        /// </summary>
        private void ledProcStatus_Click(object sender, EventArgs e)
        {
            if (_dlgProcessStatus == null)
            {
                _dlgProcessStatus = new AsyncProcessStatusDialog();
                _dlgProcessStatus.FormClosed += _dlgProcessStatus_FormClosed;
                _dlgProcessStatus.Show();
            }
            else
            {
                _dlgProcessStatus.BringToFront();
            }
        }

        /// <summary>
        /// Clearing the field lets the next LED click create a new dialog.
        /// </summary>
        private void _dlgProcessStatus_FormClosed(object sender, FormClosedEventArgs e)
        {
            _dlgProcessStatus = null;
        }

        /// <summary>
        /// Runs every 2000 ms. It refreshes the async process statuses, then counts the rows of the
        /// ProcessManager Status table that are Running; while disconnected the count stays 0.
        /// </summary>
        private void tmrProcStatus_Tick(object sender, EventArgs e)
        {
            int count = 0;

            if (WebClient.Instance.Connected)
            {
                WebClient.Instance.GetAllAsyncProcStatus();

                Kernel.Message.Composite messages = (Kernel.Message.Composite)ModelManager.Instance.GetValue("ProcessManager");
                Kernel.Message.Table statustable = (Kernel.Message.Table)messages["Status"];

                foreach (Kernel.Message.DataLine dl in statustable)
                {
                    short status = ((short)dl["Status"]);
                    AsyncProcessStatus procStatus = (AsyncProcessStatus)status;
                    if (procStatus == AsyncProcessStatus.Running)
                    {
                        count++;
                    }
                }
            }

            // Updated only when the count changes. For example, a change from 0 to 2 sets "2
            // running process. Click for details." and starts the LED blinking, and a drop back to
            // 0 stops it.
            if (_runningCount != count)
            {
                _runningCount = count;
                string tooltip = string.Format("{0} running process. Click for details.", _runningCount);
                toolTipAsyncProc.SetToolTip(ledProcStatus, tooltip);
                ledProcStatus.BlinkActive = (_runningCount > 0);
            }
        }

        /// <summary>
        /// Walks the tree depth first and records each control's font size once. It does not
        /// descend into children that implement IResizableFontControl, because those scale their
        /// own fonts.
        /// </summary>
        private void AddFontReference(Control ctrl)
        {
            foreach (Control c in ctrl.Controls)
            {
                if (!(c is IResizableFontControl))
                {
                    AddFontReference(c);
                }
            }

            // Tab pages are visited through TabPages as well as Controls, so pages of a TabControl
            // are always recorded.
            TabControl tcCtrl = ctrl as TabControl;
            if (tcCtrl != null)
            {
                foreach (TabPage page in tcCtrl.TabPages)
                {
                    AddFontReference(page);
                }
            }

            // The first recorded size is kept, so later calls cannot overwrite the base size with
            // an already scaled one.
            if (!_fontSizes.ContainsKey(ctrl))
            {
                _fontSizes.Add(ctrl, ctrl.Font.Size);
            }
        }

        /// <summary>
        /// Lets resizable controls scale themselves, recurses into all children and tab pages, then
        /// scales the control's own font.
        /// </summary>
        private void ScaleFont(Control ctrl, SizeF scaleFactor)
        {
            if (ctrl is IResizableFontControl)
            {
                (ctrl as IResizableFontControl).ResizeFont(scaleFactor);
            }

            foreach (Control c in ctrl.Controls)
            {
                ScaleFont(c, scaleFactor);
            }

            TabControl tcCtrl = ctrl as TabControl;
            if (tcCtrl != null)
            {
                foreach (TabPage page in tcCtrl.TabPages)
                {
                    ScaleFont(page, scaleFactor);
                }
            }
            
            // Passes the recorded base size, falling back to the current size in points for
            // controls added after recording, so repeated calls scale from the original.
            ScreenManager.ScaleFont(ctrl, _fontSizes.ContainsKey(ctrl) ? _fontSizes[ctrl] : ctrl.Font.SizeInPoints, scaleFactor);
        }

        /// <summary>
        /// The base size cache is built on the first call only, so it holds just the controls
        /// present at that moment.
        /// </summary>
        public void ResizeFont(SizeF scaleFactor)
        {
            if (_fontSizes == null)
            {
                _fontSizes = new Dictionary<Control, float>();
                AddFontReference(this);
            }

            foreach (Control c in this.Controls)
            {
                ScaleFont(c, scaleFactor);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // Releases the cached control references so the dictionary does not keep disposed
            // controls.
            if (_fontSizes != null)
            {
                _fontSizes.Clear();
                _fontSizes = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// From this point shadow mode changes may hide or restore the window; the current shadow
        /// state is applied straight away.
        /// </summary>
        private void MainScreen_Shown(object sender, EventArgs e)
        {
            _LoadWindowFlag = true;
            SwitchToShadow();
        }

        /// <summary>
        /// Only a change to true publishes, and only when the LedsInAlarms setting is on; the sound
        /// also depends on the warning level user setting.
        /// </summary>
        private void dhCORising_ValueChanged(object sender, EventArgs e)
        {
            if ((bool)dhCORising.Value){

                if(ShowAlarms()){

                    AlarmsLogger.Instance.Publish(Priority.Severe, DateTime.UtcNow, "Alarms", "CO concentration rising", "", true);

                    if (UserSettings.Default.SoundOnWarningLevel)
                    {
                        ReproduceAlarmSound();
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as the CO rising alarm, but published as Critical and using the high level
        /// sound setting.
        /// </summary>
        private void dhCOHigh_ValueChanged(object sender, EventArgs e)
        {
            if ((bool)dhCOHigh.Value)
            {
                if (ShowAlarms())
                {

                    AlarmsLogger.Instance.Publish(Priority.Critical, DateTime.UtcNow, "Alarms", "High CO concentration", "", true);

                    if (UserSettings.Default.SoundOnHighLevel)
                    {
                        ReproduceAlarmSound();
                    }
                }
            }
        }
        /// <summary>
        /// Published as Severe with the warning level sound setting, gated like the other gas
        /// alarms.
        /// </summary>
        private void dhWaterVaporRising_ValueChanged(object sender, EventArgs e)
        {
            if ((bool)dhWaterVaporRising.Value)
            {
                if (ShowAlarms())
                {

                    AlarmsLogger.Instance.Publish(Priority.Severe, DateTime.UtcNow, "Alarms", "Unusual water vapor accumulation", "", true);

                    if (UserSettings.Default.SoundOnWarningLevel)
                    {
                        ReproduceAlarmSound();
                    }
                }
            }
        }

        /// <summary>
        /// Published as Critical with the high level sound setting, gated like the other gas
        /// alarms.
        /// </summary>
        private void dhWaterVaporHigh_ValueChanged(object sender, EventArgs e)
        {
            if ((bool)dhWaterVaporHigh.Value)
            {
                if (ShowAlarms())
                {

                    AlarmsLogger.Instance.Publish(Priority.Critical, DateTime.UtcNow, "Alarms", "High water vapor accumulation", "", true);

                    if (UserSettings.Default.SoundOnHighLevel)
                    {
                        ReproduceAlarmSound();
                    }
                }
            }
        }

        /// <summary>
        /// Reads the LedsInAlarms setting from the model on every call, so a settings change takes
        /// effect for the next alarm.
        /// </summary>
        private bool ShowAlarms()
        {
            bool alarmShow = ModelManager.Instance.GetBoolValue("GeneralSettings.LedsInAlarms");
            return alarmShow;
        }

        /// <summary>
        /// Plays on a background task so the UI thread is not blocked. Each loop takes 500 ms, so
        /// duration is in seconds; for example, 5 gives 10 plays over about 5 s, and 0 or less
        /// plays nothing.
        /// </summary>
        private void ReproduceAlarmSound()
        {
            Task.Factory.StartNew(() =>
            {
                _ReproduceSound = true;

                int duration = ModelManager.Instance.GetIntValue("GeneralSettings.SoundDuration");

                for (int i = 0; i < (duration * 2) && _ReproduceSound; i++)
                {
                    SoundPlayer player = new SoundPlayer("C:\\Windows\\Media\\ringout.wav");
                    player.Play();
                    System.Threading.Thread.Sleep(500);
                }

            });

        }

        /// <summary>
        /// The RecommendSample setting is read before the value is checked; a sample recommendation
        /// is published as Severe only when the value is true and the setting is on.
        /// </summary>
        private void dhSampleAlarmRecom_ValueChanged(object sender, EventArgs e)
        {
            bool sampleAlarmShow = ModelManager.Instance.GetBoolValue("GeneralSettings.RecommendSample");

            if ((bool)dhSampleAlarmRecom.Value)
            {
                if (sampleAlarmShow)
                {
                    AlarmsLogger.Instance.Publish(Priority.Severe, DateTime.UtcNow, "Alarms", "Sample recommended", "", true);
                    if (UserSettings.Default.SoundOnRecommend)
                    {
                        ReproduceRecommendSound();
                    }
                }

            }
        }

        /// <summary>
        /// Loops once per second for the configured recommend duration and plays a system wave
        /// file; it stops early when ReproduceSound is cleared.
        /// </summary>
        private void ReproduceRecommendSound()
        {

            Task.Factory.StartNew(() =>
            {
                _ReproduceSound = true;

                int duration = ModelManager.Instance.GetIntValue("GeneralSettings.RecommendSoundDuration");

                for (int i = 0; i < duration && _ReproduceSound; i++)
                {
                    SoundPlayer player = new SoundPlayer("C:\\Windows\\Media\\Speech On.wav");
                    player.Play();
                    System.Threading.Thread.Sleep(1000);
                }

            });
        }

        /// <summary>
        /// Published as Fatal when the value becomes true and the SmartFnotActive setting is on;
        /// the sound depends on its own user setting.
        /// </summary>
        private void dhSmartFurnaceNotActive_ValueChanged(object sender, EventArgs e)
        {
            bool smartFnumberAlarmShow = ModelManager.Instance.GetBoolValue("GeneralSettings.SmartFnotActive");

            if ((bool)dhSmartFurnaceNotActive.Value)
            {
                if (smartFnumberAlarmShow)
                {
                    AlarmsLogger.Instance.Publish(Priority.Fatal, DateTime.UtcNow, "Alarms", "Smart Furnace not Active", "", true);
                    if (UserSettings.Default.SoundOnSmartFnotActive)
                    {
                        ReproduceSmartFnotActiveSound();
                    }
                }

            }
        }

        /// <summary>
        /// Plays the embedded alarm sound once per second for the configured duration, stopping
        /// early when ReproduceSound is cleared.
        /// </summary>
        private void ReproduceSmartFnotActiveSound()
        {

            Task.Factory.StartNew(() =>
            {
                _ReproduceSound = true;

                int duration = ModelManager.Instance.GetIntValue("GeneralSettings.SmartFnotActiveSoundDuration");
                for (int i = 0; i < duration && _ReproduceSound; i++)
                {
                    SoundPlayer player = new SoundPlayer(Resources.loudAlarmSound1);
                    player.Play();
                    System.Threading.Thread.Sleep(1000);
                }

            });
        }

        /// <summary>
        /// The off-gas alarms from here on are gated by the OffGasInAlarms setting instead of
        /// LedsInAlarms, and each uses the warning level sound setting.
        /// </summary>
        private void dhLowFumePressure_ValueChanged(object sender, EventArgs e)
        {
            if ((bool)dhLowFumePressure.Value)
            {
                if (ShowOffGasAlarms())
                {

                    AlarmsLogger.Instance.Publish(Priority.Severe, DateTime.UtcNow, "Alarms", "Low Fume-extraction Pressure", "", true);

                    if (UserSettings.Default.SoundOnWarningLevel)
                    {
                        ReproduceOffGasAlarmSound();
                    }
                }
            }
        }
        /// <summary>
        /// Published as Critical under the off-gas gate.
        /// </summary>
        private void dhHighZoloTemperature_ValueChanged(object sender, EventArgs e)
        {
            if ((bool)dhHighZoloTemperature.Value)
            {
                if (ShowOffGasAlarms())
                {

                    AlarmsLogger.Instance.Publish(Priority.Critical, DateTime.UtcNow, "Alarms", "High Zolo Control Cabinet Temperature", "", true);

                    if (UserSettings.Default.SoundOnWarningLevel)
                    {
                        ReproduceOffGasAlarmSound();
                    }
                }
            }
        }

        /// <summary>
        /// Published as Fatal under the off-gas gate.
        /// </summary>
        private void dhHighPitchTemperature_ValueChanged(object sender, EventArgs e)
        {
            if ((bool)dhHighPitchTemperature.Value)
            {
                if (ShowOffGasAlarms())
                {

                    AlarmsLogger.Instance.Publish(Priority.Fatal, DateTime.UtcNow, "Alarms", "High Off-gas Pitch Sensor Head Temperature", "", true);

                    if (UserSettings.Default.SoundOnWarningLevel)
                    {
                        ReproduceOffGasAlarmSound();
                    }
                }
            }
        }
        /// <summary>
        /// Published as Fatal under the off-gas gate.
        /// </summary>
        private void dhHighCatchTemperature_ValueChanged(object sender, EventArgs e)
        {
            if ((bool)dhHighCatchTemperature.Value)
            {
                if (ShowOffGasAlarms())
                {

                    AlarmsLogger.Instance.Publish(Priority.Fatal, DateTime.UtcNow, "Alarms", "High Off-gas Catch Sensor Head Temperature", "", true);

                    if (UserSettings.Default.SoundOnWarningLevel)
                    {
                        ReproduceOffGasAlarmSound();
                    }
                }
            }
        }
        /// <summary>
        /// Published as Fatal under the off-gas gate.
        /// </summary>
        private void dhLowPitchWater_ValueChanged(object sender, EventArgs e)
        {
            if ((bool)dhLowPitchWater.Value)
            {
                if (ShowOffGasAlarms())
                {

                    AlarmsLogger.Instance.Publish(Priority.Fatal, DateTime.UtcNow, "Alarms", "Low Off-gas Pitch Sensor Probe Cooling Water Flow", "", true);

                    if (UserSettings.Default.SoundOnWarningLevel)
                    {
                        ReproduceOffGasAlarmSound();
                    }
                }
            }
        }

        /// <summary>
        /// Published as Fatal under the off-gas gate.
        /// </summary>
        private void dhLowCatchWater_ValueChanged(object sender, EventArgs e)
        {
            if ((bool)dhLowCatchWater.Value)
            {
                if (ShowOffGasAlarms())
                {

                    AlarmsLogger.Instance.Publish(Priority.Fatal, DateTime.UtcNow, "Alarms", "Low Off-gas Catch Sensor Probe Cooling Water Flow", "", true);

                    if (UserSettings.Default.SoundOnWarningLevel)
                    {
                        ReproduceOffGasAlarmSound();
                    }
                }
            }
        }

        /// <summary>
        /// Reads the OffGasInAlarms setting from the model on every call.
        /// </summary>
        private bool ShowOffGasAlarms()
        {
            bool offGasShow = ModelManager.Instance.GetBoolValue("GeneralSettings.OffGasInAlarms");
            return offGasShow;
        }

        /// <summary>
        /// Same 500 ms loop as ReproduceAlarmSound, but its duration in seconds comes from the
        /// off-gas sound duration setting.
        /// </summary>
        private void ReproduceOffGasAlarmSound()
        {
            Task.Factory.StartNew(() =>
            {
                _ReproduceSound = true;

                int duration = ModelManager.Instance.GetIntValue("GeneralSettings.OffGasAlarmSoundDuration");

                for (int i = 0; i < (duration * 2) && _ReproduceSound; i++)
                {
                    SoundPlayer player = new SoundPlayer("C:\\Windows\\Media\\ringout.wav");
                    player.Play();
                    System.Threading.Thread.Sleep(500);
                }

            });

        }

    }
}
