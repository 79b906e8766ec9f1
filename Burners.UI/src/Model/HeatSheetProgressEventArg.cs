using System;

namespace Burners.UI.Model
{
    /// <summary>
    ///   Provides data for HeatSheet updated event notification.
    /// </summary>
    public class HeatSheetProgressEventArg: EventArgs
    {
        /// <summary>
        /// The sheet whose loading progressed.
        /// </summary>
        public HeatSheet HeatSheet;

        /// <summary>
        ///   The client of the heat sheet. Example: a Worker thread.
        /// </summary>
        public Object Tag;

        /// <summary>
        /// Tag defaults to null when no client is given.
        /// </summary>
        public HeatSheetProgressEventArg(HeatSheet heatSheet, Object tag = null)
        {
            HeatSheet = heatSheet;
            Tag = tag;
        }
    }
}
