/*
 * Handler type of the Diagnostics client's AddLogsCompleted event, carrying the call's error,
 * cancellation and state.
 */
namespace Burners.Diagnostics.DiagnosticsService {
    using System.ComponentModel;
    
    
    public delegate void AddLogsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
