/*
 * Collects diagnostic messages into two in-memory tables. One is a display table, newest first and
 * capped near 3000 rows, that callers read through GetMessages and the MessageReceived event. The
 * other is a pending-archive table that merges repeats by counting them. A timer started by the
 * private constructor calls ArchiveNow every 30 seconds; ArchiveNow serializes and empties the
 * pending table, sends it to the diagnostics web service, and retries once after an asynchronous
 * failure. RetrieveUntil fetches older entries from the service on a background thread and appends
 * them to the display table. Both tables are touched by the timer, web callbacks and callers, so
 * all access goes through their SyncRoot locks.
 */
using System;
using System.Net;
using System.ComponentModel;
using System.Globalization;
using System.Timers;
using Kernel.Message;

namespace Burners.Diagnostics
{
    public class Logger : IDisposable
    {
        #region Private Properties
        /// <summary>
        /// Cap on the display table. Once it is reached, Publish drops 10 rows before inserting, so
        /// an insert into a 3000-row table leaves 2991 rows.
        /// </summary>
        private const int MaxNumLogs = 3000;

        /// <summary>
        /// Fires every 30000 ms on a thread-pool thread, and each tick starts an asynchronous
        /// archive.
        /// </summary>
        private Timer _timer = new Timer(30000);
        private DiagnosticsService.Diagnostics _webService = new DiagnosticsService.Diagnostics();
        /// <summary>
        /// Display rows, with locally published messages inserted at index 0; read by GetMessages.
        /// </summary>
        private Table _logs = null;
        /// <summary>
        /// Rows waiting to be archived, with the columns of _logs plus Display; each ArchiveNow
        /// call empties it.
        /// </summary>
        private Table _logsToPublish = null;
        #endregion

        #region Constructors
        /// <summary>
        /// The archive table is cloned only after the columns are assigned, so it shares the
        /// display schema before gaining Display. WebServerHost is set before the timer starts, so
        /// the first archive already goes to the configured host.
        /// </summary>
        private Logger() : base()
        {
            // Create the log table.
            _logs = new Table("Logs");
            ColumnSet logColumns = new ColumnSet();
            logColumns.Add("TimeStamp", typeof(DateTime));
            logColumns.Add("Priority", typeof(int));
            logColumns.Add("Source", typeof(string));
            logColumns.Add("Message", typeof(string));
            logColumns.Add("InnerData", typeof(string));
            logColumns.Add("Count", typeof(int));
            _logs.Columns = logColumns;

            // Create the timer
            _timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed);

            // Create the callback
            _webService.AddLogsCompleted += new DiagnosticsService.AddLogsCompletedEventHandler(_webService_AddLogsCompleted);

            // Create the cloned table.
            _logsToPublish = _logs.Clone() as Table;
            _logsToPublish.Columns.Add("Display", typeof(bool));

            // Initialize paramaters.
            WebServerHost = Properties.Settings.Default.WebServerHost;

            // Start the log archiving.
            _timer.Start();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The single instance, created when _instance is initialized on first use of Logger; the
        /// constructor is private.
        /// </summary>
        public static Logger Instance
        {
            get { return _instance; }
        }

        public string WebServerHost
        {
            get { return Properties.Settings.Default.WebServerHost; }
            set
            {
                Uri uri = new Uri(_webService.Url);
                _webService.Timeout = 45000;
                _webService.Url = "http://" + value + uri.AbsolutePath;
                try
                {
                    // The setting is saved only when it changed. A failure to save is swallowed,
                    // so the new URL still takes effect for this run.
                    if (Properties.Settings.Default.WebServerHost != value)
                    {
                        Properties.Settings.Default.WebServerHost = value;
                        Properties.Settings.Default.Save();
                    }
                }
                catch (Exception) { }

                // Sends an asynchronous ping with a fixed payload to the new host; no completion
                // handler for it is attached in this class.
                _webService.PingAsync(BitConverter.GetBytes(System.Int16.MaxValue));
            }
        }

