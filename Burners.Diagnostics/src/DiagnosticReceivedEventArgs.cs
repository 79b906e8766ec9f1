/*
 * Carries the priority of the message behind a Logger notification; the value is set at
 * construction and can later be replaced through MessagePriority.
 */
using System;

namespace Burners.Diagnostics
{
    public class DiagnosticReceivedEventArgs : EventArgs
    {
        #region Constructors
        public DiagnosticReceivedEventArgs(Priority priority)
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
            set { _priority = value; }
        }
        #endregion
    }
}
