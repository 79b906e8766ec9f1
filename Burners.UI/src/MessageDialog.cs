/*
 * Callback signature that passes a message together with an exception.
 */
using System;

namespace Burners.UI
{
    public delegate void MessageDialog(string message, Exception ex);
}
