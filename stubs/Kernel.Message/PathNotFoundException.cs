// Stand-in for the maker's Kernel.Message library: thrown when a path names nothing in a tree.
using System;

namespace Kernel.Message
{
    public class PathNotFoundException : Exception
    {
        public PathNotFoundException(string message) : base(message) { }
    }
}
