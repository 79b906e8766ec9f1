/*
 * Keeps the alarms in memory for display and forwards new ones to a web service. Publish fills a
 * line, inserts it at the head of _alarms and, when archiving, queues a copy in _alarmsToPublish.
 * The timer's Elapsed handler runs ArchiveNow, which takes the queue under its lock and sends it
 * serialized inside a Composite. RetrieveUntil fetches older alarms on a pool thread and appends
 * them at the tail of _alarms. Publish, Clear and a retrieval that returns lines raise
 * MessageReceived outside the locks, on whichever thread made the change.
 */
using System;
using System.Globalization;
using System.Timers;
using Burners.Diagnostics;
using Kernel.Message;

namespace Burners.Alarms
{
    /// <summary>
    /// Singleton holding the alarms, the same way Logger holds diagnostics. _alarms holds the
    /// newest entries first and is capped near 3000 for display. _alarmsToPublish is sent to the
    /// Alarms web service every 30 s; a batch the service refuses stays queued for the next round.
    /// Callers may be on any thread, so both tables are touched under their SyncRoot.
    /// </summary>
    public class AlarmsLogger : IDisposable
    {
        #region Private Properties
        private const int MaxNumAlarms = 3000;

        /// <summary>
        /// The interval is in milliseconds; System.Timers.Timer raises Elapsed on a thread-pool
        /// thread, so ArchiveNow can run at the same time as callers of Publish.
        /// </summary>
        private Timer _timer = new Timer(30000);
        private AlarmsService.Alarms _webService = new AlarmsService.Alarms();
        private Table _alarms = null;
        private Table _alarmsToPublish = null;
        #endregion

        #region Constructors
        private AlarmsLogger()
        {
            _alarms = new Table("Alarms");
            ColumnSet alarmColumns = new ColumnSet();
            alarmColumns.Add("TimeStamp", typeof(DateTime));
            alarmColumns.Add("Priority", typeof(int));
            alarmColumns.Add("Source", typeof(string));
            alarmColumns.Add("Message", typeof(string));
            alarmColumns.Add("InnerData", typeof(string));
            _alarms.Columns = alarmColumns;
            _alarmsToPublish = _alarms.Clone() as Table;

            // The handler is attached before Start, so the first tick already archives.
            _timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed);

            // The host is the one Logger keeps in the settings.
            WebServerHost = Burners.Diagnostics.Properties.Settings.Default.WebServerHost;

            _timer.Start();
        }
        #endregion

        #region Public Methods
        public static AlarmsLogger Instance
        {
            get { return _instance; }
        }

        public string WebServerHost
        {
            // Reads only the host part of the current Url, so a port given to the setter is not
            // returned.
            get { return new Uri(_webService.Url).Host; }
            set
            {
                Uri uri = new Uri(_webService.Url);
                _webService.Timeout = 45000;
                _webService.Url = "http://" + value + uri.AbsolutePath;
            }
        }

        private delegate void WebRequestProcessor(DateTime timestamp);

        public event AlarmsReceivedEventHandler MessageReceived;

        public void Publish(Priority prio, DateTime timestamp, string source, string message, string innerData)
        { this.Publish(prio, timestamp, source, message, innerData, true); }

        /// <summary>
        /// Every alarm is displayed; archive false is for alarms the server has already stored
        /// (those the HMI receives from it).
        /// </summary>
        public void Publish(Priority prio, DateTime timestamp, string source, string message, string innerData, bool archive)
        {
            // The line is filled before the lock is taken, so the lock covers only the change to
            // the table.
            DataLine line = _alarms.NewDataLine();
            line["TimeStamp"] = timestamp;
            line["Priority"] = (int)prio;
            line["Source"] = source;
            line["Message"] = message;
            line["InnerData"] = innerData;
            lock (_alarms.SyncRoot)
            {
                if (_alarms.Count >= MaxNumAlarms)
                {
                    // The tail holds the oldest lines, so at 3000 lines ten are dropped and one
                    // inserted, leaving 2991; lines appended by WebRequest are not capped, so the
                    // count can exceed 3000.
                    for (int i = 0; i < 10; ++i) { _alarms.RemoveAt(_alarms.Count - 1); }
                }
                _alarms.Insert(0, line);
            }
            if (archive)
            {
                lock (_alarmsToPublish.SyncRoot) { _alarmsToPublish.Add(line.Copy() as DataLine); }
            }
            // Raised after both locks are released, on the caller's thread, with the priority of
            // the new alarm.
            if (MessageReceived != null) { MessageReceived(this, new AlarmsReceivedEventArgs(prio)); }
        }

        public void Clear()
        {
            // Only the display table is emptied; alarms still queued for archiving are sent on the
            // next tick.
            lock (_alarms.SyncRoot) { _alarms.Clear(); }
            if (MessageReceived != null)
            { MessageReceived(this, new AlarmsReceivedEventArgs(Priority.Information)); }
        }

