/*
 * Carries a ZedGraph Line as event data, exposing it read-only after construction.
 */
using System;
using ZedGraph;

namespace Burners.UI.Compounds
{
    public sealed class LineChangedEventArg : EventArgs
    {
        public LineChangedEventArg(Line line)
        {
            _line = line;
        }
 
        public Line Line
        {
            get { return _line; }
        }

        private Line _line;
    }
}
