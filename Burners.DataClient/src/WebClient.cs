using System;
using System.Collections.Generic;
using System.Text;
using System.Timers;
using System.Threading;
using System.Net;
using System.IO;
using Burners.Diagnostics;
using LogProcessor.Core;
using System.Collections;
using System.Configuration;
using Burners.LogPackage;
using Kernel.Message;
using Burners.Data.Messaging;
using CommonUtilities.UOM;
using Burners.Data.DataAccess;
using Burners.Model;
using System.Windows.Forms;
using System.Globalization;

namespace Burners.DataClient
{
    /// <summary>
    /// Singleton client over three SOAP proxies: configuration, heat logs and event logs. It tracks
    /// connectivity with a periodic ping and reports changes and async results through
    /// WebServerNotified.
    /// </summary>
    public class WebClient : IDisposable
    {
        #region WWW constants
        /// <summary>
        /// Ping period in milliseconds. 10000 is one ping every 10 s.
        /// </summary>
        public const int PingRate = 10000;
        #endregion
        #region Singleton implementation
        /// <summary>
        /// Created eagerly when the type is first used. The constructor starts the ping timer at
        /// once, before Connect has set any URL.
        /// </summary>
        private static WebClient _instance = new WebClient();
        /// <summary>
        /// The constructor has no access modifier, so it is private and only the static _instance
        /// initializer creates an object. Instance field initializers such as the three proxies run
        /// before this body, so the proxies already exist when their completion events are
        /// subscribed below.
        /// </summary>
        WebClient()
        {
            // Starts disconnected, so the first successful ping, from Connect or from the timer,
            // raises a "Connect" notice through SetConnected.
            _connected = false;
            // The timer field is declared in the IDisposable region further down but is created
            // here, so it exists for the whole life of the singleton and Dispose can stop it.
            _tmrPing = new System.Timers.Timer();
            _tmrPing.Interval = PingRate;
            // The handler is attached before Start, so the first tick already reaches
            // _tmrPing_Elapsed. System.Timers.Timer repeats by default, so ticks continue every
            // Interval until the timer is disabled.
            _tmrPing.Elapsed += new ElapsedEventHandler(_tmrPing_Elapsed);
            // Until Connect runs, ticks ping whatever URL the configuration proxy was built with.
            // A failure at that point is silent because _connected is still false, while a success
            // already flips the state to connected.
            _tmrPing.Start();
            #region ConfigurationService subscriptions
            // Async completions are wired once here, for the lifetime of the singleton.
            _configuration.GetModelCompleted += new Burners.DataClient.ConfigurationService.GetModelCompletedEventHandler(Configuration_GetModelCompleted);
            #endregion
            #region HeatLogs subscriptions
            // Every async call made on the heat-logs proxy (package requests, cost recalculation,
            // both reprocess variants and the process-status poll) reports back through one of
            // these handlers. The event-logs proxy gets none because this class calls it only
            // synchronously.
            _heatLogs.GetHeatLogPackagesCompleted += new Burners.DataClient.HeatLogsService.GetHeatLogPackagesCompletedEventHandler(HeatLogs_GetHeatLogPackagesCompleted);
            _heatLogs.RecalculateOperationCostsCompleted += new Burners.DataClient.HeatLogsService.RecalculateOperationCostsCompletedEventHandler(_heatLogs_RecalculateOperationCostsCompleted);
            _heatLogs.ProcessExternalLogsCompleted += new Burners.DataClient.HeatLogsService.ProcessExternalLogsCompletedEventHandler(_heatLogs_ProcessExternalLogsCompleted);
            _heatLogs.ProcessExternalLogsFromCompleted += new Burners.DataClient.HeatLogsService.ProcessExternalLogsFromCompletedEventHandler(_heatLogs_ProcessExternalLogsFromCompleted);
            _heatLogs.GetAllAsyncProcStatusCompleted += new Burners.DataClient.HeatLogsService.GetAllAsyncProcStatusCompletedEventHandler(_heatLogs_GetAllAsyncProcStatusCompleted);
            #endregion
        }

        /// <summary>
        /// Always returns the one object created by the static initializer. The runtime runs that
        /// initializer once per type, so callers on any thread see the same client, including after
        /// Dispose.
        /// </summary>
        public static WebClient Instance
        {
            get
            {
                return _instance;
            }
        }
        #endregion
        #region Private Members...
        string _webServerHost;
        /// <summary>
        /// After construction it changes only through SetConnected, which is called from Connect on
        /// the caller's thread and from timer ticks on pool threads.
        /// </summary>
        bool _connected;
        /// <summary>
        /// When unset, tables and packages keep the server's units.
        /// </summary>
        UOMManager _uomManager;
        /// <summary>
        /// Used with _uomManager and the UI package definition to pick target units in the table
        /// converters, and attached to every time package handed out. When unset, conversion is
        /// skipped entirely.
        /// </summary>
        IVarsManager _varsManager;
        #region Services Instances
        /// <summary>
        /// Besides serving configuration calls, this proxy object is the lock that keeps timer
        /// pings from overlapping in _tmrPing_Elapsed. Connect's own ping does not take that lock.
        /// </summary>
        ConfigurationService.Configuration _configuration = new Burners.DataClient.ConfigurationService.Configuration();
        /// <summary>
        /// Gets a 60 s timeout in Connect and carries every async operation this class starts.
        /// </summary>
        HeatLogsService.HeatLogs _heatLogs = new Burners.DataClient.HeatLogsService.HeatLogs();
        /// <summary>
        /// Only synchronous water-leak, slag-sample and carbon-estimation calls go through this
        /// proxy.
        /// </summary>
        EventLogsService.EventLogs _eventLogs = new Burners.DataClient.EventLogsService.EventLogs();
        #endregion
        #endregion
        #region Public Members...
        /// <summary>
        /// Used as the user state of RequestModel(name, callback). Configuration_GetModelCompleted
        /// invokes it with the returned model's name and the unserialized model when the name-based
        /// branch does not apply.
        /// </summary>
        public delegate void GetModelCallBack(string name, Composite model);
        /// <summary>
        /// Set once by Dispose(bool), so a second Dispose or the finalizer after Dispose does no
        /// further work.
        /// </summary>
        bool disposed = false;
        #endregion
        #region Public Events exposed to Subscribers
        /// <summary>
        /// Raised from timer pool threads for "Connect" and from async completion handlers for the
        /// other notices. Most raise with this object as sender, but "TrendsReceived" passes the
        /// proxy that completed the call.
        /// </summary>
        public event ServerNotifiedEventHandler WebServerNotified;
        #endregion
        #region Public Properties
        /// <summary>
        /// Reflects the last state set by Connect or by a ping tick, so it can lag by up to one
        /// PingRate interval after the server goes down or comes back.
        /// </summary>
        public bool Connected
        {
            get
            {
                return _connected;
            }
        }

        /// <summary>
        /// Setting this affects only tables and packages fetched afterwards. Results already handed
        /// out keep the units they were converted to.
        /// </summary>
        public UOMManager UOMManager
        {
            get
            {
                return _uomManager;
            }
            set
            {
                _uomManager = value;
            }
        }

        /// <summary>
        /// Setting this affects only later conversions and packages, like UOMManager. Both must be
        /// set for ConvertTable to do anything.
        /// </summary>
        public IVarsManager VarsManager
        {
            get
            {
                return _varsManager;
            }
            set
            {
                _varsManager = value;
            }
        }
        #endregion
        #region Public Connection mechanism
        /// <summary>
        /// Can be called again at any time. Each call re-reads ServerIP and rebuilds the three URLs
        /// from their current paths, so repeated calls with the same setting give the same URLs.
        /// The result is the state after the synchronous ping.
        /// </summary>
        public bool Connect()
        {
            try
            {
                // The setting is inserted verbatim, so a value that already carries a port suffix
                // keeps its port in every URL built below.
                _webServerHost = Burners.DataClient.Properties.Settings.Default.ServerIP;
                // Only the path of each proxy's current URL is kept. The host is replaced by the
                // configured server IP over plain http, so the endpoint path set in the proxy
                // stays authoritative.
                Uri uri = new Uri(_configuration.Url);
                // Timeouts are in milliseconds. Heat-log calls get 60 s because they move larger
                // tables and packages than configuration and event calls, which get 30 s.
                _configuration.Timeout = 30000;
                _configuration.Url = "http://" + _webServerHost + uri.AbsolutePath;

                // Reads the heat-logs URL after the configuration proxy has already been updated,
                // so a failure here leaves the first proxy pointing at the new host and the others
                // at their old one.
                uri = new Uri(_heatLogs.Url);
                _heatLogs.Timeout = 60000;
                _heatLogs.Url = "http://" + _webServerHost + uri.AbsolutePath;

                // Same path-keeping rewrite for the event-logs proxy, with the shorter 30 s
                // timeout.
                uri = new Uri(_eventLogs.Url);
                _eventLogs.Timeout = 30000;
                _eventLogs.Url = "http://" + _webServerHost + uri.AbsolutePath;

                // The loggers are pointed at the same host, so diagnostics and alarms go to the
                // server this client talks to.
                Logger.Instance.WebServerHost = _webServerHost;
                // Set after all three proxies have been rewritten, so a failure in any URL step
                // above leaves both loggers on their previous host.
                Burners.Alarms.AlarmsLogger.Instance.WebServerHost = _webServerHost;

                // Interval and Enabled are reapplied on every call, so periodic pinging is on
                // after Connect reaches this point.
                _tmrPing.Interval = PingRate;
                _tmrPing.Enabled = true;

                // A synchronous ping decides the result of Connect. Any failure in the steps
                // above, including a bad ServerIP, also ends in the disconnected state.
                _configuration.Ping(BitConverter.GetBytes((Int16)32767));
                // Raises the "Connect" notice only if the client was not already marked connected,
                // for example when a timer ping succeeded first.
                SetConnected(true);
            }
            catch (Exception)
            {
                // The exception is not logged here. Callers learn of the failure only through the
                // false return and, on a real change, the "Connect" notice.
                SetConnected(false);
            }
            // Returns the field rather than a local result, so a timer tick that changed the state
            // in the meantime is reflected.
            return _connected;
        }
        #endregion
        #region Public Methods

