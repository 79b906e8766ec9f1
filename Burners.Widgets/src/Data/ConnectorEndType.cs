/*
 * Where a connector carries arrowheads: none, end, start, or both ends.
 */
namespace Burners.Widgets.Data
{
    public enum ConnectorEndType
    {
        None,
        ArrowEnd,
        ArrowStart,
        ArrowEndStart,
    }
}