        /// <summary>
        /// Signature that lets RetrieveUntil run WebRequest through BeginInvoke.
        /// </summary>
        private delegate void WebRequestProcessor(DateTime timestamp);

        /// <summary>
        /// Raised after a displayed message is inserted, after Clear with Priority.Unknown, and
        /// after a retrieval with Priority.Notice. Handlers run on whichever thread triggered the
        /// event, such as the timer, a web callback or a background retrieval.
        /// </summary>
        public event DiagnosticReceivedEventHandler MessageReceived;

        /// <summary>
        /// The shorter overloads fill in empty inner data, a count of 1 and no duplicate check.
        /// They take the display and archive flags from DiagnosticsConfiguration for the priority
        /// when the caller does not supply them.
        /// </summary>
        public void Publish(Priority prio, DateTime timestamp, string source, string message)
        { this.Publish(prio, timestamp, source, message, string.Empty, DiagnosticsConfiguration.IsDisplayable(prio), DiagnosticsConfiguration.IsArchivable(prio)); }

        public void Publish(Priority prio, DateTime timestamp, string source, string message, string innerData)
        { this.Publish(prio, timestamp, source, message, innerData, DiagnosticsConfiguration.IsDisplayable(prio), DiagnosticsConfiguration.IsArchivable(prio)); }

        public void Publish(Priority prio, DateTime timestamp, Exception ex)
        { this.Publish(prio, timestamp, ex, DiagnosticsConfiguration.IsDisplayable(prio), DiagnosticsConfiguration.IsArchivable(prio)); }

        public void Publish(Priority prio, DateTime timestamp, string source, Exception ex)
        { this.Publish(prio, timestamp, source, ex, DiagnosticsConfiguration.IsDisplayable(prio), DiagnosticsConfiguration.IsArchivable(prio)); }

        public void Publish(Priority prio, DateTime timestamp, string source, string message, Exception ex)
        { this.Publish(prio, timestamp, source, message, ex, DiagnosticsConfiguration.IsDisplayable(prio), DiagnosticsConfiguration.IsArchivable(prio)); }

        public void Publish(Priority prio, DateTime timestamp, string source, string message, bool diplay)
        { this.Publish(prio, timestamp, source, message, string.Empty, diplay, DiagnosticsConfiguration.IsArchivable(prio)); }

        public void Publish(Priority prio, DateTime timestamp, string source, string message, Exception ex, bool diplay)
        { this.Publish(prio, timestamp, source, message, ex, diplay, DiagnosticsConfiguration.IsArchivable(prio)); }

        public void Publish(Priority prio, DateTime timestamp, string source, string message, bool diplay, bool archive)
        { this.Publish(prio, timestamp, source, message, string.Empty, diplay, archive); }

        public void Publish(Priority prio, DateTime timestamp, string source, string message, string innerData, bool diplay, bool archive)
        { this.Publish(prio, timestamp, source, message, innerData, diplay, archive, 1); }

        public void Publish(Priority prio, DateTime timestamp, string source, string message, string innerData, bool diplay, bool archive, int count)
        { this.Publish(prio, timestamp, source, message, innerData, diplay, archive, count, false); }