        /// <summary>
        /// A copy with the messages translated as Logger.GetMessages does ("i18n:" prefix removed).
        /// </summary>
        public Table GetMessages()
        {
            Table copy = null;
            // The lock is held only while copying; translation works on the copy, so _alarms keeps
            // the untranslated text.
            lock (_alarms.SyncRoot) { copy = _alarms.Copy() as Table; }
            foreach (DataLine line in copy)
            {
                string message = line["Message"].ToString();
                if (message.StartsWith("i18n:", StringComparison.Ordinal)) { message = message.Substring(5).Trim(); }
                string trans = Util.Translate(message);
                // A null or empty translation falls back to the message with any prefix already
                // removed.
                line["Message"] = string.IsNullOrEmpty(trans) ? message : trans;
            }
            return copy;
        }

        public void RetrieveUntil(DateTime timestamp)
        {
            WebRequestProcessor processor = new WebRequestProcessor(WebRequest);
            // BeginInvoke runs WebRequest on a pool thread and returns at once; the delegate is
            // passed as state so the callback can end the call.
            processor.BeginInvoke(timestamp, new AsyncCallback(this.ProcessorCallback), processor);
        }

        private void ArchiveNow()
        {
            Table batch = null;
            lock (_alarmsToPublish.SyncRoot)
            {
                // An empty queue makes no service call.
                if (_alarmsToPublish.Count == 0) { return; }
                // Copying and clearing under one lock means alarms published during the service
                // call go into the emptied queue and are sent on a later tick.
                batch = _alarmsToPublish.Copy() as Table;
                _alarmsToPublish.Clear();
            }
            Composite alarms = new Composite("Alarms");
            alarms.Add(batch.Name, batch);
            try { _webService.AddAlarm(MessageHandler.Serialize(alarms)); }
            catch (Exception ex)
            {
                // The failed batch is merged back with anything queued meanwhile and is retried on
                // the next tick.
                lock (_alarmsToPublish.SyncRoot) { _alarmsToPublish.Union(batch); }
                Logger.Instance.Publish(Burners.Diagnostics.Priority.Notice, DateTime.UtcNow, "Alarms", "Couldn't archive alarms.", ex, true, false);
            }
        }
        #endregion

        #region Private Methods
        private void ProcessorCallback(IAsyncResult result)
        {
            WebRequestProcessor s = result.AsyncState as WebRequestProcessor;
            // EndInvoke completes the asynchronous call; an exception thrown by WebRequest or by a
            // MessageReceived handler surfaces here, on the pool thread.
            s.EndInvoke(result);
        }

        /// <summary>
        /// Fetches up to 50 alarms before timestamp and appends them after the local ones. Fields
        /// are split on '$': timestamp, priority name, source, message, inner data.
        /// </summary>
        private void WebRequest(DateTime timestamp)
        {
            string[] lines = null;
            // A service failure is logged and leaves lines null, so nothing is added and no event
            // is raised.
            try { lines = _webService.GetAlarmsBefore(timestamp, 50); }
            catch (Exception ex) { Logger.Instance.Publish(Burners.Diagnostics.Priority.Notice, DateTime.UtcNow, "Alarms", "Couldn't retrieve alarms.", ex, true, false); }
            if (lines != null && lines.Length > 0)
            {
                // The whole batch is added under one lock, so a reader never sees part of it.
                lock (_alarms.SyncRoot)
                {
                    foreach (string line in lines)
                    {
                        string[] columns = line.Split(new char[] { '$' });
                        // A line with fewer than five fields, or with a bad timestamp or priority,
                        // throws and is skipped while the rest are still added.
                        try
                        {
                            DataLine alarm = _alarms.NewDataLine();
                            // The timestamp is in a fixed compact UTC form with milliseconds and a
                            // trailing Z; RoundtripKind gives a DateTime of kind Utc.
                            alarm["TimeStamp"] = DateTime.ParseExact(columns[0], "yyyyMMddTHHmmss.fffZ", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                            // The priority name is matched against Priority regardless of case.
                            alarm["Priority"] = (int)(Priority)Enum.Parse(typeof(Priority), columns[1], true);
                            alarm["Source"] = columns[2];
                            alarm["Message"] = columns[3];
                            alarm["InnerData"] = columns[4];
                            // Appended at the tail, after the newer local lines, which keeps the
                            // newest-first order.
                            _alarms.Add(alarm);
                        }
                        catch { }
                    }
                }
                // Raised whenever lines came back, even if every one of them was skipped.
                if (MessageReceived != null)
                { MessageReceived(this, new AlarmsReceivedEventArgs(Priority.Information)); }
            }
        }

        void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.ArchiveNow();
        }

        /// <summary>
        /// The field initializer creates the single instance, so the constructor, and with it the
        /// timer, runs when the type is first initialized.
        /// </summary>
        static AlarmsLogger _instance = new AlarmsLogger();
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            _timer.Dispose();
            _webService.Dispose();
        }
        #endregion
    }
}
