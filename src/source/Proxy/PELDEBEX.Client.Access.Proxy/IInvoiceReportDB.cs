/*
 * Declares creation of an invoice CustomReport as an IAsyncDB operation.
 */
using System;
using System.Threading;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// Progress and token are optional; a caller passing neither gets
		/// default(CancellationToken), which can never be cancelled.
		/// </summary>
		public interface IInvoiceReportDB : IAsyncDB
		{
				/// <summary>
				/// Create report
				/// </summary>
				/// <param name="progress"></param>
				/// <param name="token"></param>
				/// <returns></returns>
				CustomReport CreateReport(IProgress<AsyncRequestProgress> progress = null, CancellationToken token = default(CancellationToken));
		}
}
