/*
 * Holds process-wide switches, one per priority, that decide whether a message of that priority is
 * shown in the local display table and whether it is queued for archiving. All switches start true
 * and can be changed at any time through the static properties. IsDisplayable and IsArchivable map
 * a Priority to its switch. Logger's Publish overloads call them to fill in any flag the caller
 * leaves out. Logger also reads Notice and Debug directly before it reports its own archive
 * failures and retries.
 */
namespace Burners.Diagnostics
{
    /// <summary>
    /// There is no instance state; every member is static, so a change made anywhere affects all
    /// later Publish calls in the process.
    /// </summary>
    public class DiagnosticsConfiguration
    {
        /// <summary>
        /// Display switches. A false value keeps messages of that priority out of the display table
        /// only when the caller relies on the defaults; an explicit display argument to Publish
        /// overrides it.
        /// </summary>
        private static bool _displayFatal = true;
        public static bool Fatal
        {
            get { return DiagnosticsConfiguration._displayFatal; }
            set { DiagnosticsConfiguration._displayFatal = value; }
        }

        private static bool _displayCritical = true;
        public static bool Critical
        {
            get { return DiagnosticsConfiguration._displayCritical; }
            set { DiagnosticsConfiguration._displayCritical = value; }
        }

        private static bool _displayError = true;
        public static bool Error
        {
            get { return DiagnosticsConfiguration._displayError; }
            set { DiagnosticsConfiguration._displayError = value; }
        }

        private static bool _displayWarning = true;
        public static bool Warning
        {
            get { return DiagnosticsConfiguration._displayWarning; }
            set { DiagnosticsConfiguration._displayWarning = value; }
        }

        /// <summary>
        /// Besides its role through IsDisplayable, this switch gates Logger's own reports of failed
        /// archive sends, even though those reports pass an explicit display flag.
        /// </summary>
        private static bool _displayNotice = true;
        public static bool Notice
        {
            get { return DiagnosticsConfiguration._displayNotice; }
            set { DiagnosticsConfiguration._displayNotice = value; }
        }

        private static bool _displayInformation = true;
        public static bool Information
        {
            get { return DiagnosticsConfiguration._displayInformation; }
            set { DiagnosticsConfiguration._displayInformation = value; }
        }

        private static bool _displayDebug = true;
        /// <summary>
        /// Also gates the debug message Logger publishes when it retries a failed asynchronous
        /// archive.
        /// </summary>
        public static bool Debug
        {
            get { return DiagnosticsConfiguration._displayDebug; }
            set { DiagnosticsConfiguration._displayDebug = value; }
        }

        private static bool _displayTrace = true;
        public static bool Trace
        {
            get { return DiagnosticsConfiguration._displayTrace; }
            set { DiagnosticsConfiguration._displayTrace = value; }
        }

        /// <summary>
        /// Archive switches. A false value keeps messages of that priority out of the batch sent by
        /// ArchiveNow, unless the caller passes an explicit archive argument.
        /// </summary>
        private static bool _archiveFatal = true;
        public static bool ArchiveFatal
        {
            get { return DiagnosticsConfiguration._archiveFatal; }
            set { DiagnosticsConfiguration._archiveFatal = value; }
        }

        private static bool _archiveCritical = true;
        public static bool ArchiveCritical
        {
            get { return DiagnosticsConfiguration._archiveCritical; }
            set { DiagnosticsConfiguration._archiveCritical = value; }
        }

        private static bool _archiveError = true;
        public static bool ArchiveError
        {
            get { return DiagnosticsConfiguration._archiveError; }
            set { DiagnosticsConfiguration._archiveError = value; }
        }

        private static bool _archiveWarning = true;
        public static bool ArchiveWarning
        {
            get { return DiagnosticsConfiguration._archiveWarning; }
            set { DiagnosticsConfiguration._archiveWarning = value; }
        }

        private static bool _archiveNotice = true;
        public static bool ArchiveNotice
        {
            get { return DiagnosticsConfiguration._archiveNotice; }
            set { DiagnosticsConfiguration._archiveNotice = value; }
        }

        private static bool _archiveInformation = true;
        public static bool ArchiveInformation
        {
            get { return DiagnosticsConfiguration._archiveInformation; }
            set { DiagnosticsConfiguration._archiveInformation = value; }
        }

        private static bool _archiveDebug = true;
        public static bool ArchiveDebug
        {
            get { return DiagnosticsConfiguration._archiveDebug; }
            set { DiagnosticsConfiguration._archiveDebug = value; }
        }

        private static bool _archiveTrace = true;
        public static bool ArchiveTrace
        {
            get { return DiagnosticsConfiguration._archiveTrace; }
            set { DiagnosticsConfiguration._archiveTrace = value; }
        }

        /// <summary>
        /// Returns the display switch for p. For example, after Warning is set to false,
        /// IsDisplayable(Priority.Warning) returns false while IsDisplayable(Priority.Error) still
        /// returns true.
        /// </summary>
        public static bool IsDisplayable(Priority p)
        {
            // Determine whether or not this priority can be displayed using priority configuration.
            switch (p)
            {
                case Priority.Fatal:
                    return _displayFatal;
                case Priority.Critical:
                    return _displayCritical;
                case Priority.Error:
                    return _displayError;
                case Priority.Warning:
                    return _displayWarning;
                case Priority.Notice:
                    return _displayNotice;
                case Priority.Information:
                    return _displayInformation;
                case Priority.Debug:
                    return _displayDebug;
                case Priority.Trace:
                    return _displayTrace;
                // Any priority not listed above, such as Priority.Unknown, is displayed.
                default:
                    return true;
            }
        }

        /// <summary>
        /// Uses the same mapping as IsDisplayable, but over the archive switches.
        /// </summary>
        public static bool IsArchivable(Priority p)
        {
            // Determine whether or not this priority can be archived using priority configuration.
            switch (p)
            {
                case Priority.Fatal:
                    return _archiveFatal;
                case Priority.Critical:
                    return _archiveCritical;
                case Priority.Error:
                    return _archiveError;
                case Priority.Warning:
                    return _archiveWarning;
                case Priority.Notice:
                    return _archiveNotice;
                case Priority.Information:
                    return _archiveInformation;
                case Priority.Debug:
                    return _archiveDebug;
                case Priority.Trace:
                    return _archiveTrace;
                // Priorities not listed above are archived.
                default:
                    return true;
            }
        }
    }
}
