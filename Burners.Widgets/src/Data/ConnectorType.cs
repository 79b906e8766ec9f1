/*
 * Distinguishes single connectors from tri-phase ones; only these two kinds exist.
 */
namespace Burners.Widgets.Data
{
    public enum ConnectorType
    {
        Single,
        Tri_Phase,
    }
}
