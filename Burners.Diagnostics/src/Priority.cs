namespace Burners.Diagnostics
{
    /// <summary>
    /// Priority of a diagnostics entry. Logger keeps it as an int and the archive stores its name.
    /// DiagnosticsConfiguration switches the eight from Fatal to Trace; any other is always
    /// displayed and archived.
    /// </summary>
    public enum Priority
    {
        None = 0,
        Unknown,
        Fatal,
        Critical,
        Error,
        Warning,
        Notice,
        Information,
        Debug,
        Trace,
        Emergency,
        Alert,
        Fail,
        UnrecoverableAttention,
        Maintainer,
        Max,
        Highest,
        VeryHigh,
        High,
        HIGH,
        Medium,
        Mid,
        Normal,
        Low,
        Info,
        Informational,
        ALERT,
        AUDIT,
        ELEVATED,
        EMERGENCY,
        LOW,
        MEDIUM,
        T_CRITICAL,
        T_ERROR
    }
}
