/*
 * Delegate signature with standard sender and EventArgs parameters, returning nothing.
 */
using System;

namespace Burners.Widgets {
    public delegate void timedOut(object sender, EventArgs e);
}