        /// <summary>
        /// Display and archive are handled independently, so a message can land in either table, in
        /// both, or in neither.
        /// </summary>
        public void Publish(Priority prio, DateTime timestamp, string source, string message, string innerData, bool diplay, bool archive, int count, bool checkDuplicate)
        {
            bool showMessage = true;
            if (diplay)
            {
                // With checkDuplicate set, an existing displayed row with equal priority, source,
                // message and inner data suppresses the new one entirely, including the event.
                // Timestamp and count play no part in the match.
                if (checkDuplicate)
                {
                    lock (_logs.SyncRoot)
                    {
                        foreach (DataLine line in _logs)
                        { if (line["Priority"].Equals((int)prio) && line["Source"].Equals(source) && line["Message"].Equals(message) && line["InnerData"].Equals(innerData)) { showMessage = false; break; } }
                    }
                }
                if (showMessage)
                {
                    // The row is filled in outside the lock; only the eviction and the insert need
                    // it.
                    DataLine line = _logs.NewDataLine();
                    line["TimeStamp"] = timestamp;
                    line["Priority"] = (int)prio;
                    line["Source"] = source;
                    line["Message"] = message;
                    line["InnerData"] = innerData;
                    line["Count"] = count;
                    lock (_logs.SyncRoot)
                    {
                        // Removes the last 10 rows. Local rows are inserted at index 0, so these
                        // are the oldest local rows, and any rows appended by WebRequest sit at
                        // the end and are removed first.
                        if (_logs.Count >= MaxNumLogs)
                        {
                            for (int i = 0; i < 10; ++i) { _logs.RemoveAt(_logs.Count - 1); }
                        }
                        _logs.Insert(0, line);
                    }
                    // The event is raised after the lock is released, so handlers that read the
                    // table do not run while it is held.
                    if (MessageReceived != null) { MessageReceived(this, new DiagnosticReceivedEventArgs(prio)); }
                }
            }
            if (archive)
            {
                showMessage = true;
                // The host name is prepended only for the archive copy. The displayed row keeps
                // the unprefixed inner data, while the merge below compares against the prefixed
                // text.
                innerData = "(Host: " + System.Net.Dns.GetHostName() + ") " + innerData;
                lock (_logsToPublish.SyncRoot)
                {
                    // A repeat that is still pending is merged: the existing row's Count rises by
                    // 1, not by the incoming count, and the new timestamp is dropped.
                    foreach (DataLine line in _logsToPublish)
                    {
                        if (line["Priority"].Equals((int)prio) && line["Source"].Equals(source) && line["Message"].Equals(message) && line["InnerData"].Equals(innerData))
                        {
                            line["Count"] = (int)line["Count"] + 1;
                            showMessage = false;
                            break;
                        }
                    }
                    if (showMessage)
                    {
                        DataLine line = _logsToPublish.NewDataLine();
                        line["TimeStamp"] = timestamp;
                        line["Priority"] = (int)prio;
                        line["Source"] = source;
                        line["Message"] = message;
                        line["InnerData"] = innerData;
                        line["Display"] = diplay;
                        line["Count"] = count;
                        // New archive rows are appended, so the batch keeps arrival order.
                        _logsToPublish.Add(line);
                    }
                }
            }
        }

        /// <summary>
        /// Uses ex.Source as the source. Inner data becomes the inner exception's message, a
        /// newline and the outer stack trace, or only the stack trace when there is no inner
        /// exception.
        /// </summary>
        public void Publish(Priority prio, DateTime timestamp, Exception ex, bool diplay, bool archive)
        {
            if (ex.InnerException != null)
            { Publish(prio, timestamp, ex.Source, ex.Message, ex.InnerException.Message + '\n' + ex.StackTrace, diplay, archive); }
            else { Publish(prio, timestamp, ex.Source, ex.Message, ex.StackTrace, diplay, archive); }
        }

        /// <summary>
        /// Works like the overload above, except that the caller supplies the source.
        /// </summary>
        public void Publish(Priority prio, DateTime timestamp, string source, Exception ex, bool diplay, bool archive)
        {
            if (ex.InnerException != null)
            { Publish(prio, timestamp, source, ex.Message, ex.InnerException.Message + '\n' + ex.StackTrace, diplay, archive); }
            else { Publish(prio, timestamp, source, ex.Message, ex.StackTrace, diplay, archive); }
        }

