using System;

namespace PELDEBEX.Utils.Common
{
    /// <summary>A service that runs long jobs as server requests: their progress, cancelling and ending one.</summary>
    public interface IAsyncDB
    {
        AsyncRequestProgress GetProgress(Guid requestId);

        void Cancel(Guid requestId);

        void EndRequest(Guid requestId);
    }
}
