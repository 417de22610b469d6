using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Library.FormLibrary
{
    /// <summary>Runs a piece of work and reports its progress; it runs the work on the calling thread and shows no window.</summary>
    public abstract class AsyncWorker<TParam, TResult>
    {
        protected readonly ILogger m_logger;

        protected AsyncWorker()
        {
            m_logger = AppLogger.CreateLogger(GetType());
        }

        public event ProgressChangedEventHandler WorkerProgress;

        public TResult Run(TParam param, bool showProgress, bool canCancel, IWin32Window owner)
        {
            return _Run(param);
        }

        protected abstract TResult _Run(TParam param);

        protected void OnWorkerProgress(long done, long total, string message)
        {
            WorkerProgress?.Invoke(this, new ProgressChangedEventArgs(total > 0 ? (int)(done * 100 / total) : 0, message));
        }
    }
}
