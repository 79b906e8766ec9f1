namespace Burners.Model
{
    /// <summary>
    /// Describes the status of asynchronous process as the process
    /// progresses from start to finish or cancellation.
    /// </summary>
    public enum AsyncProcessStatus
    {
        /// <summary>
        /// Undefined status.
        /// </summary>
        UNDEFINED = 0,

        /// <summary>
        /// Asynchronous process is now preparing for execution.
        /// </summary>
        PREPARING = 1,

        /// <summary>
        /// Asynchronous process is running.
        /// </summary>
        RUNNING = 2,

        /// <summary>
        /// The request for cancellation of the asynchronous
        /// process has been mode, but the process is currently stoping.
        /// </summary>
        CANCELLING = 3,

        /// <summary>
        /// Asynchronous process has ended already.
        /// </summary>
        STOPED = 4,

        Running = RUNNING,

        Busy = 5,

        Waiting = 6,

        BurnersPausing = 7
    }
}
