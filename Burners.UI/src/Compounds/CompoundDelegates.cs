/*
 * Declares the event signatures that compound controls raise when a date range, heat, pencil set
 * item or slag sample is selected.
 */
using Kernel.Message;

namespace Burners.UI.Compounds
{
    public delegate void DateRangeSelectedHandler(object sender, DateRangeSelectedEventArg e);

    public delegate void HeatSelectedHandler(object sender, SelectedHeatEventArg e);

    public delegate void PencilSetItemEventHandler(object sender, PencilSetItemEventArgs e);

    public delegate void SlagSampleSelectHandler(object sender, Composite slagSample);
}
