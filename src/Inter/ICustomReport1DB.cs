/*
 * Builds a CustomReport, with optional progress and cancellation, and inherits the members of
 * IAsyncDB.
 */
using System;
using System.Threading;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy;

public interface ICustomReport1DB : IAsyncDB
{
	CustomReport CreateReport(IProgress<AsyncRequestProgress> progress = null, CancellationToken token = default(CancellationToken));
}
