using System;
using System.Threading;

namespace PELDEBEX.Utils.Common
{
    /// <summary>
    /// A lock taken with a time limit and let go by Dispose, for use in a using block.
    /// </summary>
    public struct TimedLock : IDisposable
    {
        private static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(30);
        private readonly object _target;

        private TimedLock(object target)
        {
            _target = target;
        }

        public static TimedLock Lock(object target)
        {
            return Lock(target, DefaultTimeout);
        }

        public static TimedLock Lock(object target, TimeSpan timeout)
        {
            if (!Monitor.TryEnter(target, timeout))
            {
                throw new TimeoutException("Timeout waiting for lock");
            }

            return new TimedLock(target);
        }

        public void Dispose()
        {
            Monitor.Exit(_target);
        }
    }
}