        #region Public Model management
        #region Get Methods
        /// <summary>
        /// Delegates with an empty postfix, which GetXMLMap(string) documents as the default map.
        /// </summary>
        public string GetXMLMap()
        {
            return GetXMLMap(string.Empty);
        }

        /// <summary>
        /// There is no try block, so any proxy or SOAP exception reaches the caller.
        /// </summary>
        public string GetXMLMap(string postfix)
        {
            // An empty postfix asks for the default map.
            return ((ConfigurationService.Configuration)_configuration).GetSpecificXMLMap(postfix);
        }

        /// <summary>
        /// Returns null both when the server returns null and when any call fails, so a null result
        /// alone does not tell the caller which case occurred.
        /// </summary>
        public string GetDefaultVarsConfig(string postfix)
        {
            try
            {
                return _configuration.GetDefaultVarsConfig(postfix);
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                // The SOAP fault with this text means the server has no such web method. It is
                // logged at priority None as a capability gap, not as an error. All other SOAP
                // faults are also logged at None, and non-SOAP failures at High.
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    // Missing-method entries are published under the source "HMI.WebClient", with
                    // display and archive flags taken from DiagnosticsConfiguration for priority
                    // None. Every other failure in this class uses "UI.WebClient". The same
                    // two-branch pattern repeats in most wrappers below.
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetDefaultVarsConfig does not exists in Web Server.",  sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);                    
                }
            }
            catch (Exception ex)
            {
                // Non-SOAP failures, such as a timeout or an unreachable host, are logged at High
                // priority, unlike the None priority used for SOAP faults.
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetDefaultVarsConfig", ex);
            }

            return null;            
        }        

        /// <summary>
        /// There is no try block, so transport and SOAP failures reach the caller.
        /// </summary>
        public string[] GetMementoNames(string source)
        {
            return _configuration.GetMomentoNames(source);
        }

        /// <summary>
        /// A null buffer from the server gives null. Exceptions from the call or from unserializing
        /// reach the caller.
        /// </summary>
        public Composite GetMemento(string source, string name)
        {
            byte[] buff = _configuration.GetMomento(source, name);
            if (buff != null)
            {
                Composite c = MessageHandler.Unserialize(buff);
                return c;
            }
            return null;
        }

