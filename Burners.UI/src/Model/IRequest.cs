using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Burners.UI.Model
{
    /// <summary>
    /// A request run by a loader on its own background worker; BaseRequest implements it.
    /// </summary>
    public interface IRequest
    {
        BackgroundWorker Worker { get; set; }

        String Id { get; }

        bool IsBusy { get; }

        DateTime Timestamp { get; }

        Dictionary<string, object> Parameters { get; }

        void Cancel();

        bool DoRequest();
    }
}
