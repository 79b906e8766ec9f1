using System;

namespace Burners.Model
{
    /// <summary>
    /// Thrown when the Model is invalid and cannot process the messages, or some PM
    /// starts to send information under wrong Model
    /// </summary>
    [Serializable]
    public class InvalidModelException : Exception
    {
        /// <summary>
        /// Constructor Default of InvalidModelException
        /// </summary>
        public InvalidModelException() : base() { }
        /// <summary>
        /// Constructor with message
        /// </summary>
        /// <param name="message">Exception message</param>
        public InvalidModelException(string message) : base(message) { }
        /// <summary>
        /// Constructor with message and inner exception
        /// </summary>
        public InvalidModelException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Constructor with inner exception
        /// </summary>
        public InvalidModelException(Exception innerException) : base(string.Empty, innerException) { }
    }
}
