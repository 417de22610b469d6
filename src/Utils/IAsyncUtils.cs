using System;
using System.Threading;

namespace PELDEBEX.Utils.Common
{
    /// <summary>Waits for a server request to finish, reporting its progress, and fetches its result.</summary>
    public interface IAsyncUtils
    {
        T RunRequest<T>(Guid requestId, Func<Guid, T> endRequest, IProgress<AsyncRequestProgress> progress, CancellationToken token);

        void RunRequest(Guid requestId, IProgress<AsyncRequestProgress> progress, CancellationToken token);
    }
}
