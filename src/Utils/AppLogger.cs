using System;
using Microsoft.Extensions.Logging;

namespace PELDEBEX.Utils.Common
{
    /// <summary>
    /// Hands out the client's loggers. The host program sets <see cref="Factory"/>; until then log lines are dropped.
    /// </summary>
    public static class AppLogger
    {
        public static ILoggerFactory Factory { get; set; } = Microsoft.Extensions.Logging.Abstractions.NullLoggerFactory.Instance;

        public static ILogger CreateLogger(Type type)
        {
            return Factory.CreateLogger(type?.FullName ?? "PELDEBEX");
        }
    }
}
