/*
 * Exception for data client failures, with a message and an optional inner exception.
 */
using System;

namespace Burners.DataClient
{
    public class DataClientException : Exception
    {
        public DataClientException(string message)
            : base(message)
        {
        }

        public DataClientException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }
}
