/*
 * Defines an exception type with the three usual constructors, each passing its message and inner
 * exception unchanged to the base Exception class.
 */
using System;

namespace Burners.DataClient
{
    /// <summary>
    /// Errores de ModelManager
    /// </summary>
    public class ModelManagerException : Exception
    {
        public ModelManagerException() : base()
        {
        }

        public ModelManagerException(string message)
            : base(message)
        {
        }

        public ModelManagerException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
