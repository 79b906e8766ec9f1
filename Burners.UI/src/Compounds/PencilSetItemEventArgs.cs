using System;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// A pencil of a pencil set changed (checked, preferences) or is to be removed.
    /// </summary>
    public class PencilSetItemEventArgs : EventArgs
    {
        public PencilSetItemEventArgs(PencilItem item, PencilSetControl pencilSetControl)
        {
            Item = item;
            PencilSetControl = pencilSetControl;
        }

        public PencilItem Item { get; private set; }

        public PencilSetControl PencilSetControl { get; private set; }
    }
}
