/*
 * Delegate signature for handlers receiving a sender and CustomRulerEvents argument, returning
 * nothing.
 */
namespace Burners.Widgets {
    public delegate void CreateEventHandler(object sender, CustomRulerEvents e);
}
