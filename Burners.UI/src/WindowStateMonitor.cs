/*
 * Turns changes of the form's WindowState into two events, using the Resize event as the trigger.
 * Maximized fires whenever the state becomes maximized, and Normalized fires only when the state
 * goes from maximized straight back to normal. The last seen state is kept so that resizes that
 * leave the state alone raise nothing.
 */
using System;
using System.Windows.Forms;

namespace Burners.UI
{
    /// <summary>
    /// Tells when a form is maximized, and when it comes back from maximized to normal.
    /// </summary>
    public class WindowStateMonitor
    {
        private Form _form;
        private FormWindowState _lastState;

        public event EventHandler Maximized;
        public event EventHandler Normalized;

        public WindowStateMonitor(Form form)
        {
            _form = form;
            _lastState = form.WindowState;
            _form.Resize += new EventHandler(Form_Resize);
        }

        private void Form_Resize(object sender, EventArgs e)
        {
            FormWindowState state = _form.WindowState;
            // Resize also fires for plain size changes, so only a real change of state goes on.
            if (state == _lastState) { return; }

            FormWindowState previous = _lastState;
            _lastState = state;

            // Normal reached from Minimized raises neither event, because Normalized needs the
            // previous state to be Maximized.
            if (state == FormWindowState.Maximized)
            {
                if (Maximized != null) { Maximized(this, EventArgs.Empty); }
            }
            else if (state == FormWindowState.Normal && previous == FormWindowState.Maximized)
            {
                if (Normalized != null) { Normalized(this, EventArgs.Empty); }
            }
        }
    }
}
