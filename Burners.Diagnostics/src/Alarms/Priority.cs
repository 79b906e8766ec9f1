namespace Burners.Alarms
{
    /// <summary>
    /// Priority of an alarm, lowest first: the HMI's alarm button only escalates (a higher value
    /// replaces a lower one) and Information means no alarm. AlarmsLogger keeps it as an int and
    /// the archive stores its name.
    /// </summary>
    public enum Priority
    {
        Information = 0,
        Low,
        Warning,
        Medium,
        High,
        HighHigh,
        Severe,
        Critical,
        Fatal
    }
}