        /// <summary>
        /// Success means only that the service call returned without an exception. Any failure,
        /// including one in serializing the memento, is logged at High and gives false.
        /// </summary>
        public bool SaveMemento(string source, string name, Composite memento)
        {
            try
            {
                _configuration.SaveMomento(source, name, MessageHandler.Serialize(memento));
                return true;
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "WebClient.SavePencilSetCollection", ex);
                return false;
            }
        }

        /// <summary>
        /// The message is empty on success and on the built-in-set refusal path it is set before
        /// any server call, so the server never sees such a request.
        /// </summary>
        public bool DeleteMemento(string source, string name, out string message)
        {
            message = string.Empty;

            // The built-in pencil sets of the heats-trends source are protected on the client
            // before any server call. Names are compared exactly and are case-sensitive.
            if (source == "HeatsTrendsPencilSetCollections")
            {
                // The protected names are rebuilt on each call. Other sources, and other names in
                // this source, go straight to the server.
                List<string> lstString = new List<string>(new string[] {
                    "HeatSheet.BurnersEnergy", "HeatSheet.CarbonEstimation", "HeatSheet.Preheating", "HeatSheet.Slag"
                });
                if (lstString.Contains(name))
                {
                    message = "System's pencil set can´t be deleted.";
                    return false;
                }
            }

            // A false result from the server becomes a user-facing message. Exceptions from the
            // call are not caught here.
            if (!_configuration.DeleteMemento(source, name))
            {
                // The message names the memento and points the user to diagnostics, because this
                // method itself logs nothing.
                message = name + " could not be deleted. See diagnostics for more information.";
                return false;
            }
            return true;
        }


        /// <summary>
        /// A synchronous fetch that only returns the model. Unlike RequestModel, it does not update
        /// ModelManager or raise "ModelUpdated".
        /// </summary>
        public Composite GetModel(string name)
        {
            byte[] buff = _configuration.GetModel(name);
            // Unlike GetMemento, a null buffer is not checked before unserializing, and exceptions
            // from the service reach the caller.
            Composite c = MessageHandler.Unserialize(buff);
            return c;
        }
        #endregion

        #region Set Methods
        /// <summary>
        /// Returns the server's own success flag. Exceptions from serializing or from the call
        /// reach the caller.
        /// </summary>
        public bool SaveModel(string name, Composite model)
        {
            return _configuration.SaveModel(name, MessageHandler.Serialize(model));
        }

        /// <summary>
        /// Returns false when the server reports failure and after any logged exception, so callers
        /// cannot tell a refusal from a transport error.
        /// </summary>
        public bool SaveVarsConfigModel(string name, Composite model)
        {
            try
            {
                return _configuration.SaveVarsConfigModel(name, MessageHandler.Serialize(model));
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetVarsConfigModel does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetVarsConfigModel", ex);
            }

            return false;
        }
        #endregion

        #region Requesting Methods
        public void RequestModel(string name)
        {
            // The name doubles as the user state, which the completion handler matches against the
            // returned model name.
            _configuration.GetModelAsync(name, name);
        }

        /// <summary>
        /// The delegate is the user state, so its name-based check in the completion handler fails
        /// and the callback branch runs.
        /// </summary>
        public void RequestModel(string name, GetModelCallBack callback)
        {
            // The callback is invoked from the completion handler, not by this method.
            _configuration.GetModelAsync(name, callback);
        }

        /// <summary>
        /// Runs when the configuration proxy raises GetModelCompleted. Errors are logged and end
        /// the handler, and a null Result, or a model that unserializes to null, also ends it
        /// without notice.
        /// </summary>
        void Configuration_GetModelCompleted(object sender, Burners.DataClient.ConfigurationService.GetModelCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "WebClient.RequestModel", e.Error);
                return;
            }

            if (e.Result != null)
            {
                try
                {
                    byte[] buff = e.Result;
                    // The live model comes from this unserialize, and the "Edit." copy below comes
                    // from a second unserialize of the same bytes, so the two are separate
                    // objects.
                    Composite model = MessageHandler.Unserialize(buff);

                    if (model != null)
                    {
                        // The request sends its state as either the model name
                        // (RequestModel(name)) or a callback delegate. A delegate's ToString is
                        // its type name, so this equality selects the name-based path, and
                        // anything else falls to the callback branch.
                        if (model.Name.Equals(e.UserState.ToString()))
                        {
                            // The live model is replaced and its children are notified before any
                            // "Edit." copy. The "ModelUpdated" notification is raised last, once
                            // both are consistent.
                            ModelManager.Instance.SetValue(model.Name, model);
                            ModelManager.Instance.ForceNotifyChilds(model.Name);

                            string editName = "Edit." + model.Name;
                            // The edit copy is refreshed only if someone already created it. This
                            // method never creates one.
                            if (ModelManager.Instance.Contains(editName))
                            {
                                // Replacing the edit copy discards any unsaved changes in it and
                                // brings it back in line with the server.
                                ModelManager.Instance.SetValue(editName, MessageHandler.Unserialize(buff));
                                ModelManager.Instance.ForceNotifyChilds(editName);
                            }
                            // The model name travels as the notice path, so subscribers can tell
                            // which model changed.
                            RiseWebServerNotification("ModelUpdated", model.Name);
                        }
                        else
                        {
                            // When the state is a name that does not match the returned model's
                            // name, this cast yields null and the result is dropped without
                            // notice.
                            GetModelCallBack callback = e.UserState as GetModelCallBack;
                            // The callback runs inside this try block, so an exception thrown by
                            // the caller's code is logged as a RequestModel failure instead of
                            // reaching the proxy.
                            if (callback != null)
                                callback(model.Name, model);                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "WebClient.RequestModel", ex);                    
                }
            }
        }

        /// <summary>
        /// There is no try block, so SOAP and transport exceptions from the reset reach the caller.
        /// A false reply leaves the client model unchanged and raises nothing.
        /// </summary>
        public void ResetModel(string name)
        {
            // A reload is requested only after a successful reset. The new model then arrives
            // asynchronously through Configuration_GetModelCompleted.
            if (_configuration.ResetModel(name))
            {
                RequestModel(name);
            }
        }

        /// <summary>
        /// Returns null after any logged failure, and whatever Unserialize gives for the returned
        /// buffer otherwise, since the buffer is not checked for null first.
        /// </summary>
        public Composite GetVarsConfigModel(string name)
        {
            Composite model = null;

            try
            {
                byte[] buff = _configuration.GetVarsConfigModel(name);
                model = MessageHandler.Unserialize(buff);
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetVarsConfigModel does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetVarsConfigModel", ex);
            }

            return model;
        }

        /// <summary>
        /// Always returns a list, never null. It is empty when the server sends nothing or the call
        /// fails. If a cast fails partway, the profiles already added are kept and returned.
        /// </summary>
        public List<Composite> ListAnalysisProfiles()
        {
            List<Composite> profiles = new List<Composite>();

            try
            {
                byte[] buff = _configuration.ListAnalysisProfiles();
                if (buff != null)
                {
                    Composite c = MessageHandler.Unserialize(buff);
                    // Each direct child of the returned composite is treated as one profile. A
                    // child that is not a Composite throws InvalidCastException, which the general
                    // catch below logs at High.
                    foreach (FrameBase fb in c)
                        profiles.Add((Composite)fb);
                }
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "ListAnalysisProfiles does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On ListAnalysisProfiles", ex);
            }

            return profiles;
        }

        /// <summary>
        /// Returns null when the server has no such profile, sends a null buffer, or the call
        /// fails.
        /// </summary>
        public Composite GetAnalysisProfile(string name)
        {
            Composite profile = null;
            try
            {
                byte[] buff = _configuration.GetAnalysisProfile(name);
                if (buff != null)
                    profile = MessageHandler.Unserialize(buff);
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetAnalysisProfile does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetAnalysisProfile", ex);
            }

            return profile;
        }

        /// <summary>
        /// Returns true only when serializing and saving both finished without an exception.
        /// </summary>
        public bool SaveAnalysisProfile(string name, Composite profile, out string message)
        {
            message = null;
            try
            {
                byte[] buff = MessageHandler.Serialize(profile);
                _configuration.SaveAnalysisProfile(name, buff);
                return true;
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "SaveAnalysisProfile does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                    // A missing server method gives a fixed message. Other SOAP faults pass the
                    // fault text, and other exceptions leave the message null.
                    message = "Function not supported by the WebServer.";
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                    message = sex.Message;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On SaveAnalysisProfile", ex);
            }

            return false;
        }

        /// <summary>
        /// No result is reported. Failures are only logged, so callers that need confirmation must
        /// list the profiles again.
        /// </summary>
        public void DeleteAnalysisProfile(string name)
        {
            try
            {
                _configuration.DeleteAnalysisProfile(name);
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "DeleteAnalysisProfile does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On DeleteAnalysisProfile", ex);
            }
        }

        /// <summary>
        /// Returns the server's configuration text, or null after any logged failure.
        /// </summary>
        public string GetLogProcessorConfiguration()
        {
            try
            {
                // Both calls pass null as the second service argument.
                return _configuration.GetLogProcessorConfiguration(null);
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetLogProcessorConfiguration does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetHeatSheetTableWithExternals", ex);
            }
            return null;
        }

        /// <summary>
        /// Returns true whenever the call did not throw, regardless of what the server did with the
        /// XML.
        /// </summary>
        public bool SaveLogProcessorConfiguration(string xml)
        {
            try
            {
                _configuration.SaveLogProcessorConfiguration(xml, null);
                return true;
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "SaveLogProcessorConfiguration does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetHeatSheetTableWithExternals", ex);
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Exceptions from Convert.ToDateTime are not caught here, so an unconvertible value
        /// reaches the caller. A value that is already a DateTime keeps its ticks and only has its
        /// kind relabelled.
        /// </summary>
        public bool TryGetDateTimeSystemStateValue(string key, out DateTime dt)
        {
            // A null here means the server returned null or GetSystemStateValue logged a failure,
            // and both paths lead to the false result below.
            object value = GetSystemStateValue(key);
            if (value != null)
            {
                // The value is parsed with the invariant culture so the server's format does not
                // depend on the client locale, then tagged as UTC. On failure the out value is
                // today's local date, not MinValue.
                dt = DateTime.SpecifyKind(Convert.ToDateTime(value, System.Globalization.CultureInfo.InvariantCulture), DateTimeKind.Utc);
                return true;
            }

            dt = DateTime.Today;
            return false;
        }

        /// <summary>
        /// Returns the server's value as-is, or null when the key has no value or any call fails.
        /// </summary>
        public object GetSystemStateValue(string key)
        {
            try
            {
                return _configuration.GetSystemStateValue(key);
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetSystemStateValue does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetSystemStateValue", ex);
            }
            return null;
        }
        #endregion

        #region Heat Logs management
        /// <summary>
        /// The package is returned as raw bytes, without unserializing, so callers must turn it
        /// into a package themselves and no unit or vars manager is attached.
        /// </summary>
        public byte[] GetLastHeatLogPackage()
        {
            try
            {
                return _heatLogs.GetLastHeatLogPackage();
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetLastHeatLogPackage does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetLastHeatLogPackage", ex);
            }
            return null;
        }

        /// <summary>
        /// There is no try block, so a failure to start the call reaches the caller, while failures
        /// of the call itself arrive in the completion handler.
        /// </summary>
        public void RequestHeatLogPackage(DateTime utcFrom, DateTime utcTo)
        {
            // A fresh Guid is the user state so that overlapping requests do not collide. The
            // result arrives through HeatLogs_GetHeatLogPackagesCompleted as a "TrendsReceived"
            // notification.
            _heatLogs.GetHeatLogPackagesAsync(utcFrom, utcTo, Guid.NewGuid());
        }

        void HeatLogs_GetHeatLogPackagesCompleted(object sender, Burners.DataClient.HeatLogsService.GetHeatLogPackagesCompletedEventArgs e)
        {
            // A cancelled call ends here before the error check, so cancellations are never
            // logged.
            if (e.Cancelled)
                return;

            // Package-request errors are logged at priority None, lower than the other async
            // errors in this class.
            if (e.Error != null)
            {
                Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", e.Error);
                return;
            }

            // Nothing is deserialized when there are no subscribers, because the merged package
            // would have no consumer.
            if (e.Result != null && WebServerNotified != null)
            {
                // Stays null until the first buffer unserializes. An empty Result array therefore
                // ends with no notice at all.
                ITimePackage resultPack = null;
                foreach (byte[] buff in e.Result)
                {
                    try
                    {
                        // The first buffer becomes the result package. Each later one is wrapped,
                        // merged into it, and its wrapper is disposed right after the merge. A
                        // buffer that fails drops the whole result, so nothing partial is handed out.
                        if (resultPack == null)
                            resultPack = new TimePackage(MessageHandler.Unserialize(buff));
                        else
                            using (ITimePackage pack = new TimePackage(MessageHandler.Unserialize(buff)))
                                resultPack.Add(pack);
                    }
                    catch (Exception ex)
                    {
                        if (resultPack != null)
                            resultPack.Dispose();
                        // Clearing the reference after disposal keeps the check below from sending
                        // a disposed package.
                        resultPack = null;
                        Logger.Instance.Publish(Priority.Max, DateTime.UtcNow, "UI.WebClient", "Could not add data to resultant package", ex);
                        break;
                    }
                }

                if (resultPack != null)
                {
                    // The unit and variable managers are attached to the merged package before it
                    // is handed out, so receivers see values with the user's settings.
                    resultPack.UOMManager = UOMManager;
                    resultPack.VarsManager = VarsManager;
                    // Raised directly rather than through RiseWebServerNotification, with the
                    // completing proxy as sender instead of this object.
                    WebServerNotified(sender, new ServerNotifiedEventArgs("TrendsReceived", string.Empty, resultPack));
                }
            }
        }

        /// <summary>
        /// There is no try around the service calls, so their exceptions reach the caller. A buffer
        /// that fails to unserialize or merge is only logged and skipped, unlike the async path,
        /// which drops the whole result. With three buffers where the second fails, the result
        /// holds the first and third.
        /// </summary>
        public Burners.LogPackage.ITimePackage GetHeatLogPackage(DateTime utcStartTime, DateTime utcEndTime)
        {
            ITimePackage resultPack = null;
            ArrayList buffList = new ArrayList();
            // DateTime.MinValue as the end time means "single package at the start time" instead
            // of a range query.
            if (utcEndTime != DateTime.MinValue)
                buffList.AddRange(_heatLogs.GetHeatLogPackages(utcStartTime, utcEndTime));
            else
                buffList.Add(_heatLogs.GetHeatLogPackage(utcStartTime));

            // Range calls can return several buffers, and single-timestamp calls add exactly one,
            // which may be null.
            foreach (byte[] buff in buffList)
            {
                try
                {
                    // Null buffers are skipped only while no package exists yet. After that, every
                    // buffer goes to Add as it is.
                    if (resultPack == null)
                    {
                        if (buff != null)
                            resultPack = new TimePackage(MessageHandler.Unserialize(buff));
                    }
                    else
                    {
                        resultPack.Add(MessageHandler.Unserialize(buff));
                    }
                }
                catch (Exception ex)
                {
                    // The message includes both bounds, and the MinValue end time of a
                    // single-package request shows up as its default string.
                    Logger.Instance.Publish(Priority.Max, DateTime.UtcNow, "UI.WebClient", "Could not add data to resultant package for date between " + utcStartTime.ToString() + " and " + utcEndTime.ToString(), ex);
                }
            }

            // Null when no buffer unserialized, for example when the single-package call returned
            // null.
            if (resultPack != null)
            {
                resultPack.UOMManager = UOMManager;
                resultPack.VarsManager = VarsManager;
            }
            return resultPack;
        }

        /// <summary>
        /// True means only that a heat sheet with StartTime and EndTime was found. The pack can
        /// still be null if no log data exists for that span.
        /// </summary>
        public bool GetHeatLogPackage(DateTime timestamp, out Composite model, out ITimePackage pack)
        {
            pack = null;
            // Goes through Instance, which is this same object because the class is a singleton.
            model = Instance.GetHeatSheet(timestamp);
            // A heat sheet missing either property yields false with the model still set, so
            // callers can show the sheet without trend data.
            if (model != null && model.Properties.ContainsKey("StartTime") && model.Properties.ContainsKey("EndTime"))
            {
                // Stored times come back without a kind, so they are marked UTC before being used
                // as query bounds. The server API is called with UTC values throughout.
                DateTime startTime = DateTime.SpecifyKind((DateTime)model.Properties["StartTime"], DateTimeKind.Utc);
                DateTime endTime = DateTime.SpecifyKind((DateTime)model.Properties["EndTime"], DateTimeKind.Utc);
                pack = GetHeatLogPackage(startTime, endTime);
                // Passing the heat's EndTime, which is never MinValue for a real heat, selects the
                // range query in GetHeatLogPackage.
                return true;
            }
            return false;
        }


        /// <summary>
        /// The same flow as the timestamp overload, but the heat sheet is looked up by heat number.
        /// </summary>
        public bool GetHeatLogPackage(long heatNumber, out Composite model, out ITimePackage pack)
        {
            pack = null;
            model = Instance.GetHeatSheet(heatNumber);
            if (model != null && model.Properties.ContainsKey("StartTime") && model.Properties.ContainsKey("EndTime"))
            {
                DateTime endTime = DateTime.SpecifyKind((DateTime)model.Properties["EndTime"], DateTimeKind.Utc);
                DateTime startTime = DateTime.SpecifyKind((DateTime)model.Properties["StartTime"], DateTimeKind.Utc);
                pack = GetHeatLogPackage(startTime, endTime);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Discards the heat-sheet model and returns only the package, or null when the heat or its
        /// times are missing.
        /// </summary>
        public Burners.LogPackage.ITimePackage GetHeatLogPackage(long heatNumber)
        {
            Composite model;
            ITimePackage pack;
            if (GetHeatLogPackage(heatNumber, out model, out pack))
                return pack;
            return null;
        }
        
        /// <summary>
        /// "*" asks for all heat-log columns.
        /// </summary>
        public Table GetHeatSheetTable(DateTime utcFrom, DateTime utcTo)
        {
            return GetHeatSheetTable("*", utcFrom, utcTo);
        }

        /// <summary>
        /// Heats that only partly overlap the range are excluded by default.
        /// </summary>
        public Table GetHeatSheetTable(string fieldNames, DateTime utcFrom, DateTime utcTo)
        {
            return GetHeatSheetTable(fieldNames, utcFrom, utcTo, false);
        }

        /// <summary>
        /// There is no try block, so SOAP and transport failures reach the caller. A null buffer
        /// gives null, while an empty table is returned as an empty Table.
        /// </summary>
        public Table GetHeatSheetTable(string fieldNames, DateTime utcFrom, DateTime utcTo, bool partialInclusive)
        {
            Table t = new Table();
            byte[] b = _heatLogs.GetHeatLogTableByTimeSpanPartialInclusive(fieldNames, utcFrom, utcTo, partialInclusive);
            if (b == null)
                return null;
            // The table is filled from a stream over the reply bytes and then converted in place.
            t.Unserialize(new System.IO.MemoryStream(b));
            ConvertTable(t, HeatSheetModel.ColumnPath);
            return t;
        }

        /// <summary>
        /// Only columns named in HeatSheetModel.ColumnPath get a unit change. External columns
        /// outside that map are still forced to double by ConvertTable but keep the server's units.
        /// </summary>
        public Table GetHeatSheetTableWithExternals(string heatColumns, string externalColumns, DateTime utcFrom, DateTime utcTo, bool partialInclusive)
        {
            #region HeatsExtendedService GetHeatLogTableByTimeSpanExtended Method
            try
            {
                byte[] b = _heatLogs.GetHeatLogTableByTimeSpanExtended(heatColumns, externalColumns, utcFrom, utcTo, partialInclusive);
                if (b == null)
                    return null;
                Table t = new Table();
                t.Unserialize(new System.IO.MemoryStream(b));
                // Conversion happens before return, so callers always receive user units when the
                // managers are set.
                ConvertTable(t, HeatSheetModel.ColumnPath);
                return t;
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetHeatSheetTableWithExternals does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                    // When the server lacks the extended method, this falls back to the plain heat
                    // table, so the external columns are missing from the result.
                    return GetHeatSheetTable(heatColumns, utcFrom, utcTo, partialInclusive);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetHeatSheetTableWithExternals", ex);
            }
            #endregion
            return null;
        }

        /// <summary>
        /// Here the columns are asked for by path and the table is converted by column name,
        /// through ConvertTableVer2.
        /// </summary>
        public Table GetHeatSheetTableVer2(string columns, DateTime utcFrom, DateTime utcTo, bool partialInclusive)
        {
            #region HeatsExtendedService GetHeatLogTableByTimeStampVer2 Method
            try
            {
                // Non-missing-method SOAP faults and other exceptions end in null after logging,
                // without trying the older call.
                byte[] b = _heatLogs.GetHeatLogTableByTimeStampVer2(columns, utcFrom, utcTo, partialInclusive);
                if (b == null)
                    return null;
                Table t = new Table();
                t.Unserialize(new System.IO.MemoryStream(b));
                ConvertTableVer2(t);
                return t;
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetHeatSheetTableVer2 does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                    // Falls back to the older table call, which converts units through
                    // HeatSheetModel.ColumnPath instead of by column path.
                    return GetHeatSheetTable(columns, utcFrom, utcTo, partialInclusive);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetHeatSheetTableVer2", ex);
            }
            #endregion
            return null;
        }

        /// <summary>
        /// Converted with the heat-sheet map before the first row becomes a model, so the model's
        /// values are in user units.
        /// </summary>
        public Composite GetHeatSheet(DateTime utcTimestamp)
        {
            // There is no try block, so service failures reach the caller, and through
            // GetHeatLogPackage they reach its callers too.
            byte[] b = _heatLogs.GetHeatLogTableByTimestamp(utcTimestamp);
            if (b == null)
                return null;
            
            Table t = new Table();
            t.Unserialize(new System.IO.MemoryStream(b));
            ConvertTable(t, HeatSheetModel.ColumnPath);
            // Only the first row is turned into a model. An empty table yields null.
            if (t != null && t.Count > 0)
                return HeatSheetModel.ToModel(t[0]);
            return null;
        }

        /// <summary>
        /// Identical to the timestamp overload except for the lookup key.
        /// </summary>
        public Composite GetHeatSheet(long heatNumber)
        {
            byte[] b = _heatLogs.GetHeatLogTableByHeatNumber(heatNumber);
            if (b == null)
                return null;
            Table t = new Table();
            t.Unserialize(new System.IO.MemoryStream(b));
            ConvertTable(t, HeatSheetModel.ColumnPath);
            if (t != null && t.Count > 0)
                return HeatSheetModel.ToModel(t[0]);
            return null;
        }

        /// <summary>
        /// Unlike GetHeatSheet, this applies no unit conversion and does not check the row count.
        /// Row 0 is read directly, and any exception from that is logged at High and gives null.
        /// </summary>
        public Composite GetNextHeat(DateTime utcTimesatmp)
        {
            try
            {
                byte[] b = _heatLogs.GetNextHeat(utcTimesatmp);
                if (b == null)
                    return null;
                Table t = new Table();
                t.Unserialize(new System.IO.MemoryStream(b));
                return HeatSheetModel.ToModel(t[0]);
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetNextHeat does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetNextHeat", ex);
            }
            return null;
        }

        /// <summary>
        /// Mirrors GetNextHeat in the other direction, with the same lack of conversion and
        /// row-count check.
        /// </summary>
        public Composite GetPreviousHeat(DateTime utcTimesatmp)
        {
            try
            {
                byte[] b = _heatLogs.GetPreviousHeat(utcTimesatmp);
                if (b == null)
                    return null;
                Table t = new Table();
                t.Unserialize(new System.IO.MemoryStream(b));
                return HeatSheetModel.ToModel(t[0]);
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetPreviousHeat does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetPreviousHeat", ex);
            }
            return null;
        }

        /// <summary>
        /// Returns the proxy's list of external variable names, or null after a logged failure.
        /// </summary>
        public IList<string> GetExternalVariables()
        {
            try
            {
                return _heatLogs.GetExternalLogsVariables();
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetExternalVariables does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetExternalVariables", ex);
            }
            return null;
        }

        /// <summary>
        /// The catches cover only failures in starting the async call. Failures of the
        /// recalculation itself arrive in the completion handler.
        /// </summary>
        public void RecalculateCosts(DateTime from, DateTime to)
        {
            try
            {
                // Runs asynchronously. Completion raises "RecalculateCosts" with the server's
                // result as the path argument.
                _heatLogs.RecalculateOperationCostsAsync(from, to, Guid.NewGuid());
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "RecalculateOperationCosts does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On RecalculateOperationCosts", ex);
            }
        }

        /// <summary>
        /// Errors are logged at High and raise no notice, so subscribers waiting for
        /// "RecalculateCosts" hear nothing when the server call fails.
        /// </summary>
        void _heatLogs_RecalculateOperationCostsCompleted(object sender, HeatLogsService.RecalculateOperationCostsCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On RecalculateOperationCosts", e.Error);
                return;
            }
            RiseWebServerNotification("RecalculateCosts", e.Result);
        }

        /// <summary>
        /// Starts reprocessing with no time bound. Completion arrives in
        /// _heatLogs_ProcessExternalLogsCompleted.
        /// </summary>
        public void ReprocessCalculatedVariables()
        {
            try
            {
                _heatLogs.ProcessExternalLogsAsync(Guid.NewGuid());
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "ProcessExternalLogs does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On ProcessExternalLogs", ex);
            }
        }

        /// <summary>
        /// The same as ReprocessCalculatedVariables, but the server starts from the given time.
        /// Completion arrives in _heatLogs_ProcessExternalLogsFromCompleted.
        /// </summary>
        public void ReprocessCalculatedVariablesFrom(DateTime from)
        {
            try
            {
                _heatLogs.ProcessExternalLogsFromAsync(from, Guid.NewGuid());
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "ProcessExternalLogsFrom does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On ProcessExternalLogsFrom", ex);
            }
        }

        /// <summary>
        /// Passes the server's result as the notice path, the same way RecalculateCosts does.
        /// </summary>
        void _heatLogs_ProcessExternalLogsCompleted(object sender, Burners.DataClient.HeatLogsService.ProcessExternalLogsCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On ProcessExternalLogs", e.Error);
                return;
            }
            RiseWebServerNotification("ReprocessCalculatedVariables", e.Result);
        }

        void _heatLogs_ProcessExternalLogsFromCompleted(object sender, Burners.DataClient.HeatLogsService.ProcessExternalLogsFromCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On ProcessExternalLogsFrom", e.Error);
                return;
            }
            // Both reprocess variants report under the same notice name, so subscribers cannot
            // tell them apart by notice.
            RiseWebServerNotification("ReprocessCalculatedVariables", e.Result);
        }

        /// <summary>
        /// False means either not processing or a logged failure, since both return the same value.
        /// </summary>
        public bool IsExternalLogsProcessing()
        {
            try
            {
                return _heatLogs.IsExternalLogsProcessing();
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "IsExternalLogsProcessing does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On IsExternalLogsProcessing", ex);
            }
            return false;
        }

        /// <summary>
        /// Returns the server's processing log text, or null after a logged failure.
        /// </summary>
        public string GetExternalLogsProcLog()
        {
            try
            {
                return _heatLogs.GetExternalLogsProcLog();
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetExternalLogsProcLog does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetExternalLogsProcLog", ex);
            }
            return null;
        }

        /// <summary>
        /// Calls the server's last-time method despite this method's name. Returns its text or null
        /// after a logged failure.
        /// </summary>
        public string GetExternalLogsInfo()
        {
            try
            {
                return _heatLogs.GetExternalLogsLastTime();
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetExternalLogsLastTime does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetExternalLogsLastTime", ex);
            }
            return null;
        }

        /// <summary>
        /// Returns null when the server sends nothing or the call fails. Otherwise it returns the
        /// unserialized state composite.
        /// </summary>
        public Composite GetGetTrendingProcessorState()
        {
            Composite state = null;
            try
            {
                byte[] buff = _heatLogs.GetTrendingProcessorState();
                if (buff != null)
                {
                    state = MessageHandler.Unserialize(buff);
                }
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetTrendingProcessorState does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetTrendingProcessorState", ex);
            }
            return state;
        }

        #region EventLogsService WaterLeakEvents non abstract method
        /// <summary>
        /// Callers check response.Error instead of catching. BooleanResult is set only when the
        /// call returns normally.
        /// </summary>
        public WebServerResponse DeleteWaterLeakEvent(DateTime utcTimestamp)
        {
            // Errors are returned in the response instead of thrown. On a null buffer the response
            // has no results and no error.
            WebServerResponse response = new WebServerResponse();
            try
            {
                response.BooleanResult = _eventLogs.DeleteWaterLeakEvent(utcTimestamp);

                return response;
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "DeleteWaterLeakEvent does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
                // The SOAP fault is stored as the response error after logging, whichever branch
                // logged it.
                response.Error = sex;
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On DeleteWaterLeakEvent", ex);
                response.Error = ex;
            }
            return response;
        }

        /// <summary>
        /// Any failure, including a null data table when reading its Name or a reply without a
        /// usable "WaterLeakEvent" table, is caught and stored in response.Error.
        /// </summary>
        public WebServerResponse SaveWaterLeakEvent(Table data)
        {
            WebServerResponse response = new WebServerResponse();
            try
            {
                Composite cResult;
                // The table is wrapped in a "WaterLeakEvents" composite keyed by its own name. The
                // reply is read from its "WaterLeakEvent" entry, and the first row becomes the
                // model.
                Composite c = new Composite("WaterLeakEvents");
                // The table's own name is the key, so the server finds the data under the name the
                // caller gave the table.
                c.Add(data.Name, data);
                byte[] buff = _eventLogs.SaveWaterLeakEvent(MessageHandler.Serialize(c));
                if (buff != null)
                {
                    cResult = MessageHandler.Unserialize(buff);
                    // The reply table is returned as TableResult as well as in model form, so
                    // callers can see every row, not only the first.
                    Table t = (Table)cResult["WaterLeakEvent"];
                    response.ModelResult = WaterLeakEventModel.ToModel(t[0]);
                    response.TableResult = t;
                }
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "SaveWaterLeakEvent does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
                response.Error = sex;
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On SaveWaterLeakEvent", ex);
                response.Error = ex;
            }
            return response;
        }

        /// <summary>
        /// Returned as the server sent it, without unit conversion.
        /// </summary>
        public Table GetWaterLeakEventsTable(Int64 heatNumber, DateTime utcStartTime)
        {
            try
            {
                byte[] b = _eventLogs.GetWaterLeakEventsTableByHeatNumberAndTime(heatNumber, utcStartTime);
                if (b == null)
                    return null;
                Table t = new Table();
                t.Unserialize(new System.IO.MemoryStream(b));
                return t;
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetWaterLeakEventsTable does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetWaterLeakEventsTable", ex);
            }
            return null;
        }

        /// <summary>
        /// An empty table gives an empty array. Null means either a null reply or a logged failure.
        /// </summary>
        public Composite[] GetWaterLeakEvents(Int64 heatNumber, DateTime utcTimeStart)
        {
            try
            {
                List<Composite> lstEvents = new List<Composite>();
                byte[] b = _eventLogs.GetWaterLeakEventsTableByHeatNumberAndTime(heatNumber, utcTimeStart);
                if (b == null)
                    return null;
                Table t = new Table();
                t.Unserialize(new System.IO.MemoryStream(b));

                // Each row becomes one event model, in the order the server returned them.
                foreach (DataLine dl in t)
                    lstEvents.Add(WaterLeakEventModel.ToModel(dl));

                // The list is created inside the try, so failures never return a partial array.
                return lstEvents.ToArray();
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetWaterLeakEvents does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetWaterLeakEvents", ex);
            }
            return null;
        }

        /// <summary>
        /// Looks events up by heat number only and otherwise behaves like the overload above.
        /// </summary>
        public Composite[] GetWaterLeakEvents(Int64 heatNumber)
        {
            try
            {
                List<Composite> lstEvents = new List<Composite>();
                // The proxy method name is used as it stands.
                byte[] b = _eventLogs.GettWaterLeakEventsTableByHeatNumber(heatNumber);
                if (b == null)
                    return null;
                Table t = new Table();
                t.Unserialize(new System.IO.MemoryStream(b));

                foreach (DataLine dl in t)
                    lstEvents.Add(WaterLeakEventModel.ToModel(dl));

                return lstEvents.ToArray();
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetWaterLeakEvents does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetWaterLeakEvents", ex);
            }
            return null;
        }

        /// <summary>
        /// Reads row 0 without a count check, and any exception from that is logged at High and
        /// returns null.
        /// </summary>
        public Composite GetNextWaterLeakEvent(DateTime utcTimesatmp)
        {
            try
            {
                byte[] b = _eventLogs.GetNextWLEvent(utcTimesatmp);
                if (b == null)
                    return null;
                Table t = new Table();
                t.Unserialize(new System.IO.MemoryStream(b));
                // No unit conversion is applied to water-leak rows.
                return WaterLeakEventModel.ToModel(t[0]);
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetNextWaterLeakEvent does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetNextWaterLeakEvent", ex);
            }
            return null;
        }

        /// <summary>
        /// Mirrors GetNextWaterLeakEvent in the other direction.
        /// </summary>
        public Composite GetPreviousWaterLeakEvent(DateTime utcTimesatmp)
        {
            try
            {
                byte[] b = _eventLogs.GetPreviousWLEvent(utcTimesatmp);
                if (b == null)
                    return null;
                Table t = new Table();
                t.Unserialize(new System.IO.MemoryStream(b));
                return WaterLeakEventModel.ToModel(t[0]);
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetPreviousWaterLeakEvent does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetPreviousWaterLeakEvent", ex);
            }
            return null;
        }

        /// <summary>
        /// Returns null after a logged failure or a null reply. Otherwise a fresh statistics
        /// collection filled with the summed counts.
        /// </summary>
        public Collection GetWaterLeakEventsStatistic(DateTime utcFrom)
        {
            try
            {
                byte[] b = _eventLogs.GettWaterLeakEventsStatistics(utcFrom);
                if (b == null)
                    return null;

                Table t = new Table();
                t.Unserialize(new System.IO.MemoryStream(b));

                Collection cStatistics = WaterLeakEventModel.GetStatisticsModel();

                // The server returns per-row counts, which are summed over all rows into the
                // single statistics collection.
                int dayCount = 0, weekCount = 0, monthCount = 0;
                foreach (DataLine dl in t)
                {
                    // For example, rows with DayEvents 1 and 2 give a DayEvents total of 3. A
                    // value Convert.ToInt32 cannot handle ends the method in the general catch.
                    dayCount += Convert.ToInt32(dl["DayEvents"]);
                    weekCount += Convert.ToInt32(dl["WeekEvents"]);
                    monthCount += Convert.ToInt32(dl["MonthEvents"]);
                }
                cStatistics["DayEvents"] = dayCount;
                cStatistics["WeekEvents"] = weekCount;
                cStatistics["MonthEvents"] = monthCount;

                return cStatistics;
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetWaterLeakEventsStatistic does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetWaterLeakEventsStatistic", ex);
            }
            return null;
        }

        /// <summary>
        /// Returns 15 totals, five kinds for each of the day, week and month windows, computed on
        /// the client from per-event Reported and Detected counts. It returns null on a null reply
        /// or any logged failure.
        /// </summary>
        public Collection GetWaterLeakFullStatistic(DateTime utcFrom)
        {
            try
            {
                byte[] b = _eventLogs.GettWaterLeakFullStatistics(utcFrom);
                if (b == null)
                    return null;

                Table t = new Table();
                t.Unserialize(new System.IO.MemoryStream(b));

                Collection cStatistics = WaterLeakEventModel.GetFullStatisticsModel();

                int dayNone = 0, weekNone = 0, monthNone = 0;
                int dayCount = 0, weekCount = 0, monthCount = 0;
                int dayDetected = 0, weekDetected = 0, monthDetected = 0;
                int dayFalse = 0, weekFalse = 0, monthFalse = 0;
                int dayMissed = 0, weekMissed = 0, monthMissed = 0;

                // Two cut-offs are used: utcFrom - 7 days and utcFrom - 1 day. Rows after utcFrom
                // - 1 day go to the Day totals, rows after utcFrom - 7 days go to the Week totals,
                // and every row goes to the Month totals. For example, with utcFrom = 10th 00:00,
                // a row at the 9th 12:00 counts in all three, and a row at the 5th counts in Week
                // and Month only.
                DateTime dayIfFrom = utcFrom.AddDays(-7);
                DateTime weekIfFrom = utcFrom.AddDays(-1);

                DateTime eventStartTime;
                int reported, detected, falseCount, missingCount;
                foreach (DataLine dl in t)
                {
                    // A StartTime cell that is not a DateTime throws InvalidCastException, which
                    // the general catch logs before returning null for the whole method.
                    eventStartTime = (DateTime)dl["StartTime"];
                    reported = Convert.ToInt32(dl["Reported"]);
                    detected = Convert.ToInt32(dl["Detected"]);
                    // Only one of these two differences can be positive. For example, reported 2
                    // and detected 3 gives false 1 and missed -1. Negatives are clamped to 0 below
                    // so they never reduce the totals.
                    falseCount = detected - reported;
                    missingCount = reported - detected;

                    if (eventStartTime > weekIfFrom)
                    {
                        // "None" counts rows where nothing was reported and nothing was detected.
                        // Such rows still add 0 to the other totals.
                        dayNone += (reported == 0 && detected == 0) ? 1 : 0;
                        dayCount += reported;
                        dayDetected += detected;
                        dayFalse += falseCount < 0 ? 0 : falseCount;
                        dayMissed += missingCount < 0 ? 0 : missingCount;
                    }

                    if (eventStartTime > dayIfFrom)
                    {
                        weekNone += (reported == 0 && detected == 0) ? 1 : 0;
                        weekCount += reported;
                        weekDetected += detected;
                        weekFalse += falseCount < 0 ? 0 : falseCount;
                        weekMissed += missingCount < 0 ? 0 : missingCount;
                    }

                    // Month totals take every returned row, so the month window is whatever span
                    // the server chose for utcFrom.
                    monthNone += (reported == 0 && detected == 0) ? 1 : 0;
                    monthCount += reported;
                    monthDetected += detected;
                    monthFalse += falseCount < 0 ? 0 : falseCount;
                    monthMissed += missingCount < 0 ? 0 : missingCount;
                }
                // The keys are written into the collection from GetFullStatisticsModel, so a
                // reader sees all 15 totals even when the table is empty, and then every total is
                // 0.
                cStatistics["DayNone"] = dayNone;
                cStatistics["DayEvents"] = dayCount;
                cStatistics["DayDetected"] = dayDetected;
                cStatistics["DayFalse"] = dayFalse;
                cStatistics["DayMissed"] = dayMissed;
                cStatistics["WeekNone"] = weekNone;
                cStatistics["WeekEvents"] = weekCount;
                cStatistics["WeekDetected"] = weekDetected;
                cStatistics["WeekFalse"] = weekFalse;
                cStatistics["WeekMissed"] = weekMissed;
                cStatistics["MonthNone"] = monthNone;
                cStatistics["MonthEvents"] = monthCount;
                cStatistics["MonthDetected"] = monthDetected;
                cStatistics["MonthFalse"] = monthFalse;
                cStatistics["MonthMissed"] = monthMissed;

                return cStatistics;
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GettWaterLeakFullStatistics does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GettWaterLeakFullStatistics", ex);
            }
            return null;
        }

        /// <summary>
        /// Returns the server's table without unit conversion, or null on a null reply or failure.
        /// </summary>
        public Table GetWaterLeakData(DateTime utcFrom, DateTime utcTo)
        {
            try
            {
                byte[] b = _eventLogs.GetWaterLeakData(utcFrom, utcTo);
                if (b != null)
                {
                    Table t = new Table();
                    t.Unserialize(new System.IO.MemoryStream(b));
                    return t;
                }
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetWaterLeakData does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetWaterLeakData", ex);
            }
            return null;
        }

        /// <summary>
        /// Goes through the heat-logs proxy rather than the event-logs one, and returns the table
        /// unconverted.
        /// </summary>
        public Table GetWaterLeakHeats(DateTime utcFrom, DateTime utcTo)
        {
            try
            {
                byte[] b = _heatLogs.GetWaterLeakHeats(utcFrom, utcTo);
                if (b != null)
                {
                    Table t = new Table();
                    t.Unserialize(new System.IO.MemoryStream(b));
                    return t;
                }
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetWaterLeakHeats does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetWaterLeakHeats", ex);
            }
            return null;
        }

        /// <summary>
        /// This overload returns the raw table for a time range, while the heat-number overloads
        /// return per-row models.
        /// </summary>
        public Table GetWaterLeakEvents(DateTime utcFrom, DateTime utcTo)
        {
            try
            {
                byte[] b = _eventLogs.GetWaterLeakEvents(utcFrom, utcTo);
                if (b != null)
                {
                    Table t = new Table();
                    t.Unserialize(new System.IO.MemoryStream(b));
                    return t;
                }
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetWaterLeakEvents does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetWaterLeakEvents", ex);
            }
            return null;
        }

        /// <summary>
        /// False covers both "no active leak" and a logged failure.
        /// </summary>
        public bool IsWaterLeakActive(DateTime utcTs)
        {
            try
            {
                return _heatLogs.IsWaterLeakActive(utcTs);
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "IsWaterLeakActive does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On IsWaterLeakActive", ex);
            }
            return false;
        }

        /// <summary>
        /// There is no try block, so service failures reach the caller. For paths "A" and "B", the
        /// request columns are "A,B". The reply composite is returned whole, with only its "Data"
        /// table converted in place.
        /// </summary>
        public Composite GetHeatWLEvents(IList<string> lstPaths, DateTime utcFrom, DateTime utcTo)
        {
            Composite c = null;
            StringBuilder sb = new StringBuilder();
            foreach (string path in lstPaths)
            {
                sb.Append(path + ",");
            }
            string columns = sb.ToString();
            // This drops the trailing comma. An empty path list leaves an empty string, and
            // Remove(-1) then throws ArgumentOutOfRangeException.
            columns = columns.Remove(columns.Length - 1);
            byte[] resultBytes = _heatLogs.GetHeatWLEventsTable(columns, utcFrom, utcTo);
            if (resultBytes != null)
            {
                c = MessageHandler.Unserialize(resultBytes);

                // The heat-sheet map wins on key clashes. Water-leak paths are added only for
                // column names it does not already hold.
                Dictionary<string, string> pathsMap = new Dictionary<string, string>(HeatSheetModel.ColumnPath);
                foreach (KeyValuePair<string, string> kvp in WaterLeakEventModel.ColumnPath)
                {
                    if (!pathsMap.ContainsKey(kvp.Key))
                        pathsMap.Add(kvp.Key, kvp.Value);                    
                }

                // Only the "Data" entry is converted. Any other entries in the reply keep the
                // server's units.
                Table t = (Table)c["Data"];
                ConvertTable(t, pathsMap);
            }
            return c;
        }
        #endregion
                
        /// <summary>
        /// Returns null for a null buffer. Otherwise it unserializes and applies unit conversion
        /// with the given column map.
        /// </summary>
        private Table Buffer2Table(byte[] buffer, Dictionary<string, string> columnsMap)
        {
            if (buffer == null)
                return null;
            Table t = new Table();
            t.Unserialize(new System.IO.MemoryStream(buffer));
            ConvertTable(t, columnsMap);
            return t;
        }

        #region EventLogsService SlagSample non abstract method
        /// <summary>
        /// Slag sample tables by heat number, converted with the slag-sample column map.
        /// </summary>
        public Table GetSlagSampleTable(Int64 heatNumber)
        {
            byte[] b = _eventLogs.GetSlagSampleTableByHeatNumber(heatNumber);
            return Buffer2Table(b, SlagSampleModel.ColumnPath);
        }

        public Table GetSlagSampleTable(Int64 heatNumber, DateTime utcStartTime)
        {
            byte[] b = _eventLogs.GetSlagSampleTableByHeatNumberAndTime(heatNumber, utcStartTime);
            return Buffer2Table(b, SlagSampleModel.ColumnPath);
        }
        
        /// <summary>
        /// The field list is passed to the server unchanged.
        /// </summary>
        public Table GetSlagSampleTable(string fieldNames, DateTime utcFrom, DateTime utcTo)
        {
            byte[] b = _eventLogs.GetSlagSampleTable(fieldNames, utcFrom, utcTo);
            return Buffer2Table(b, SlagSampleModel.ColumnPath);
        }

        /// <summary>
        /// The merged slag-and-heat table is converted with the slag-sample map only, so heat
        /// columns outside that map keep the server's units but still become double.
        /// </summary>
        public Table GetSlagAndHeatSampleTable(IList<string> lstPaths, DateTime utcFrom, DateTime utcTo)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string path in lstPaths)
            {
                sb.Append(path + ",");
            }
            string columns = sb.ToString();
            // Drops the trailing comma. An empty list throws here as it does in GetHeatWLEvents.
            columns = columns.Remove(columns.Length - 1);

            byte[] b = _eventLogs.GetSlagAndHeatSampleTable(columns, utcFrom, utcTo);
            return Buffer2Table(b, SlagSampleModel.ColumnPath);
        }

        /// <summary>
        /// There is no try block, so failures reach the caller. An empty table gives an empty
        /// array.
        /// </summary>
        public Composite[] GetSlagSamples(Int64 heatNumber)
        {
            List<Composite> lstEvents = new List<Composite>();
            byte[] b = _eventLogs.GetSlagSampleTableByHeatNumber(heatNumber);
            if (b == null)
                return null;
            Table t = new Table();
            t.Unserialize(new System.IO.MemoryStream(b));
            ConvertTable(t, SlagSampleModel.ColumnPath);
            // Units are converted before the rows are turned into models, so the models carry the
            // user's units.
            foreach (DataLine dl in t)
                lstEvents.Add(SlagSampleModel.ToModel(dl));

            return lstEvents.ToArray();
        }

        /// <summary>
        /// Same as the heat-number overload, narrowed by start time.
        /// </summary>
        public Composite[] GetSlagSamples(Int64 heatNumber, DateTime utcStart)
        {
            List<Composite> lstEvents = new List<Composite>();
            byte[] b = _eventLogs.GetSlagSampleTableByHeatNumberAndTime(heatNumber, utcStart);
            if (b == null)
                return null;
            Table t = new Table();
            t.Unserialize(new System.IO.MemoryStream(b));
            ConvertTable(t, SlagSampleModel.ColumnPath);
            foreach (DataLine dl in t)
                lstEvents.Add(SlagSampleModel.ToModel(dl));

            return lstEvents.ToArray();
        }
        #endregion

        #region EventLogsService CarbEstimSimple non abstract method
        public Table GetCarbonEstimTable(string fieldNames, DateTime utcFrom, DateTime utcTo)
        {
            // A limit of -1 is passed as the default for "no limit", and filter 0 as the default
            // option.
            return GetCarbonEstimTable(fieldNames, utcFrom, utcTo, -1);
        }
        
        /// <summary>
        /// The literal 0 converts to any enum type in C#, so it is accepted here as a
        /// CarbEstimSampleFilter.
        /// </summary>
        public  Table GetCarbonEstimTable(string fieldNames, DateTime utcFrom, DateTime utcTo, int limit)
        {
            return GetCarbonEstimTable(fieldNames, utcFrom, utcTo, limit, 0);
        }

        /// <summary>
        /// Returns null on a null reply or any logged failure. Otherwise the converted table.
        /// </summary>
        public Table GetCarbonEstimTable(string fieldNames, DateTime utcFrom, DateTime utcTo, int limit, CarbEstimSampleFilter opt)
        {
            Table t = null;
            try
            {
                // The filter is sent as its integer value.
                byte[] b = _eventLogs.GetCarbEstimExtendedFilteredTable(fieldNames, utcFrom, utcTo, limit, (int)opt);

                if (b != null)
                {
                    t = new Table();


                    t.Unserialize(new System.IO.MemoryStream(b));


                    ConvertTable(t, CarbonEstimModel.ColumnPath);
                }
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetCarbEstimExtendedFilteredTable does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetCarbEstimExtendedFilteredTable", ex);
            }
            return t;
        }
        #endregion

        #region Convert Table to Model
        /// <summary>
        /// Rewrites the table in place and returns nothing. Cells are visited row by row and column
        /// by column, and the caches fill on the first row that reaches each path.
        /// </summary>
        private void ConvertTable(Table table, Dictionary<string, string> columnsPaths)
        {
            // Conversion happens only when the unit manager, the vars manager and the package
            // definition are all present. Otherwise the table is returned with the server's units
            // unchanged.
            if (UOMManager != null && VarsManager != null && UIClient.Instance.PackageDefinition != null)
            {
                int rowCount = table.Count;

                // These caches are local to one call, so the vars manager and package definition
                // are queried once per path per table rather than once per cell.
                Dictionary<string, IVarConfigurable> cache = new Dictionary<string, IVarConfigurable>();
                Dictionary<string, VariableInfo> cacheDefInfo = new Dictionary<string, VariableInfo>();


                for (int i = 0; i < rowCount; i++)
                {
                    DataLine dl = table[i];
                    // String and DateTime cells, handled by the else branch below, get their
                    // current value written back unchanged.
                    foreach (Column col in table.Columns)
                    {
                        // DateTime and text columns are not numeric and bypass conversion. Every
                        // other column is forced to double, so integer columns come out as double
                        // after this runs.
                        if (!col.Type.Equals(typeof(DateTime)) && !col.Type.Equals(typeof(string)))
                        {
                            // This parse sits outside the try, so a non-numeric cell throws out of
                            // ConvertTable, while a failure in the unit lookup is only logged.
                            double val = Convert.ToDouble(dl[col.Name], CultureInfo.InvariantCulture);
                            try
                            {
                                // Numeric columns missing from the map keep their value but are
                                // still written back as double.
                                if (columnsPaths.ContainsKey(col.Name))
                                {
                                    string path = columnsPaths[col.Name];
                                    // A mapped path that the package definition does not know is
                                    // left unconverted.
                                    if (UIClient.Instance.PackageDefinition.Contains(path))
                                    {
                                        // A null from GetByPath is cached as well, so an unknown
                                        // variable is looked up only once per call and then
                                        // skipped by the null check below.
                                        if (!cache.ContainsKey(path))
                                            cache.Add(path, VarsManager.GetByPath(path));
                                        if (!cacheDefInfo.ContainsKey(path))
                                            cacheDefInfo.Add(path, UIClient.Instance.PackageDefinition.GetVariable(path));

                                        // Values are converted from the package definition's units
                                        // to the units configured in the vars manager, and only
                                        // when they differ and the target unit is known. For
                                        // example, a column defined in one unit with a user
                                        // setting in another is rewritten in place.
                                        if (cache[path] != null && cacheDefInfo[path].Units != cache[path].Units)
                                        {
                                            // Only the target unit is checked with Exist. The
                                            // source unit comes from the package definition as it
                                            // stands.
                                            if (UOMManager.Exist(cache[path].Units))
                                                val = UOMManager.Convert(val, cacheDefInfo[path].Units, cache[path].Units);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Logged per cell, so a failing column produces one entry per row.
                                // The cell still receives the unconverted value below.
                                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", table.Name + " UOM Converting for " + col.Name, ex.Message + ": " + ex.StackTrace, true, true, 1, true);
                            }

                            // The value is written back even when no conversion applied, which is
                            // what normalizes the cell type to double.
                            dl[col.Name] = val;
                        }
                        else
                            dl[col.Name] = table[i][col.Name];
                    }
                }
            }
        }

        /// <summary>
        /// The same algorithm as ConvertTable, used only for GetHeatSheetTableVer2, whose reply
        /// names columns by variable path.
        /// </summary>
        private void ConvertTableVer2(Table table)
        {
            if (UOMManager != null && VarsManager != null && UIClient.Instance.PackageDefinition != null)
            {
                int rowCount = table.Count;


                Dictionary<string, IVarConfigurable> cache = new Dictionary<string, IVarConfigurable>();
                Dictionary<string, VariableInfo> cacheDefInfo = new Dictionary<string, VariableInfo>();

                for (int i = 0; i < rowCount; i++)
                {
                    DataLine dl = table[i];
                    foreach (Column col in table.Columns)
                    {
                        if (!col.Type.Equals(typeof(DateTime)) && !col.Type.Equals(typeof(string)))
                        {
                            // Unlike ConvertTable, columns here are named by their variable path,
                            // so no column-to-path map is needed.
                            string path = col.Name;
                            // As in ConvertTable, the numeric parse sits outside the try, so a
                            // non-numeric cell throws out of this method and out of
                            // GetHeatSheetTableVer2's general catch, which returns null.
                            double val = Convert.ToDouble(dl[col.Name], CultureInfo.InvariantCulture);
                            try
                            {
                                if (UIClient.Instance.PackageDefinition.Contains(path))
                                {
                                    if (!cache.ContainsKey(path))
                                        cache.Add(path, VarsManager.GetByPath(path));
                                    if (!cacheDefInfo.ContainsKey(path))
                                        cacheDefInfo.Add(path, UIClient.Instance.PackageDefinition.GetVariable(path));

                                    if (cache[path] != null && cacheDefInfo[path].Units != cache[path].Units)
                                    {
                                        if (UOMManager.Exist(cache[path].Units))
                                            val = UOMManager.Convert(val, cacheDefInfo[path].Units, cache[path].Units);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", table.Name + " UOM Converting for " + col.Name, ex.Message + ": " + ex.StackTrace, true, true, 1, true);
                            }

                            dl[col.Name] = val;
                        }
                        else
                            dl[col.Name] = table[i][col.Name];
                    }
                }
            }
        }

        #endregion

        void _heatLogs_GetAllAsyncProcStatusCompleted(object sender, Burners.DataClient.HeatLogsService.GetAllAsyncProcStatusCompletedEventArgs e)
        {
            // A cancelled call is ignored silently. Only errors are logged.
            if (!e.Cancelled && e.Error == null)
            {
                // An empty Result array is ignored like a null one.
                if (e.Result != null && e.Result.Length > 0)
                {
                    byte[] buff = e.Result;
                    Composite c = MessageHandler.Unserialize(buff);
                    // The stored model is read as a Composite so its Timestamp can be compared
                    // with the new status.
                    Composite processManager = (Composite)ModelManager.Instance.GetValue("ProcessManager");
                    // The model is replaced only when the timestamp differs, so identical status
                    // polls do not trigger replace notifications. This expects a "ProcessManager"
                    // model to exist already.
                    DateTime processorTime = (DateTime)c.Properties["Timestamp"];
                    // Both timestamps must be present as DateTime values. Any exception here
                    // escapes the handler, since nothing in it is caught.
                    DateTime serverTime = (DateTime)processManager.Properties["Timestamp"];

                    if (processorTime != serverTime)
                    {
                        // ReplaceModel, not SetValue, is used for this status model.
                        ModelManager.Instance.ReplaceModel("ProcessManager", c);
                    }
                }
            }
            else if (e.Error != null)
            {
                // Status-poll errors are logged at priority None.
                Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", "Calling GetAllAsyncProcStatusAsync", e.Error);
            }
        }

        /// <summary>
        /// Fire-and-forget poll. The catches only cover failures in starting the call.
        /// </summary>
        public void GetAllAsyncProcStatus()
        {
            try
            {
                // The current UTC time is sent. The result is applied in
                // _heatLogs_GetAllAsyncProcStatusCompleted.
                _heatLogs.GetAllAsyncProcStatusAsync(DateTime.UtcNow);
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "GetAllAsyncProcStatus does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On GetAllAsyncProcStatus", ex);
            }
        }

        /// <summary>
        /// A synchronous cancel request with no result. Failures are only logged.
        /// </summary>
        public void CancelAsyncProcessByName(string name)
        {
            try
            {
                _heatLogs.CancelAsyncProcessByName(name);
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                if (sex.Message.Contains("Server did not recognize the value"))
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "HMI.WebClient", "CancelAsyncProcessByName does not exists in Web Server.", sex.Message + " - " + sex.StackTrace,
                        DiagnosticsConfiguration.IsDisplayable(Priority.None), DiagnosticsConfiguration.IsArchivable(Priority.None), 1, true);
                }
                else
                {
                    Logger.Instance.Publish(Priority.None, DateTime.UtcNow, "UI.WebClient", sex);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.WebClient", "On CancelAsyncProcessByName", ex);
            }
        }
        #endregion
        #endregion
        #region Private Methods

        #region WebServer methods implementation
        /// <summary>
        /// Runs on a thread-pool thread of System.Timers.Timer, not on the UI thread. Subscribers
        /// to WebServerNotified reached through SetConnected must marshal to the UI themselves.
        /// </summary>
        void _tmrPing_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Waits at most 100 ms for the lock on the configuration proxy. If another tick's
                // ping still holds it, this tick skips the ping and leaves the state to that ping,
                // so a slow ping neither counts as a lost connection nor as a restored one.
                if (Monitor.TryEnter(_configuration, 100))
                {
                    try
                    {
                        // Sends the same payload as Connect. A ping that throws goes to the outer
                        // catch below, even after the finally releases the lock.
                        _configuration.Ping(BitConverter.GetBytes((Int16)32767));
                    }
                    finally
                    {
                        // Releasing in finally keeps a failed ping from holding the lock, which
                        // would make every later tick skip its ping.
                        Monitor.Exit(_configuration);
                    }
                }
                else
                    return;
            }
            catch (Exception ex)
            {
                // Only the first failure after being connected is logged and raises the "Connect"
                // notification. Later failed ticks return quietly, so a server that stays down
                // produces one entry, not one every PingRate milliseconds.
                if (_connected)
                {
                    // The state change and its notice come before the log entry, so subscribers
                    // learn of the loss first.
                    SetConnected(false);
                    // Logged at the highest priority, with the two flags set to false and true.
                    Logger.Instance.Publish(Priority.Highest, DateTime.UtcNow, "UI.WebClient", ex, false, true);
                }
                return;
            }

            // Any ping that did not throw restores the connected state, so the link recovers on
            // its own without another call to Connect.
            if (!_connected)
                SetConnected(true);
        }

        /// <summary>
        /// Returns the resulting state, whether or not it changed.
        /// </summary>
        bool SetConnected(bool connected)
        {
            // Notifies only on a real change, so repeated pings with the same outcome do not flood
            // ModelManager or subscribers.
            if (_connected != connected)
            {
                // The field is updated before the model and the event, so Connected already
                // reports the new value inside handlers.
                _connected = connected;
                // The model value is set before the event is raised, so handlers that read
                // "Alarms.WebAvailable" already see the new state.
                ModelManager.Instance.SetValue("Alarms.WebAvailable", _connected);
                if (WebServerNotified != null)
                    WebServerNotified(this, new ServerNotifiedEventArgs("Connect", "Alarms.WebAvailable", _connected));
            }
            // Connect ignores this return and reads the field itself.
            return _connected;
        }

        /// <summary>
        /// The optional tag goes to subscribers as the event's tag. Nothing is raised when no one
        /// is subscribed.
        /// </summary>
        void RiseWebServerNotification(string notice, string altPath, object altTag = null)
        {
            // Sender is this client, and the notice name and path come from the caller.
            if (WebServerNotified != null)
            {
                WebServerNotified(this, new ServerNotifiedEventArgs(notice, altPath, altTag));
            }
        }
        #endregion

        #endregion

        #region IDisposable interface implementation

        /// <summary>
        /// Created and started in the constructor, re-enabled by Connect, and disabled and disposed
        /// only by Dispose(true).
        /// </summary>
        private System.Timers.Timer _tmrPing;

        /// <summary>
        /// Standard dispose pattern. Managed members, meaning the timer and the proxies, are
        /// released only when called from Dispose, never from the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // The proxies and timer are managed objects, so they are touched only on this
                // explicit path.
                if (disposing)
                {
                    if (_tmrPing != null)
                    {
                        // The timer is disabled before disposal so that no new tick starts.
                        _tmrPing.Enabled = false;
                        _tmrPing.Dispose();
                    }
                    // Disposal follows the timer shutdown above, with the proxies released in this
                    // fixed order.
                    _configuration.Dispose();
                    _eventLogs.Dispose();
                    _heatLogs.Dispose();
                }

                // Set even on the finalizer path, so a later Dispose call does nothing.
                this.disposed = true;
            }
        }

        /// <summary>
        /// The static Instance keeps returning this object after Dispose, so later calls use
        /// disposed proxies and a disposed timer.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppresses the finalizer because the managed cleanup has already run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only marks the object as disposed. The timer and proxies are not touched on this path.
        /// </summary>
        ~WebClient()
        {
            Dispose(false);
        }
        #endregion
    }
}
