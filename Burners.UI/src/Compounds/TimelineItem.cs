using Burners.UI.Model;
using Burners.Widgets;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// A heat shown on a TimeLineHeatsBrowser: its header, the object it stands for (a HeatSheet,
    /// a HeatSheetWaterLeak...) and the callback that dresses its label.
    /// </summary>
    public class TimelineItem
    {
        private CustomizeTimelineItemDelegate _customize;

        public TimelineItem(HeatSheetHeader heatSheetHeader, object model, CustomizeTimelineItemDelegate customize)
        {
            HeatSheetHeader = heatSheetHeader;
            Model = model;
            _customize = customize;
        }

        public HeatSheetHeader HeatSheetHeader { get; private set; }

        public object Model { get; private set; }

        /// <summary>
        /// Lets the owner colour the label of this heat (e.g. heats with samples or leak events).
        /// </summary>
        public void Customize(CustomLabel label)
        {
            if (_customize != null) { _customize(label); }
        }
    }
}
