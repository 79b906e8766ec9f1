using System;
using Kernel.Message;

namespace Burners.DataClient
{
    /// <summary>
    /// The result of a web service call that reports its failure instead of throwing: the result
    /// the call gave, or the exception it ended with.
    /// </summary>
    public class WebServerResponse
    {
        public bool BooleanResult { get; set; }

        public Composite ModelResult { get; set; }

        public Table TableResult { get; set; }

        public Exception Error { get; set; }
    }
}
