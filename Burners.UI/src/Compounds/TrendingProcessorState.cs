using System.Collections;
using System.Collections.Generic;
using Kernel.Message;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// The state of the server's trending processor (WebClient.GetGetTrendingProcessorState): one
    /// child Collection per variable, named by the variable id, with its limits in the fields
    /// "L2SL" and "U2SL".
    /// </summary>
    public class TrendingProcessorState : IEnumerable<VariableState>
    {
        private readonly List<VariableState> _variables = new List<VariableState>();

        public TrendingProcessorState(Composite state)
        {
            foreach (FrameBase frame in state)
            {
                _variables.Add(new VariableState((Collection)frame));
            }
        }

        public IEnumerator<VariableState> GetEnumerator()
        {
            return _variables.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
