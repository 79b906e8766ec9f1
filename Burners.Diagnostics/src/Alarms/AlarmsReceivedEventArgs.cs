using System;

namespace Burners.Alarms
{
    /// <summary>
    /// Carries only a priority. AlarmsLogger sends the alarm's priority when one is published, and
    /// Information after the list is cleared or entries are retrieved.
    /// </summary>
    public class AlarmsReceivedEventArgs : EventArgs
    {
        #region Constructors
        public AlarmsReceivedEventArgs(Priority priority)
        {
            _priority = priority;
        }
        #endregion

        #region Private Fields
        private Priority _priority;
        #endregion

        #region Model
        public Priority MessagePriority
        {
            get { return _priority; }
        }
        #endregion
    }

    public delegate void AlarmsReceivedEventHandler(object sender, AlarmsReceivedEventArgs e);
}
