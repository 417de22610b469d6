/*
 * Builds a list of tasks with their latest activities, with optional progress and cancellation,
 * and inherits the members of IAsyncDB.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy;

public interface ICustomReportDB : IAsyncDB
{
	IList<TaskWithLatestActivitiesReport> CreateTaskWithLatestActivitiesReport(IProgress<AsyncRequestProgress> progress = null, CancellationToken token = default(CancellationToken));
}
