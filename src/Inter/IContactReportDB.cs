/*
 * Builds a contact report as a CustomReport, with optional progress and cancellation, and inherits
 * the members of IAsyncDB.
 */
using System;
using System.Threading;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy;

public interface IContactReportDB : IAsyncDB
{
	CustomReport CreateReport(IProgress<AsyncRequestProgress> progress = null, CancellationToken token = default(CancellationToken));
}
