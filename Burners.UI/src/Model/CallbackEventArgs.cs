using System;

namespace Burners.UI.Model
{
    /// <summary>
    /// Read-write request result, this class is returned by WorkItem objetcs.
    /// </summary>
    public class CallbackEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the argument provided by the requester or null.
        /// </summary>
        public Object Argument { get; private set; } // NOTE :: This is getonly.
        /// <summary>
        /// Gets or sets the result of the background work.
        /// </summary>
        public Object Result { get; set; }
        /// <summary>
        /// Gets or sets whether teh background work was cancelled.
        /// </summary>
        public bool Cancelled { get; set; }
        /// <summary>
        /// Gets or sets the error or exception generated during the processing.
        /// </summary>
        public Exception Error { get; set; }

        /// <summary>
        /// Initializes a new empty instance of the CallbackEventArgs class
        /// </summary>
        public CallbackEventArgs() { }

        /// <summary>
        /// Initializes a new instance of the CallbackEventArgs class
        /// </summary>
        /// <param name="arg">The argument object provider by the WorkItem requester</param>
        public CallbackEventArgs(Object arg)
        {
            // Argument can be set only through this constructor. The parameterless form leaves it
            // null.
            Argument = arg;
        }

        /// <summary>
        /// Gets an empty CallbackEventArgs instance
        /// </summary>
        public static CallbackEventArgs Empty { get { return new CallbackEventArgs(); } }
    }
}