        /// <summary>
        /// Keeps the caller's message and stores the full ex.ToString() text as inner data.
        /// </summary>
        public void Publish(Priority prio, DateTime timestamp, string source, string message, Exception ex, bool diplay, bool archive)
        { Publish(prio, timestamp, source, message, ex.ToString(), diplay, archive); }

        /// <summary>
        /// Empties only the display table; pending archive rows stay queued. Listeners are notified
        /// with Priority.Unknown.
        /// </summary>
        public void Clear()
        {
            lock (_logs.SyncRoot) { _logs.Clear(); }
            if (MessageReceived != null)
            { MessageReceived(this, new DiagnosticReceivedEventArgs(Priority.Unknown)); }
        }

        /// <summary>
        /// Copies the whole table under the lock and translates the copy outside it, so stored rows
        /// keep their original text. For example, "i18n: Disk full" is stripped to "Disk full" and
        /// looked up as Disk_full; when no translation is found, the stripped text is kept.
        /// </summary>
        public Table GetMessages()
        {
            Table copy = null;
            lock (_logs.SyncRoot) { copy = _logs.Copy() as Table; }
            for (int i = 0; i < copy.Count; i++)
            {
                DataLine line = copy[i];
                string message = line["Message"].ToString();
                if (message.StartsWith("i18n:", StringComparison.Ordinal)) { message = message.Substring(5).Trim(); }
                string trans = Util.Translate(message);
                line["Message"] = string.IsNullOrEmpty(trans) ? message : trans;

            }
            return copy;
        }

        /// <summary>
        /// Returns at most count rows from the front of the table, which hold the newest local
        /// messages; here the copying and translating happen inside the lock. A count of zero or
        /// less yields an empty table with the same columns.
        /// </summary>
        public Table GetMessages(int count)
        {
            Table copy = new Table();
            copy.Columns = _logs.Columns.Clone() as ColumnSet;
            lock (_logs.SyncRoot)
            {
                for (int i = 0; i < count && i < _logs.Count; i++)
                {
                    DataLine line = _logs[i].Copy() as DataLine;
                    string message = line["Message"].ToString();
                    if (message.StartsWith("i18n:", StringComparison.Ordinal)) { message = message.Substring(5).Trim(); }
                    string trans = Util.Translate(message);
                    line["Message"] = string.IsNullOrEmpty(trans) ? message : trans;
                    copy.Add(line);
                }
            }
            return copy;
        }

        /// <summary>
        /// Runs WebRequest on a thread-pool thread and returns at once; callers learn of new rows
        /// through MessageReceived.
        /// </summary>
        public void RetrieveUntil(DateTime timestamp)
        {
            WebRequestProcessor processor = new WebRequestProcessor(WebRequest);
            processor.BeginInvoke(timestamp, new AsyncCallback(this.ProcessorCallback), processor);
        }

        /// <summary>
        /// EndInvoke completes the asynchronous call, and any exception thrown by WebRequest
        /// surfaces here.
        /// </summary>
        private void ProcessorCallback(IAsyncResult result)
        {
            WebRequestProcessor s = result.AsyncState as WebRequestProcessor;
            s.EndInvoke(result);

        }

