/*
 * Handler signature for events that hand subscribers a DiagnosticReceivedEventArgs.
 */
namespace Burners.Diagnostics
{
    public delegate void DiagnosticReceivedEventHandler(object sender, DiagnosticReceivedEventArgs e);
}
