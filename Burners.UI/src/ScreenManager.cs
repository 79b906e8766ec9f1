/*
 * Coordinates the application's screens through one lazily created instance. At start it restores
 * the user preferences and culture. It builds each screen on first request, caches it by name, and
 * moves between screens with back and forward stacks, saving and restoring each screen's state
 * memento. A screen can instead be hosted in a popup window, and its control goes back to the main
 * body when the popup closes or switches screens. The manager rescales the window and its screens
 * on maximize and restore, turns server notifications into status messages or rebinding on the UI
 * thread, and lazily loads variable and unit-of-measure configurations per package definition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Burners.Data.Entities;
using Burners.LogPackage;
using Burners.Widgets;
using Burners.Widgets.Data;
using Burners.UI.Screens;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Burners.Widgets.CustomZedGraph;
using ICSharpCode.SharpZipLib.Zip;
using System.Globalization;
using System.Threading;
using Burners.Data.Messaging;
using Burners.DataClient;
using Burners.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Timers;
using CommonUtilities.UOM;
using Kernel.Message;
using Burners.Alarms;
using Burners.Diagnostics;
using Priority = Burners.Diagnostics.Priority;
using Burners.UI.Model;

namespace Burners.UI
{
    public class ScreenManager : IDisposable
    {
        #region " Public Constants "

        internal const string MasterPassword = "admin";
        internal const string SuperMasterPassword = "superadmin";

        #endregion

        #region " Private Members "
        
        /// <summary>
        /// Backing field for the singleton; it stays null until Instance is first read, and that
        /// first read runs the constructor with all its file loading and event wiring.
        /// </summary>
        private static ScreenManager _instance = null;

        private MainScreen _mainScreen;

        private HelpWindow _helpWindow;

        private ScreenPopup _screenWindow;

        /// <summary>
        /// Cache of built screens keyed by screen name. The dictionary is also the lock object that
        /// guards every read and write of the cache, so code that touches it from event handlers
        /// must lock it as well.
        /// </summary>
        private Dictionary<string, IView> _screens = new Dictionary<string, IView>();

        /// <summary>
        /// Name of the screen currently shown in the main body; it stays null until the first
        /// ShowScreen call and is set to empty by Reload to force a rebuild.
        /// </summary>
        private string _actualScreenName;
        /// <summary>
        /// Navigation history: ShowScreen pushes the previous screen name onto _back, GoBack moves
        /// the current name onto _forward, and a fresh navigation clears _forward.
        /// </summary>
        private Stack<string> _back = new Stack<string>();
        private Stack<string> _forward = new Stack<string>();

        /// <summary>
        /// Flags set by GoBack and GoForward only for the duration of their ShowScreen call, so
        /// ShowScreen can tell a history move from a fresh navigation and avoid corrupting the
        /// stacks.
        /// </summary>
        private bool _backCall;
        private bool _forwardCall;

        /// <summary>
        /// Raises the Maximized and Normalized events for the main screen that drive the rescaling
        /// handlers below.
        /// </summary>
        private WindowStateMonitor _winStateMon;

        /// <summary>
        /// Status message window, created on the first message and reset to null when the user
        /// closes it, so the next message creates a new one.
        /// </summary>
        private MessageListPopup _statusPopup = null;

        /// <summary>
        /// Current scale relative to the 1280 x 1024 design size; it is 1.0 on both axes while the
        /// window is not maximized.
        /// </summary>
        private SizeF _scaleFactor = new SizeF(1.0f, 1.0f);

        /// <summary>
        /// Periodic tick that asks the custom graph instances to refresh their view.
        /// </summary>
        private System.Timers.Timer _tmrUpdateGraphSignal = new System.Timers.Timer();

        /// <summary>
        /// One slot per package definition index, filled lazily; the index read from UIClient must
        /// be 0 or 1, since any other value throws IndexOutOfRangeException on these two-element
        /// arrays.
        /// </summary>
        private IVarsManager[] _varsManagers = new IVarsManager[2];
        private IVarsManager[] _heatTrendsVarsManagers = new IVarsManager[2];
        private UOMManager _uomManager;

        #endregion

        #region " Public Properties "
        
        /// <summary>
        /// Lazy accessor for the single manager; the constructor is private, so this is the only
        /// way to obtain it.
        /// </summary>
        public static ScreenManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ScreenManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Returns a new array on each read, listing eight main screen names; BuildScreen also
        /// knows further names such as Preferences, Alarms or the "$" parameterised views, which
        /// are not included here.
        /// </summary>
        public static string[] ScreenNames
        {
            get
            {
                return new string[] { "Overview", "Performance", "CarbonEstimation", "EnergyBalance", "SlagAnalysis", 
                    "BurnersOperation", "Configuration", "Maintenance" };

            }
        }

        public MainScreen MainScreen
        {
            get { return _mainScreen; }
        }

        public SizeF ScaleFactor
        {
            get { return _scaleFactor; }
        }

        public string ActualScreenName
        {
            get { return _actualScreenName; }
        }

        /// <summary>
        /// Returns the variable configuration for the active package definition, loading it on
        /// first use for that index and caching it in its slot.
        /// </summary>
        public IVarsManager VarsManager
        {
            get
            {
                IVarsManager varsManager = _varsManagers[UIClient.Instance.PackageDefinitionIdx];

                if (varsManager == null)
                {
                    // The load merges a server or installed copy with a local copy; for example,
                    // index 1 reads the files named "BurnersVarsConfig" followed by UOMNames[1]
                    // and ".xml".
                    _varsManagers[UIClient.Instance.PackageDefinitionIdx] = LoadVarsConfig(UIClient.Instance.PackageDefinitionIdx);

                    //Add values that are not in the config file.
                    foreach (string expName in ModelManager.Instance.Expressions.Keys)
                    {
                        // Every model expression missing from the configuration is added with a
                        // path equal to its own name, so GetByPath on the expression name still
                        // resolves.
                        if (!_varsManagers[UIClient.Instance.PackageDefinitionIdx].Contains(expName))
                        {
                            _varsManagers[UIClient.Instance.PackageDefinitionIdx].Add(expName);
                            _varsManagers[UIClient.Instance.PackageDefinitionIdx].AddPath(expName, expName);
                        }
                    }
                }
                return _varsManagers[UIClient.Instance.PackageDefinitionIdx];
            }
        }

        /// <summary>
        /// Same lazy per-package pattern as VarsManager, but for the heat trend variables, and
        /// without adding model expressions.
        /// </summary>
        public IVarsManager HeatTrendsVarsManager
        {
            get
            {
                IVarsManager varsManager = _heatTrendsVarsManagers[UIClient.Instance.PackageDefinitionIdx];

                if (varsManager == null)
                {
                    _heatTrendsVarsManagers[UIClient.Instance.PackageDefinitionIdx] = LoadHeatsTrendsVarsConfig(UIClient.Instance.PackageDefinitionIdx);
                }
                return _heatTrendsVarsManagers[UIClient.Instance.PackageDefinitionIdx];
            }
        }

        /// <summary>
        /// Loads the unit conversion table once; if loading fails, LoadUOMManager leaves the field
        /// null, so the next read tries again.
        /// </summary>
        public UOMManager UOMManager
        {
            get
            {
                if (_uomManager == null)
                {
                    _uomManager = LoadUOMManager();
                }
                return _uomManager;
            }
        }
        #endregion

        #region " Constructors "

        /// <summary>
        /// Private so that only Instance can construct it. The order matters: preferences and
        /// culture are set before MainScreen is created, so the forms are built with the stored
        /// culture, and the main screen exists before the style setters run, because each of them
        /// invalidates it.
        /// </summary>
        private ScreenManager()
        {
            try
            {
                // The preference file holds one value per line in a fixed order: language, the
                // input, output and group box styles, trend update frequency, chart style, trace
                // flag, filter alpha, then the optional heat number prefix and minimum digits.
                string userPrefPath = Util.ApplicationDataPath;
                userPrefPath += @"\UserPreferences.dat";

                // When the file is missing, or a line fails to convert, the outer catch logs a
                // notice and the settings keep whatever the settings store already holds.
                if (File.Exists(userPrefPath))
                {
                    FileStream fileStream = File.OpenRead(userPrefPath);

                    using (StreamReader reader = new StreamReader(fileStream))
                    {
                        UserSettings.Default.Language = reader.ReadLine();
                        UserSettings.Default.InputsVisualStyle = reader.ReadLine();
                        UserSettings.Default.OutputsVisualStyle = reader.ReadLine();
                        UserSettings.Default.GroupBoxVisualStyle = reader.ReadLine();
                        UserSettings.Default.UpdateTrendsFreq = Convert.ToInt16(reader.ReadLine());
                        UserSettings.Default.ChartVisualStyle = reader.ReadLine();
                        UserSettings.Default.Trace = Convert.ToBoolean(reader.ReadLine());
                        UserSettings.Default.FilterAlpha = Convert.ToDouble(reader.ReadLine());
                        // The two heat number lines sit in their own try, so a shorter file from
                        // before these entries keeps the values read above and only these two are
                        // skipped.
                        try { UserSettings.Default.HeatNumberPrefix = Convert.ToString(reader.ReadLine()); UserSettings.Default.HeatNumberMinDigits = Convert.ToInt16(reader.ReadLine()); }
                        catch { }

                        UserSettings.Default.Save();

                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Notice, DateTime.UtcNow, "UI.ScreenManager", "Using Default UserSettings", ex);
            }

            // Reloads the settings from the store after the Save above, or in place of it when the
            // file was absent; a failing reload is ignored so startup continues.
            try { UserSettings.Default.Reload(); }
            catch { }

            try
            {
                // Both the formatting culture and the resource culture of the UI thread follow the
                // stored language; an unknown or empty culture name throws ArgumentException,
                // which leaves the thread's current cultures unchanged.
                CultureInfo cInfo = CultureInfo.CreateSpecificCulture(UserSettings.Default.Language);
                Thread.CurrentThread.CurrentCulture = cInfo;
                Thread.CurrentThread.CurrentUICulture = cInfo;
            }
            catch (ArgumentException) { }

            _mainScreen = new MainScreen();

            _winStateMon = new WindowStateMonitor(_mainScreen);
            _winStateMon.Maximized += new EventHandler(_winStateMon_Maximized);
            _winStateMon.Normalized += new EventHandler(_winStateMon_Normalized);

            // Pushes the stored preferences into the static widget settings before any screen is
            // built, so every screen created later picks them up.
            NumericDisplay.Alpha = UserSettings.Default.FilterAlpha;
            SetInputsVisualStyle(UserSettings.Default.InputsVisualStyle);
            SetOutputsVisualStyle(UserSettings.Default.OutputsVisualStyle);
            SetGroupBoxVisualStyle(UserSettings.Default.GroupBoxVisualStyle);
            SetChartsVisualStyle(UserSettings.Default.ChartVisualStyle);

            // Notifications from the data client go through ProcessServerNotification, and those
            // from the web client are handled directly in Client_WebServerNotified.
            UIClient.Instance.ServerNotified += new ServerNotifiedEventHandler(Client_ServerNotified);
            WebClient.Instance.WebServerNotified += new ServerNotifiedEventHandler(Client_WebServerNotified);

            // Stores the saved trend update frequency and sets the graph timer's interval before
            // the timer starts on the next lines.
            SetIntervalToUpdateTrends(UserSettings.Default.UpdateTrendsFreq);

            _tmrUpdateGraphSignal.Elapsed += _tmrUpdateGraphSignal_Elapsed;
            _tmrUpdateGraphSignal.Start();

            UIClient.Instance.UOMChanged += UIClient_UOMChanged;
            _mainScreen.KeyDown += MainScreen_KeyDown;

            // When the web client is already connected, general settings are requested and default
            // trend layouts are seeded now; otherwise the same steps run when the "Connect" notice
            // arrives.
            if (WebClient.Instance.Connected)
            {
                WebClient.Instance.RequestModel("GeneralSettings");
                CheckDefaultUserPreferences();
            }
        }

        /// <summary>
        /// Forwards key presses from the main form to the current screen when that screen is a
        /// BaseScreen; screens of other IView types receive no keys.
        /// </summary>
        void MainScreen_KeyDown(object sender, KeyEventArgs e)
        {
            lock (_screens)
            {
                if (_screens.ContainsKey(ActualScreenName))
                {
                    var baseScreen = _screens[ActualScreenName] as BaseScreen;
                    if (baseScreen != null)
                    {
                        baseScreen.RouteKeyDown(e);
                    }
                }
            }
        }

        /// <summary>
        /// On a unit change, the client is given the variable configuration for the new package
        /// index (loaded at that moment if its slot is empty) and the UOM manager, then every
        /// screen refreshes its unit tags on the UI thread.
        /// </summary>
        void UIClient_UOMChanged(object sender, PackageDefinition packDefinition)
        {
            UIClient.Instance.VarsManager = Instance.VarsManager;
            UIClient.Instance.UOMManager = Instance.UOMManager;

            if (Instance.MainScreen.InvokeRequired)
            {
                // BeginInvoke queues the update on the UI thread and returns at once, so the event
                // source is not blocked while the screens update.
                Instance.MainScreen.BeginInvoke(new MethodInvoker(() => { UpdateUOMTags();}));
            }
            else
            {
                UpdateUOMTags();
            }
        }

        private void Client_ServerNotified(object sender, ServerNotifiedEventArgs e)
        {
            ProcessServerNotification(e);
        }

        /// <summary>
        /// Handles notices from the web client. bindDataScreen is never filled here, so
        /// ShowWebServerNotice receives an empty string for every notice.
        /// </summary>
        private void Client_WebServerNotified(object sender, ServerNotifiedEventArgs e)
        {
            string bindDataScreen = String.Empty;

            switch (e.Notice)
            {
                case "Connect":
                    // AltTag is cast straight to bool, so a Connect notice must carry a boolean
                    // there; the preference seeding runs only when that value is true.
                    bool isServer = (bool) e.AltTag;
                    if (isServer)
                    {
                        WebClient.Instance.RequestModel("GeneralSettings");
                        CheckDefaultUserPreferences();
                    }
                    break;
                case "ModelUpdated":
                    UpdateModelView(e.TagPath.ToString());
                    break;
                case "RecalculateCosts":
                    AddStatusMessage(e.TagPath);
                    break;
                case "ReprocessCalculatedVariables":
                    // Multi-line results arrive as one string and are split at each newline into
                    // separate status entries; for example "a\nb" becomes two lines in the popup.
                    string[] arrMessages = e.TagPath.Split(new char[] {'\n'});
                    AddStatusMessage(arrMessages);
                    break;
            }

            // Created is false before the form's handle exists, which avoids touching the window
            // during startup.
            if (_mainScreen.Created)
            {
                _mainScreen.ShowWebServerNotice(bindDataScreen);
            }

        }

        /// <summary>
        /// BuildScreen requests the Burners and Scraps models when it builds Configuration, so when
        /// either model is reported as updated, that screen rebinds, if it has been built, to show
        /// the new data.
        /// </summary>
        private void UpdateModelView(string modelName)
        {
            switch (modelName)
            {
                case "BurnersModel":
                case "ScrapsModel":
                    lock (_screens)
                    {
                        if (_screens.ContainsKey("Configuration"))
                        {
                            _screens["Configuration"].BindData();
                        }
                    }
                    break;
            }            
        }

        /// <summary>
        /// Undoes a maximize by scaling with the reciprocal factors; for example, factors of 1.5 x
        /// 1.25 give 0.667 x 0.8, which returns the controls to their design size.
        /// </summary>
        private void _winStateMon_Normalized(object sender, EventArgs e)
        {
            _scaleFactor.Width = 1.0f / _scaleFactor.Width;
            _scaleFactor.Height = 1.0f / _scaleFactor.Height;
            ScaleScreen(_mainScreen);

            // After the inverse scale the factor goes back to 1.0 and the window to the 1280 x
            // 1024 design size, matching the base that _winStateMon_Maximized measures against.
            _scaleFactor = new SizeF(1.0f, 1.0f);
            _mainScreen.Size = new Size(1280, 1024);
        }

        /// <summary>
        /// Computes the scale factor from the screen's working area against the 1280 x 1024 design
        /// size, then scales the main screen and fits it to the working area.
        /// </summary>
        private void _winStateMon_Maximized(object sender, EventArgs e)
        {
            Size workingArea = Screen.GetWorkingArea(_mainScreen).Size;

            // A window whose current width is between 1280 and 1295 counts as already at design
            // width and keeps factor 1.0; otherwise, for example, a working area 1920 wide gives
            // 1920 / 1280 = 1.5.
            if (_mainScreen.Size.Width >= 1280 && _mainScreen.Size.Width <= 1295)
                _scaleFactor.Width = 1.0f;
            else
                _scaleFactor.Width = (float) workingArea.Width / 1280.0f;

            // Same tolerance for the height, 1024 to 1035; for example, a working area 1040 high
            // with a window 800 high gives 1040 / 1024, about 1.016.
            if (_mainScreen.Size.Height >= 1024 && _mainScreen.Size.Height <= 1035)
                _scaleFactor.Height = 1.0f;
            else
            {
                _scaleFactor.Height = (float)workingArea.Height / 1024.0f;
                if(_scaleFactor.Width == 1.0f)
                {
                    // The constants cancel out, so the width takes the height factor; when only
                    // the height changes, both axes are scaled alike.
                    _scaleFactor.Width = _scaleFactor.Height * 1024.0f * 1280.0f / 1024.0f / 1280.0f;
                }
            }

            ScaleScreen(_mainScreen);
            // The size is set after scaling so that the controls are already laid out for the new
            // factor when the form grows.
            _mainScreen.Size = workingArea;
        }

        /// <summary>
        /// Dropping the reference makes the next AddStatusMessage create a new popup, and focus
        /// returns to the main window.
        /// </summary>
        private void _statusPopup_FormClosed(object sender, FormClosedEventArgs e)
        {
            _statusPopup = null;
            _mainScreen.Focus();
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a pool thread; a tick that arrives while the
        /// graphs are still busy is skipped rather than queued.
        /// </summary>
        private void _tmrUpdateGraphSignal_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (!CustomZedGraph.IsBusy)
            {
                CustomZedGraph.UpdateInstancesView();                
            }
        }

        #endregion

        #region " Public Methods "

        /// <summary>
        /// Moves to the previous screen, with an empty history falling back to Overview. The
        /// current screen is pushed onto the forward stack first, because ShowScreen changes
        /// _actualScreenName.
        /// </summary>
        public void GoBack()
        {
            if (_back.Count > 0)
            {
                _backCall = true;
                // Trace: after showing A then B, the back stack holds A. GoBack pushes B onto the
                // forward stack and shows A; _backCall stops ShowScreen from pushing B back onto
                // the back stack.
                _forward.Push(_actualScreenName);
                ShowScreen(_back.Pop());
                _backCall = false;
                // The back button is disabled only once the back stack is empty, and forward
                // becomes available because the forward stack now holds at least one name.
                if (_back.Count == 0)
                {
                    _mainScreen.BackButtonEnabled = false;
                }
                _mainScreen.ForwardButtonEnabled = true;
            }
            else
            { 
                ShowScreen("Overview"); 
            }
        }

        /// <summary>
        /// Replays the next forward entry. ShowScreen still pushes the current screen onto the back
        /// stack, but _forwardCall keeps the rest of the forward stack.
        /// </summary>
        public void GoForward()
        {
            if (_forward.Count > 0)
            {
                _forwardCall = true;
                ShowScreen(_forward.Pop());
                _forwardCall = false;
                if (_forward.Count == 0)
                {
                    _mainScreen.ForwardButtonEnabled = false;
                }
            }
        }
  
        public void ShowScreen(string screenName)
        { ShowScreen(screenName, null); }

        /// <summary>
        /// Builds the screen on first use, rebinds it, and, if it differs from the current one,
        /// makes it the only active screen except one shown in the popup. It then saves the
        /// previous screen's state and updates the history, and finally passes the optional tag to
        /// the screen.
        /// </summary>
        public void ShowScreen(string screenName, object tag)
        {
            lock (_screens)
            {
                // An unknown name makes BuildScreen return false, and the call then does nothing,
                // leaving the current screen and the history untouched.
                if (!_screens.ContainsKey(screenName) && !BuildScreen(screenName))
                { return; }

                // Binding runs even when the screen is already current, so showing the same screen
                // again refreshes its data.
                BindData(screenName);

                if (_actualScreenName != screenName)
                {
                    string prevScreenName = _actualScreenName;
                    _actualScreenName = screenName;

                    // A screen that is moving into the main body closes its popup; the popup's
                    // FormClosing handler then returns the control to the body.
                    if ((_screenWindow != null) && (_screenWindow.Screen == _screens[screenName])) { _screenWindow.Close(); }
                    _screens[screenName].Active = true;

                    // Every other active screen is deactivated, except the one hosted in the
                    // popup, which stays live beside the main screen.
                    foreach (string actScreenName in _screens.Keys)
                    {
                        if ((actScreenName != screenName) && _screens[actScreenName].Active)
                        {
                            if ((_screenWindow == null) || (_screenWindow.Screen != _screens[actScreenName])) { _screens[actScreenName].Active = false; }
                        }
                    }

                    if (!string.IsNullOrEmpty(prevScreenName))
                    {
                        // The outgoing screen's state is saved each time the user leaves it, which
                        // is what BuildScreen restores after a Reload or the next start.
                        if (_screens[prevScreenName] is IViewState) { Util.SaveUserMemento(prevScreenName, ((IViewState)_screens[prevScreenName]).CreateMemento()); }

                        // Fresh navigation pushes the previous screen onto the back stack and
                        // clears the forward stack; a GoForward move pushes onto the back stack
                        // but keeps the forward stack.
                        if (!_backCall)
                        {
                            _back.Push(prevScreenName);
                            _mainScreen.BackButtonEnabled = true;
                            if (!_forwardCall)
                            {
                                _forward.Clear();
                                _mainScreen.ForwardButtonEnabled = false;
                            }
                        }
                    }
                }

                // Tag data is applied after activation and only to BaseScreen instances; other
                // IView screens ignore the tag.
                if (tag != null && _screens[screenName] is BaseScreen)
                {
                    ((BaseScreen)_screens[screenName]).TagData = tag;
                    ((BaseScreen)_screens[screenName]).ProcessTagData();
                }
            }
        }

        public void ShowScreenPopup(string screenName)
        { ShowScreenPopup(screenName, null); }

        /// <summary>
        /// Shows a screen in a separate window, creating a new window when none is visible. The
        /// screen is built on demand, and a screen already hosted in the popup is returned to the
        /// main body before the new one replaces it.
        /// </summary>
        public void ShowScreenPopup(string screenName, object tag)
        {
            if ((_screenWindow == null) || !_screenWindow.Visible)
            {
                _screenWindow = new ScreenPopup();                
                _screenWindow.FormClosing += _screenWindow_FormClosing;
                // A new popup is scaled once to the current factor; later changes to the factor
                // reach it through ScaleScreen on the main screen.
                _screenWindow.Scale(_scaleFactor);
            }
            
            lock (_screens)
            {
                if (!_screens.ContainsKey(screenName)) { BuildScreen(screenName); }
                
                // Before the screen is swapped, the control the popup currently hosts is re-added
                // to the main body, so it stays in the body's control tree.
                if (_screenWindow.Screen != null && _screenWindow.Screen != _screens[screenName])
                { 
                    if(_screenWindow.Screen != null)
                        _mainScreen.Body.Controls.Add(_screenWindow.Screen as Control); 
                }
                _screenWindow.Screen = _screens[screenName];
            }

            // If the requested screen is also the one shown in the main body, the main body moves
            // back one step, and the forward stack is cleared so forward cannot lead back into the
            // popped-out screen.
            if (_actualScreenName == screenName)
            {
                GoBack();
                _forward.Clear();
            }

            // Show with the main screen as owner keeps the popup above it and closes it together
            // with the main screen.
            if (!_screenWindow.Visible) { _screenWindow.Show(_mainScreen); }
            _screenWindow.Focus();
        }

        /// <summary>
        /// Returns the hosted screen to the main body as the popup closes, then detaches itself,
        /// since each new popup subscribes its own handler.
        /// </summary>
        void _screenWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_screenWindow.Screen != null)
            {
                _mainScreen.Body.Controls.Add(_screenWindow.Screen as Control);
            }

            _screenWindow.FormClosing -= _screenWindow_FormClosing;
        }

        public void ShowScreenHelp()
        { 
            ShowScreenHelp(_actualScreenName); 
        }

        /// <summary>
        /// Opens or reuses the help window at the user manual page for the current language, with
        /// the help link, which defaults to the current screen name, used as the page anchor; an
        /// empty link does nothing.
        /// </summary>
        public void ShowScreenHelp(string helpLink)
        {
            if (string.IsNullOrEmpty(helpLink)) { return; }

            // A hidden or never-created help window is replaced by a new one; a visible one is
            // reused and just navigates to the new anchor.
            if ((_helpWindow == null) || !_helpWindow.Visible) 
            {
                _helpWindow = new HelpWindow();
            }

            // Get language code
            string langCode = UserSettings.Default.Language;

            string helpUri = "http://" + UIClient.Instance.ServerIP + "/HelpProvider/UsersManualBurners_" + langCode + @".htm#" + helpLink;

            _helpWindow.Navigate(helpUri);

            if (!_helpWindow.Visible) { _helpWindow.Show(); }

            _helpWindow.Focus();
        }

        /// <summary>
        /// Creates the view for a known name, requesting from the web client the models it needs,
        /// then registers it in the cache, adds it hidden to the main body, scales it and restores
        /// its saved state. It returns false only when no view matches the name. The caller must
        /// hold the _screens lock, and the name must not be cached yet, since Add rejects
        /// duplicates.
        /// </summary>
        private bool BuildScreen(string screenName)
        {
            IView screen = null;

            switch (screenName)
            {
                case "Overview":
                    // The Overview variant is picked from the model setting that enables the slag
                    // analysis module; with the module on, the advanced overview is built.
                    if (ModelManager.Instance.GetBoolValue("GeneralSettings.ModuleRules.[Name=SlagAnalysis].Enabled"))
                    {
                        screen = new Screens.OverviewAdvanced();
                    }
                    else
                    {
                        screen = new Screens.Overview();
                    }
                    break;
                case "Performance":
                    screen = new Screens.Performance();
                    break;
                case "CarbonEstimation":
                    WebClient.Instance.RequestModel("ScrapsModel");
                    screen = new Screens.CarbonEstimation();
                    break;
                case "EnergyBalance":
                    screen = new Screens.EnergyBalance();
                    break;
                case "SlagAnalysis":
                    screen = new Screens.SlagAnalysis();
                    break;
                case "BurnersOperation":
                    WebClient.Instance.RequestModel("BurnersModel");
                    screen = new Screens.BurnersOperation();
                    break;
                case "Configuration":
                    WebClient.Instance.RequestModel("OperationCostsModel");
                    WebClient.Instance.RequestModel("BurnersModel");
                    WebClient.Instance.RequestModel("ScrapsModel");
                    WebClient.Instance.RequestModel("PanelsModel");
                    screen = new Screens.Configuration();
                    break;
                case "Maintenance":
                    screen = new Screens.Maintenance();
                    break;
                case "AnalysisProfile":
                    screen = new Screens.AnalysisProfile();
                    break;
                case "Upgrade":
                    screen = new Screens.Upgrade();
                    break;
                case "CalculatedVariables":
                    screen = new Screens.CalculatedVariables();
                    break;
                case "Preferences":
                    screen = new Screens.Preferences();
                    break;

                case "WaterLeak":
                    WebClient.Instance.RequestModel("PanelsModel");
                    screen = new Screens.WaterLeak();
                    break;
                case "Alarms":
                    screen = new Screens.Alarms();
                    break;
                case "EnergyAndMassBalance":
                    screen = new Screens.EnergyAndMassBalance();
                    break;
                default:
                    // Names of the form "$Type[key=value,...]" build parameterised views; for
                    // example "$UserHeatChart[a=1,b=2]" gives view type "UserHeatChart" with
                    // parameters a=1 and b=2.
                    if (screenName.StartsWith("$"))
                    {
                        // The lazy pattern takes the text after the first "$" up to the first "[";
                        // a name without "[" does not match and builds nothing.
                        Regex rex = new Regex(@"(?<=\$).+?(?=\[)");
                        Match match = rex.Match(screenName);

                        if (match.Success)
                        {
                            string viewType = match.Value;

                            Dictionary<string, string> parameters = new Dictionary<string, string>();

                            // Takes the text between the first "[" and the next "]" as the
                            // parameter list.
                            rex = new Regex(@"(?<=\[).+?(?=\])");
                            match = rex.Match(screenName);

                            if (match.Success)
                            {
                                // Couples are split at commas and then at "=", so keys and values
                                // cannot themselves contain those characters.
                                string[] paramCouples = match.Value.Split(',');

                                foreach (string paramCouple in paramCouples)
                                {
                                    string[] paramValue = paramCouple.Split('=');
                                    // When a key repeats, the first value is kept and the later
                                    // ones are ignored.
                                    if (!parameters.ContainsKey(paramValue[0])) parameters.Add(paramValue[0], paramValue[1]);
                                }
                            }

                            // UserHeatChart is the only type recognised here; any other type
                            // leaves screen null, so BuildScreen returns false.
                            switch (viewType)
                            {
                                case "UserHeatChart":
                                    screen = new Screens.UserHeatChart(parameters);
                                    break;
                            }
                        }


                    }
                    break;
            }

            if (screen == null) { return false; }

            // Once cached, the name is reused by every later ShowScreen, so the screen is built
            // only once until Reload clears the cache.
            _screens.Add(screenName, screen);

            BaseScreen controlScreen = screen as BaseScreen;
            if (controlScreen != null)
            {
                controlScreen.Name = screenName;
                // The screen starts hidden and its Name matches the cache key; making it active in
                // ShowScreen is what brings it forward.
                controlScreen.Hide();
                // The body scrolls for the taller screens; a screen added while it is scrolled
                // would sit at the scrolled offset, so it goes back to the top first.
                _mainScreen.Body.AutoScrollPosition = Point.Empty;
                _mainScreen.Body.Controls.Add(controlScreen);
                // Screens built while the window is maximized receive the same scale factor the
                // main screen already has.
                ScaleScreen(controlScreen);
            }

            // State comes from the user's saved memento, or from the screen's default when none is
            // saved, and a memento that fails TestMemento or throws in SetMemento is replaced by
            // the default.
            IViewState viewState = screen as IViewState;
            if (viewState != null)
            {
                Composite memento;
                if (!Util.LoadUserMemento(screenName, out memento))
                {
                    memento = viewState.DefaultState;
                }

                // A null memento, meaning no saved state and no default, leaves the screen as
                // constructed.
                if (memento != null)
                {
                    if (TestMemento(screenName + " - Screen memento.", memento))
                    {
                        try
                        {
                            viewState.SetMemento(memento);
                        }
                        catch (Exception e)
                        {
                            Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.ScreenManager", "Loading Memento for " + screenName, e);
                            // This fallback is not guarded, so an exception from the default state
                            // itself propagates out of BuildScreen.
                            viewState.SetMemento(viewState.DefaultState);
                        }
                    }
                    else
                    {
                        viewState.SetMemento(viewState.DefaultState);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Checks that a memento's chart section can be read by deserialising its pencil sets. The
        /// chart data sits under "HeatsTrendsSourceName" when present, otherwise at the top level,
        /// and a memento without either passes. Any exception, including a missing or non-binary
        /// "PencilSets" entry, is logged as a notice and returns false.
        /// </summary>
        private static bool TestMemento(string source, Composite memento)
        {
            try
            {
                Composite chartMemento = null;
                if (memento.ContainsKey("HeatsTrendsSourceName"))
                {
                    Composite heatsTrendsComposite = (Composite)memento["HeatsTrendsSourceName"];
                    chartMemento = (Composite)heatsTrendsComposite["ChartMomento"];
                }
                else if (memento.ContainsKey("ChartMomento"))
                {
                    chartMemento = (Composite)memento["ChartMomento"];
                }

                if (chartMemento != null)
                {
                    Binary pencilSetBin = chartMemento["PencilSets"] as Binary;
                    PencilSetCollection pencilsSets = new PencilSetCollection();
                    pencilsSets.Unserialize(new MemoryStream(pencilSetBin.Memory));
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Notice, DateTime.UtcNow, "UI.ScreenManager", "Testing " + source, ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebinds every cached screen under the cache lock; screens that are not yet built are not
        /// created.
        /// </summary>
        public void BindData()
        {
            lock (_screens)
            {
                foreach (var screen in _screens)
                {
                    screen.Value.BindData();
                }
            }
        }
        
        private void BindData(string[] screensNames)
        {
            foreach (string screenName in screensNames) 
            { 
                BindData(screenName); 
            }
        }

        /// <summary>
        /// "BurnersRoot" rebinds all cached screens; any other name rebinds that screen only if it
        /// is already built.
        /// </summary>
        private void BindData(string screenName)
        {
            if (screenName == "BurnersRoot") 
            {
                BindData(); return; 
            }
            
            lock (_screens)
            {
                if (_screens.ContainsKey(screenName)) { _screens[screenName].BindData(); }
            }
        }

        /// <summary>
        /// Scales a control's size and fonts by the current factor. Nothing happens unless both
        /// factors differ from 1.0, so a maximize that keeps one axis at exactly 1.0 leaves the
        /// controls unscaled.
        /// </summary>
        public void ScaleScreen(Control screen)
        {
            if (_scaleFactor.Width != 1.0f && _scaleFactor.Height != 1.0f)
            {
                try
                {                    
                    // Controls that implement IResizableFontControl size their own fonts; all
                    // others have their child tree walked by ScaleFont.
                    screen.Scale(_scaleFactor);
                    if (screen is IResizableFontControl)
                    {
                        ((IResizableFontControl)screen).ResizeFont(_scaleFactor);
                    }
                    else
                    {
                        ScaleFont(screen, _scaleFactor);
                    }
                }
                catch (Exception ex)
                {
                    // A failure is logged with the control's name and does not stop the rest of
                    // the resize.
                    Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.ScreenManager", "Error scaling control: " + screen.Name, ex, DiagnosticsConfiguration.Debug, true);
                }

                // Scaling the main screen also scales the popup window, if one has been created,
                // since that window is not a child of the main form.
                if (_screenWindow != null && (object.ReferenceEquals(screen, _mainScreen)))
                {
                    ScaleScreen(_screenWindow);
                }
            }
        }

        /// <summary>
        /// Walks the control tree depth first. Children that size their own fonts are asked to do
        /// so and are not descended into; every other control has its own font scaled after its
        /// children, and tab pages are scaled explicitly.
        /// </summary>
        private void ScaleFont(Control ctrl, SizeF scaleFactor)
        {
            foreach (Control child in ctrl.Controls)
            {
                if (child is IResizableFontControl)
                {
                    ((IResizableFontControl)child).ResizeFont(_scaleFactor);
                }
                else
                {
                    ScaleFont(child, scaleFactor);
                }    
            }

            var ctrlTab = ctrl as TabControl;
            if (ctrlTab != null)
            {
                foreach (TabPage tp in ctrlTab.TabPages)
                {
                    ScaleFont(tp, tp.Font.SizeInPoints, scaleFactor);
                }
            }

            // The parent is scaled last, after its children and tab pages.
            ScaleFont(ctrl, ctrl.Font.SizeInPoints, scaleFactor);
        }

        /// <summary>
        /// Scales one control's font by the smaller of the two factors, so text never grows more
        /// than the tighter axis allows, then resets and scales the grid fonts and column widths of
        /// a DataGridView.
        /// </summary>
        public static void ScaleFont(Control ctrl, float sizeInPoints, SizeF scaleFactor)
        {
            float newFontSizePoints = sizeInPoints * Math.Min(scaleFactor.Width, scaleFactor.Height);
            // Example: 8.25pt with factors 1.5 x 0.8 gives 6.6pt, which is raised to the 7.25pt
            // minimum; 12pt with 1.25 x 1.5 gives 15pt.
            ctrl.Font = new Font(ctrl.Font.FontFamily, newFontSizePoints < 7.25f ? 7.25f : newFontSizePoints, ctrl.Font.Style);

            var dataGridView = ctrl as DataGridView;
            if (dataGridView != null)
            {
                // The grid cell fonts are rebuilt from a Verdana 9.75pt base scaled by the smaller
                // factor, not from the grid's current font, so repeated calls do not compound.
                Font font = dataGridView.RowsDefaultCellStyle.Font ;
                if (font == null)
                {
                    font = dataGridView.RowTemplate.DefaultCellStyle.Font;
                    if (font != null)
                    {
                        font = new Font("Verdana", 9.75f);
                        dataGridView.RowTemplate.DefaultCellStyle.Font = new Font(font.FontFamily,
                            font.SizeInPoints * Math.Min(scaleFactor.Width, scaleFactor.Height), font.Style);
                    }
                }
                else
                {
                    font = new Font("Verdana", 9.75f);
                    dataGridView.RowsDefaultCellStyle.Font = new Font(font.FontFamily,
                        font.SizeInPoints * Math.Min(scaleFactor.Width, scaleFactor.Height), font.Style);
                }

                // Column headers follow the same rule, but only when the header style already has
                // a font.
                font = dataGridView.ColumnHeadersDefaultCellStyle.Font;
                if (font != null)
                {
                    font = new Font("Verdana", 9.75f);
                    dataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(font.FontFamily,
                                font.SizeInPoints*Math.Min(scaleFactor.Width, scaleFactor.Height), font.Style);
                }

                try
                {
                    // Column widths use the width factor alone; for example, a 100px column at
                    // factor 1.5 becomes 150px, with the fraction truncated.
                    foreach (DataGridViewColumn column in dataGridView.Columns)
                    {
                        column.Width = (int)(column.Width * scaleFactor.Width);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Adds one message to the status popup, showing it owned by the main screen and creating
        /// it if needed.
        /// </summary>
        public void AddStatusMessage(string message)
        {
            // Invoke runs the call on the UI thread and waits for it, so callers on other threads
            // return only after the message has been added.
            if (_mainScreen.InvokeRequired)
            {
                _mainScreen.Invoke(new MessageDelegate(AddStatusMessage), message);
                return;                
            }

            if (_statusPopup == null)
            {                
                _statusPopup = new MessageListPopup();
                _statusPopup.FormClosed += _statusPopup_FormClosed;
            }

            // Carriage returns and line feeds become spaces, so each message stays on one line of
            // the list; for example "a\r\nb" becomes "a  b".
            message = message.Replace('\n', ' ');
            message = message.Replace('\r', ' ');

            if (!_statusPopup.Visible)
            {
                _statusPopup.Show(this._mainScreen);
            }
            _statusPopup.Add(message);
        }

        /// <summary>
        /// Array form of AddStatusMessage; it adds all lines at once and does not replace line
        /// breaks.
        /// </summary>
        public void AddStatusMessage(string[] message)
        {
            if (_mainScreen.InvokeRequired)
            {
                // The array is wrapped in an object array so that Invoke passes it as a single
                // argument rather than spreading its elements.
                _mainScreen.Invoke(new Action<string[]>(AddStatusMessage), new object[] { message });
                return;
            }

            if (_statusPopup == null)
            {
                _statusPopup = new MessageListPopup();
                _statusPopup.FormClosed += _statusPopup_FormClosed;
            }

            if (!_statusPopup.Visible)
            {
                _statusPopup.Show(this._mainScreen);
            }
            _statusPopup.AddRange(message);
        }

        /// <summary>
        /// Stores the update frequency in the user settings, where the preference file also records
        /// it; Convert.ToInt16 throws OverflowException for values outside the short range.
        /// </summary>
        public void SetIntervalToUpdateTrends(int interval)
        {
            UserSettings.Default.UpdateTrendsFreq = Convert.ToInt16(interval);
            _tmrUpdateGraphSignal.Interval = 500;
        }

        /// <summary>
        /// Rebuilds the UI from scratch. The main screen reloads, the popup closes, and every
        /// cached screen is unloaded, removed from the body and disposed; then the current screen
        /// is shown again, which builds a new instance.
        /// </summary>
        public void Reload()
        {
            _mainScreen.Reload();

            if (_screenWindow != null && _screenWindow.Visible)
            { _screenWindow.Close(); }

            // Keys are copied first because removing entries while enumerating the dictionary's
            // Keys would throw.
            List<string> lstKeys = new List<string>();

            lock (_screens)
            {
                foreach (string screenName in _screens.Keys)
                {
                    lstKeys.Add(screenName);
                }

                // Remove all views.
                foreach (string actScreenName in lstKeys)
                {
                    // Unload is called before the control leaves the body and is disposed, so the
                    // screen can release what it holds while still attached.
                    _screens[actScreenName].Unload();
                    
                    BaseScreen controlScreen = _screens[actScreenName] as BaseScreen;
                    _mainScreen.Body.Controls.Remove(controlScreen);
                    
                    _screens.Remove(actScreenName);                    
                    controlScreen.Dispose();
                }
            }

            // Show the current screen again.
            string screen = _actualScreenName;
            // Clearing the name makes ShowScreen treat the redisplay as a change, so it activates
            // the new instance, and the empty previous name keeps the history stacks as they are.
            _actualScreenName = string.Empty;
            ShowScreen(screen);
        }

        public void SetWindowTitle(string message)
        {
            SetWindowTitle(_mainScreen, message);
        }

        /// <summary>
        /// Builds the title from the entry assembly's version, the message, and the connection name
        /// and server address, in the form "Chemical Energy Control - Version v - message @ name
        /// (ip)".
        /// </summary>
        public static void SetWindowTitle(Form window, string message)
        {
            // GetEntryAssembly returns null when the process has no managed entry point, and then
            // the title is left unchanged.
            System.Reflection.Assembly assemblyExe = System.Reflection.Assembly.GetEntryAssembly();
            if (assemblyExe != null)
            {
                System.Reflection.AssemblyName assemblyName = assemblyExe.GetName();
                string strIP = string.Format(" @ {0} ({1})", UIClient.Instance.ConnectionName, UIClient.Instance.ServerIP);
                window.Text = "Chemical Energy Control - Version " + assemblyName.Version + " - " + message + strIP;
            }
        }

        /// <summary>
        /// Saves a screen's current state on request, in addition to the save ShowScreen makes when
        /// the screen is left; names that are not cached or screens without state are ignored.
        /// </summary>
        public void CreateMomento(string screenName)
        {
            lock (_screens)
            {
                if (_screens.ContainsKey(screenName))
                {
                    IView screen = _screens[screenName];
                    IViewState viewState = screen as IViewState;
                    if (viewState != null)
                    {
                        Util.SaveUserMemento(screenName, viewState.CreateMemento());
                    }
                }
            }
        }
        #endregion

        #region " Private Methods "

        /// <summary>
        /// Shows server messages in the status popup. The call is re-queued onto the UI thread
        /// first, and any failure is logged at alert level instead of reaching the client's event
        /// source.
        /// </summary>
        private void ProcessServerNotification(ServerNotifiedEventArgs e)
        {
            if (_mainScreen.InvokeRequired)
            {
                // BeginInvoke only queues the call, so the notifying thread does not wait for the
                // popup to update.
                _mainScreen.BeginInvoke(new ProcessServerNotificationDelegate(ProcessServerNotification), e);
                return;
            }
            try
            {
                string bindDataScreen = String.Empty;

                switch (e.Notice)
                {
                    case "SpreadMsg":
                    case "UpgradeMessage":
                    case "ServicesInfo":
                    case "ResourcesInfo":

                        // A message batch may come as a string array in AltTag; without one, the
                        // single message in TagPath is used. Other notices add nothing.
                        string[] arrMessages = e.AltTag as string[];

                        if (arrMessages != null)
                        {
                            foreach (string message in arrMessages)
                            {
                                AddStatusMessage(message);    
                            }
                        }
                        else
                        {
                            AddStatusMessage(e.TagPath);    
                        }
                        
                        break;
                }

                // As in the web notification handler, the notice is shown only once the form
                // exists, and bindDataScreen is still empty here.
                if (_mainScreen.Created)
                {
                    _mainScreen.ShowWebServerNotice(bindDataScreen);
                }    
            }
            catch(Exception ex)
            {
                Logger.Instance.Publish(Priority.Alert, DateTime.UtcNow, "UI.ScreenManager", ex, false, true);
            }
            

        }

        /// <summary>
        /// Reads the unit conversion XML from the user's application data folder, falling back to
        /// the copy next to the executable. It also sets the cached field, and when loading fails
        /// it logs an error and returns the field unchanged, which is null on first use.
        /// </summary>
        public UOMManager LoadUOMManager()
        {
            try
            {
                string xml = String.Empty;
                string path = Util.ApplicationDataPath + @"\UOMConvertion.xml";

                if (File.Exists(path))
                {
                    xml = File.ReadAllText(path);
                }
                else
                {
                    path = System.Windows.Forms.Application.StartupPath + @"\UOMConvertion.xml";
                    xml = File.ReadAllText(path);
                }

                _uomManager = new UOMManager(xml);
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.ScreenManager", "UOMConvertion could not be loaded.", ex);
            }

            return _uomManager;
        }

        /// <summary>
        /// Refreshes unit tags on every cached BaseScreen under the cache lock; it must run on the
        /// UI thread, which is why UIClient_UOMChanged marshals it.
        /// </summary>
        public void UpdateUOMTags()
        {
            lock (_screens)
            {
                foreach (var act in _screens)
                {
                    BaseScreen cscreen = act.Value as BaseScreen;
                    if (cscreen != null)
                    {
                        cscreen.UpdateUOMTags();
                    }
                }
            }
        }

        public void SaveVarsConfig(string xml)
        {
            SaveVarsConfig(xml, UIClient.Instance.PackageDefinitionIdx);
        }


        /// <summary>
        /// Writes the variable configuration to the user's application data folder, the local copy
        /// that LoadVarsConfig merges over the server copy; the cached managers are not reset here.
        /// A write failure is logged, not thrown.
        /// </summary>
        public void SaveVarsConfig(string xml, int uomIdx)
        {
            // uomIdx selects the file suffix from UIClient.UOMNames, so it must be a valid index
            // into that array.
            string fileName = string.Format(@"\BurnersVarsConfig{0}.xml", UIClient.UOMNames[uomIdx]);

            try
            {
                string path = Util.ApplicationDataPath + fileName;

                File.WriteAllText(path, xml);
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.ScreenManager", "VarsManager (" + fileName + ") could not be saved.", ex);
            }
        }

        /// <summary>
        /// Returns null on any read or parse failure after logging it, so callers check for null
        /// rather than catching.
        /// </summary>
        public IVarsManager LoadLocalVarsConfig(string path)
        {
            IVarsManager varsManager = null;
            try
            {
                string xml = File.ReadAllText(path);

                varsManager = new VarsManager(xml);
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Error, DateTime.UtcNow,"UI.ScreenManager", "VarsManager (" + path + ") could not be loaded.", ex.Message + ": " + ex.StackTrace, true, true, 1, true);
            }

            return varsManager;
        }

        /// <summary>
        /// Gets a base configuration from the web client's model for this name and unit suffix, or
        /// from the file beside the executable when the model is null, then looks for a local copy
        /// in application data. When both exist they are combined by AttachVarsManager; otherwise
        /// whichever exists is returned, or an empty manager when neither does.
        /// </summary>
        private IVarsManager LoadVarsConfig(string name, int uomIdx)
        {

            IVarsManager remConfig = null, localConfig = null;

            string confFile, localConfFile;
            string fileName = string.Format(@"\{0}{1}.xml", name, UIClient.UOMNames[uomIdx]);
            // A non-null model with an empty "XML" property gives no base configuration, and the
            // installed file is not tried in that case.
            Composite mem = WebClient.Instance.GetVarsConfigModel(name + UIClient.UOMNames[uomIdx]);

            if (mem != null)
            {
                string xml = (string)mem.Properties["XML"];

                if (!string.IsNullOrEmpty(xml))
                {
                    remConfig = new VarsManager(xml);    
                }
                    
            }
            else
            {
                confFile = System.Windows.Forms.Application.StartupPath + fileName;
                if (File.Exists(confFile)) { remConfig = LoadLocalVarsConfig(confFile); }
            }

            // The local copy is read from the same file name SaveVarsConfig writes to, under the
            // user's application data path.
            localConfFile = Util.ApplicationDataPath + fileName;
            if (File.Exists(localConfFile))
            {
                localConfig = LoadLocalVarsConfig(localConfFile);
            }

            // Combining happens on the base configuration, with the local one attached to it, so
            // local additions are layered over the shared definitions.
            if ((remConfig != null) && (localConfig != null))
            {
                return remConfig.AttachVarsManager(localConfig);
            }
            else
            {
                if (localConfig != null) { return localConfig; }
                if (remConfig != null) { return remConfig; }

                // The caller never receives null, so VarsManager and HeatTrendsVarsManager can
                // cache and use the result directly.
                return new VarsManager();
            }
        }

        public IVarsManager LoadVarsConfig(int uomIdx)
        {
            return LoadVarsConfig("BurnersVarsConfig", uomIdx);
        }

        public IVarsManager LoadHeatsTrendsVarsConfig(int uomIdx)
        {
            return LoadVarsConfig("BurnersHeatsTrendsVarsConfig", uomIdx);
        }

        public void SaveHeatsTrendsVarsConfig(string xml)
        {
            SaveHeatsTrendsVarsConfig(xml, UIClient.Instance.PackageDefinitionIdx);
        }

        /// <summary>
        /// Heat trend counterpart of SaveVarsConfig; it writes the local file that
        /// LoadHeatsTrendsVarsConfig reads back and merges.
        /// </summary>
        public void SaveHeatsTrendsVarsConfig(string xml, int uomIdx)
        {
            string fileName = string.Format(@"\BurnersHeatsTrendsVarsConfig{0}.xml", UIClient.UOMNames[uomIdx]);

            try
            {
                string path = Util.ApplicationDataPath + fileName;

                File.WriteAllText(path, xml);
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.ScreenManager", "VarsManager (" + fileName + ") could not be saved.", ex);
            }
        }

        /// <summary>
        /// The string overloads parse a style name from the preference file; an unknown or empty
        /// name is ignored and the current style stays.
        /// </summary>
        public void SetInputsVisualStyle(string strStyle)
        {
            try
            {
                WidgetStyle style = (WidgetStyle)Enum.Parse(typeof(WidgetStyle), strStyle);
                SetInputsVisualStyle(style);
            }
            catch { }
        }

        /// <summary>
        /// Input widgets share one static style, so the change applies to every screen, and the
        /// whole main form is repainted including its children.
        /// </summary>
        public void SetInputsVisualStyle(WidgetStyle style)
        {
            StringInput.VisualStyle = style;
            NumericInput.VisualStyle = style;
            ObjectStringAdapterInput.VisualStyle = style;
            _mainScreen.Invalidate(true);
        }

        public void SetOutputsVisualStyle(string strStyle)
        {
            try
            {
                WidgetStyle style = (WidgetStyle)Enum.Parse(typeof(WidgetStyle), strStyle);
                SetOutputsVisualStyle(style);
            }
            catch { }
        }

        /// <summary>
        /// Applies one style to all output display widgets and repaints the main form and its
        /// children.
        /// </summary>
        public void SetOutputsVisualStyle(WidgetStyle style)
        {
            StringDisplay.VisualStyle = style;
            NumericDisplay.VisualStyle = style;
            DateTimeDisplay.VisualStyle = style;
            ObjectStringAdapterDisplay.VisualStyle = style;
            _mainScreen.Invalidate(true);
        }

        public void SetGroupBoxVisualStyle(string strStyle)
        {
            try
            {
                WidgetStyle style = (WidgetStyle)Enum.Parse(typeof(WidgetStyle), strStyle);
                SetGroupBoxVisualStyle(style);
            }
            catch { }
        }

        /// <summary>
        /// The group box style is static, so existing and future screens share it.
        /// </summary>
        public void SetGroupBoxVisualStyle(WidgetStyle style)
        {
            CustomGroupBox.VisualStyle = style;
            _mainScreen.Invalidate(true);
        }

        public void SetChartsVisualStyle(string strStyle)
        {
            try
            {
                WidgetStyle style = (WidgetStyle)Enum.Parse(typeof(WidgetStyle), strStyle);
                SetChartsVisualStyle(style);
            }
            catch { }
        }

        /// <summary>
        /// Sets the shared chart panel style and repaints.
        /// </summary>
        public void SetChartsVisualStyle(WidgetStyle style)
        {
            GraphPanel.VisualStyle = style;
            _mainScreen.Invalidate(true);
        }

        /// <summary>
        /// Closes and disposes the main screen and the optional windows and stops the graph timer;
        /// the event subscriptions made in the constructor are not removed here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _mainScreen.Close();
                _mainScreen.Dispose();
                _tmrUpdateGraphSignal.Dispose();

                if (_helpWindow != null)
                {
                    _helpWindow.Dispose();
                }

                if (_screenWindow != null)
                {
                    _screenWindow.Close();
                    _screenWindow.Dispose();
                }

                if (_statusPopup != null)
                {
                    _statusPopup.Dispose();
                }

            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Signature used by ProcessServerNotification to re-queue itself onto the UI thread.
        /// </summary>
        private delegate void ProcessServerNotificationDelegate(ServerNotifiedEventArgs e);

        /// <summary>
        /// Saves the four default heat trend chart layouts on the server under names that are not
        /// yet stored, so user-edited layouts with the same names are kept. Each default is looked
        /// up in the dictionary by its fixed key.
        /// </summary>
        private void CheckDefaultUserPreferences()
        {
            List<string> savedPrefsList = new List<string>();

            // The defaults are built from HeatTrendsVarsManager, which loads the heat trend
            // configuration the first time this runs.
            Dictionary<string, Composite> heatsTrendsPencilSets = GetDefaultHeatsTrendsPencilSetCollections(HeatTrendsVarsManager);

            // Names saved in the "HeatsTrendsPencilSetCollections" category; a null or empty
            // result means none are saved, so all four defaults are written.
            string[] savedHeatsTrendsPencilSetCollections = WebClient.Instance.GetMementoNames("HeatsTrendsPencilSetCollections");
            if (savedHeatsTrendsPencilSetCollections != null && savedHeatsTrendsPencilSetCollections.Length > 0)
            {
                savedPrefsList.AddRange(savedHeatsTrendsPencilSetCollections);
            }

            if(!savedPrefsList.Contains("HeatSheet.BurnersEnergy")) 
            { 
                WebClient.Instance.SaveMemento("HeatsTrendsPencilSetCollections", "HeatSheet.BurnersEnergy", heatsTrendsPencilSets["HeatSheet.BurnersEnergy"]); 
            }
            
            if(!savedPrefsList.Contains("HeatSheet.CarbonEstimation")) 
            { 
                WebClient.Instance.SaveMemento("HeatsTrendsPencilSetCollections", "HeatSheet.CarbonEstimation", heatsTrendsPencilSets["HeatSheet.CarbonEstimation"]); 
            }
            
            if(!savedPrefsList.Contains("HeatSheet.Preheating")) 
            { 
                WebClient.Instance.SaveMemento("HeatsTrendsPencilSetCollections", "HeatSheet.Preheating", heatsTrendsPencilSets["HeatSheet.Preheating"]); 
            }

            if(!savedPrefsList.Contains("HeatSheet.Slag")) 
            { 
                WebClient.Instance.SaveMemento("HeatsTrendsPencilSetCollections", "HeatSheet.Slag", heatsTrendsPencilSets["HeatSheet.Slag"]); 
            }
            
        }

        /// <summary>
        /// Builds four chart mementos keyed by the heat sheet names CheckDefaultUserPreferences
        /// looks up, each a trend over "LocalTimestamp" with one pencil set per variable path.
        /// </summary>
        private static Dictionary<string, Composite> GetDefaultHeatsTrendsPencilSetCollections(IVarsManager varsManager)
        {        
            Dictionary<string, Composite> lst = new Dictionary<string, Composite>();
        
            
            PencilSetCollection psc = new PencilSetCollection();

            // Each variable is resolved by path through the given manager and drawn as a symbol
            // line trend with its own label and colour; kWhTon appears in all four layouts, always
            // in red.
            psc.Add(new PencilSet(varsManager.GetByPath("HeatStatus.kWhTon"), new Pencil[] { Pencil.CreateSymbolLineTrend("kWhTon", Color.Red) }));
            psc.Add(new PencilSet(varsManager.GetByPath("HeatStatus.POn"), new Pencil[] { Pencil.CreateSymbolLineTrend("POn", Color.Green) }));
            psc.Add(new PencilSet(varsManager.GetByPath("Burners.ConsTotGas"), new Pencil[] { Pencil.CreateSymbolLineTrend("ConsTotGas", Color.Orange) }));
            psc.Add(new PencilSet(varsManager.GetByPath("Burners.ConsTotO2"), new Pencil[] { Pencil.CreateSymbolLineTrend("ConsTotO2", Color.Violet) }));
            psc.Add(new PencilSet(varsManager.GetByPath("Burners.ConsTotCarbInj"), new Pencil[] { Pencil.CreateSymbolLineTrend("ConsTotCarbInj", Color.Turquoise) }));
            psc.Add(new PencilSet(varsManager.GetByPath("CarbEstim.FreeO2PerTon"), new Pencil[] { Pencil.CreateSymbolLineTrend("FreeO2PerTon", Color.Maroon) }));

            lst.Add("HeatSheet.BurnersEnergy", ChartMementoModel.CreateMemento("LocalTimestamp", ChartType.Trend, psc));

            psc = new PencilSetCollection();

            psc.Add(new PencilSet(varsManager.GetByPath("HeatStatus.kWhTon"), new Pencil[] { Pencil.CreateSymbolLineTrend("kWhTon", Color.Red) }));
            psc.Add(new PencilSet(varsManager.GetByPath("HeatStatus.POn"), new Pencil[] { Pencil.CreateSymbolLineTrend("POn", Color.SteelBlue) }));
            psc.Add(new PencilSet(varsManager.GetByPath("Burners.ConsTotGas"), new Pencil[] { Pencil.CreateSymbolLineTrend("ConsTotGas", Color.Chocolate) }));
            lst.Add("HeatSheet.CarbonEstimation", ChartMementoModel.CreateMemento("LocalTimestamp", ChartType.Trend, psc));

            psc = new PencilSetCollection();

            psc.Add(new PencilSet(varsManager.GetByPath("Energy.GasPreheat"), new Pencil[] { Pencil.CreateSymbolLineTrend("GasPreheat", Color.Cyan) }));
            psc.Add(new PencilSet(varsManager.GetByPath("Energy.PreheatTime"), new Pencil[] { Pencil.CreateSymbolLineTrend("PreheatTime", Color.ForestGreen) }));
            psc.Add(new PencilSet(varsManager.GetByPath("HeatStatus.kWhTon"), new Pencil[] { Pencil.CreateSymbolLineTrend("kWhTon", Color.Red) }));

            lst.Add("HeatSheet.Preheating", ChartMementoModel.CreateMemento("LocalTimestamp", ChartType.Trend, psc));

            psc = new PencilSetCollection();

            psc.Add(new PencilSet(varsManager.GetByPath("SlagAnalysis.B3RatioActual"), new Pencil[] { Pencil.CreateSymbolLineTrend("B3RatioActual", Color.Gold) }));
            psc.Add(new PencilSet(varsManager.GetByPath("SlagAnalysis.FeO"), new Pencil[] { Pencil.CreateSymbolLineTrend("FeO", Color.Purple) }));
            psc.Add(new PencilSet(varsManager.GetByPath("HeatStatus.kWhTon"), new Pencil[] { Pencil.CreateSymbolLineTrend("kWhTon", Color.Red) }));
            psc.Add(new PencilSet(varsManager.GetByPath("SlagAnalysis.MgOSatDiff"), new Pencil[] { Pencil.CreateSymbolLineTrend("MgOSatDiff", Color.Lime) }));
            psc.Add(new PencilSet(varsManager.GetByPath("HeatStatus.POn"), new Pencil[] { Pencil.CreateSymbolLineTrend("POn", Color.Green) }));

            // The Slag layout mixes slag analysis values with the kWhTon and POn heat values,
            // giving five trends in total.
            lst.Add("HeatSheet.Slag", ChartMementoModel.CreateMemento("LocalTimestamp", ChartType.Trend, psc));

            return lst;
        }

        #endregion
    }
}
