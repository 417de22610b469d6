/*
 * Turns an asynchronous server request into a blocking call. It polls the IAsyncDB for progress
 * every 200 ms and passes each reading on; once the request completes, it ends it through
 * endRequest, which yields a result, or through IAsyncDB.EndRequest.
 */
using System;
using System.Threading;

namespace PELDEBEX.Utils.Common
{
    /// <summary>Polls an IAsyncDB for a request's progress until it is done, then ends the request.</summary>
    public class AsyncUtils : IAsyncUtils
    {
        private static readonly TimeSpan PollInterval = TimeSpan.FromMilliseconds(200);

        private readonly IAsyncDB _asyncDB;

        public AsyncUtils(IAsyncDB asyncDB)
        {
            _asyncDB = asyncDB;
        }

        public T RunRequest<T>(Guid requestId, Func<Guid, T> endRequest, IProgress<AsyncRequestProgress> progress, CancellationToken token)
        {
            WaitUntilCompleted(requestId, progress, token);
            return endRequest(requestId);
        }

        public void RunRequest(Guid requestId, IProgress<AsyncRequestProgress> progress, CancellationToken token)
        {
            WaitUntilCompleted(requestId, progress, token);
            _asyncDB.EndRequest(requestId);
        }

        private void WaitUntilCompleted(Guid requestId, IProgress<AsyncRequestProgress> progress, CancellationToken token)
        {
            while (true)
            {
                var current = _asyncDB.GetProgress(requestId);
                // Progress is reported before the completion check, so the caller also sees the
                // final reading; a null progress is skipped.
                progress?.Report(current);
                if (current.IsCompleted)
                    return;

                // This wait also serves as the pause between polls. It returns true as soon as the
                // token is cancelled, and then the server request is cancelled before
                // OperationCanceledException is thrown.
                if (token.WaitHandle.WaitOne(PollInterval))
                {
                    _asyncDB.Cancel(requestId);
                    throw new OperationCanceledException(token);
                }
            }
        }
    }
}
