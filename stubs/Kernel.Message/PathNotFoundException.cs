// Stand-in for the maker's Kernel.Message library: thrown when a path names nothing in a tree.
using System;

namespace Kernel.Message
{
    [Serializable]
    public class PathNotFoundException : Exception
    {
        public PathNotFoundException() { }

        public PathNotFoundException(string message) : base(message) { }

        public PathNotFoundException(string message, Exception inner) : base(message, inner) { }

        protected PathNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