        /// <summary>
        /// Asks the service for up to 50 entries before timestamp. A failure is shown as a Notice
        /// but not archived, so it does not feed back into the archive queue.
        /// </summary>
        private void WebRequest(DateTime timestamp)
        {
            string[] lines = null;
            try { lines = _webService.GetLogBefore(timestamp, 50); }
            catch (Exception ex) { Publish(Priority.Notice, DateTime.UtcNow, "UI.Diagnostics", "Couldn't retrieve diagnostics logs.", ex, true, false); }
            if (lines != null && lines.Length > 0)
            {
                lock (_logs.SyncRoot)
                {
                    foreach (string line in lines)
                    {
                        // Fields are split on '$': timestamp, priority name, source, message,
                        // inner data, display flag. Only entries flagged for display are kept. One
                        // whose display flag, timestamp or priority is missing or fails to parse is
                        // skipped.
                        string[] columns = line.Split(new char[] { '$' });
                        bool display;
                        if (columns.Length > 5 && bool.TryParse(columns[5], out display) && display)
                        {
                            try
                            {
                                DateTime ts = DateTime.ParseExact(columns[0], "yyyyMMddTHHmmss.fffZ", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                                Priority prio = (Priority)Enum.Parse(typeof(Priority), columns[1], true);

                                // Retrieved rows are appended after the local rows, get a '*'
                                // before their inner data, and leave Count unset.
                                Kernel.Message.DataLine log = _logs.NewDataLine();
                                log["TimeStamp"] = ts;
                                log["Priority"] = (int)prio;
                                log["Source"] = columns[2];
                                log["Message"] = columns[3];
                                log["InnerData"] = '*' + columns[4];

                                _logs.Add(log);
                            }
                            catch { }
                        }
                    }
                }

                // raise the event.
                if (MessageReceived != null)
                { MessageReceived(this, new DiagnosticReceivedEventArgs(Priority.Notice)); }
            }
        }

        /// <summary>
        /// Under the lock, the pending rows are copied into a Composite named "Diagnostics" under
        /// the table's name, serialized and cleared, so messages published during the send start a
        /// new batch. The rows leave the queue before sending, whatever the outcome.
        /// </summary>
        public void ArchiveNow(bool async)
        {
            Composite logs = new Composite("Diagnostics");
            byte[] buffer = null;
            lock (_logsToPublish.SyncRoot)
            {
                logs.Add(_logsToPublish.Name, _logsToPublish.Copy());
                buffer = MessageHandler.Serialize(logs);
                _logsToPublish.Clear();
            }
            // The Composite is passed as user state so that _webService_AddLogsCompleted can
            // serialize and resend it.
            if (async) { _webService.AddLogsAsync(buffer, logs); }
            else
            {
                try { _webService.AddLogs(buffer); }
                catch (Exception ex)
                {
                    // Reports of a failed send depend on the Notice switch and are never archived
                    // themselves.
                    if (DiagnosticsConfiguration.Notice)
                    {
                        Publish(Priority.Notice, DateTime.UtcNow, "UI.Diagnostics", "Couldn't archive diagnostics logs.", ex, true, false);
                    }
                }
            }
        }
        #endregion

        #region Private Methods
        void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Each tick uses the asynchronous send, so the timer thread does not wait on the
            // service.
            this.ArchiveNow(true);
        }

        /// <summary>
        /// After a failed asynchronous archive, this reports the error when the Notice switch is on
        /// and resends the batch once. The resend carries no user state, so if it also fails, that
        /// failure is reported but not retried again.
        /// </summary>
        private void _webService_AddLogsCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                if (DiagnosticsConfiguration.Notice)
                {
                    Publish(Priority.Notice, DateTime.UtcNow, "UI.Diagnostics", "Couldn't archive diagnostics logs.", e.Error, true, false);
                }
                if (e.UserState != null)
                {
                    Composite logs = e.UserState as Composite;
                    if (logs != null)
                    {
                        if (DiagnosticsConfiguration.Debug) { Publish(Priority.Debug, DateTime.UtcNow, "UI.Diagnostics", "Retrying archive diagnostics logs.", true, false); }
                        byte[] buffer = MessageHandler.Serialize(logs);
                        _webService.AddLogsAsync(buffer);
                    }
                }
            }
        }

        /// <summary>
        /// Created during type initialization, which also starts the archive timer.
        /// </summary>
        static Logger _instance = new Logger();
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Managed members are released only when called from Dispose; the disposed flag makes
        /// repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    _timer.Dispose();
                    _webService.Dispose();
                }
                disposed = true;
            }

        }
        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose, the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }
        ~Logger()
        {
            Dispose(false);
        }
        private bool disposed = false;

        #endregion
    }
}
