using System;

using System.Diagnostics;
using System.Security.Policy;
using System.Reflection;

namespace CommonUtilities.Misc
{
    public class Diagnostics
    {
        /// <summary>
        /// Write event to Windows Log
        /// </summary>
        /// <param name="strMyApp">The source</param>
        /// <param name="strEvent">The message</param>
        /// <param name="rawData">The raw data</param>
        /// <param name="type">Type of event</param>
        public static void WriteEventToWindowsLog(string strMyApp, string strEvent, byte[] rawData, EventLogEntryType type)
        {

            // SourceExists and CreateEventSource need administrative rights the first time a
            // source is registered; a newly created source may not be usable until the event log
            // service picks it up.
            if (!EventLog.SourceExists(strMyApp))
            {
                EventLog.CreateEventSource(strMyApp, "Application");
            }

            using (EventLog MyEventLog = new EventLog())
            {
                MyEventLog.Source = strMyApp;
                // Event id and category are always 0; rawData may be null, which the
                // three-argument overload passes.
                MyEventLog.WriteEntry(strEvent, type, 0, 0, rawData);
            }
        }

        /// <summary>
        /// Write event to Windows Log, using the executing assembly's name as source
        /// </summary>
        /// <param name="strEvent">The message</param>
        /// <param name="type">Type of event</param>
        public static void WriteEventToWindowsLog(string strEvent, EventLogEntryType type)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // FullName includes version, culture and public key token, so each assembly version
            // registers as a distinct event source.
            string strMyApp = assembly.FullName;
            WriteEventToWindowsLog(strMyApp, strEvent, type);
        }

        /// <summary>
        /// Write event to Windows Log
        /// </summary>
        /// <param name="strMyApp">The source</param>
        /// <param name="strEvent">The message</param>
        /// <param name="type">Type of event</param>
        public static void WriteEventToWindowsLog(string strMyApp, string strEvent, EventLogEntryType type)
        {
            WriteEventToWindowsLog(strMyApp, strEvent, null, type);
        }

        public static AppDomain InitAppDomain(string name)
        {
            AppDomainSetup domainSetup = new AppDomainSetup();
            Evidence ademoEvidence = AppDomain.CurrentDomain.Evidence;
            // The new domain reuses the current domain's evidence with a default setup, so it gets
            // the same security evidence as the caller.
            return AppDomain.CreateDomain(name, ademoEvidence, domainSetup);
        }
    }
}
