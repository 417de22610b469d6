using System;
using System.Threading;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// Takes two pairs of nullable date bounds, one for modified date and one for expiry date.
		/// Each bound can be null on its own.
		/// </summary>
		public interface IOpportunityReportDB : IAsyncDB
		{
				/// <summary>
				/// Create report
				/// </summary>
				/// <param name="modifiedOnFrom"></param>
				/// <param name="modifiedOnTo"></param>
				/// <param name="expiryDateFrom"></param>
				/// <param name="expiryDateTo"></param>
				/// <param name="progress"></param>
				/// <param name="token"></param>
				/// <returns></returns>
				CustomReport CreateReport(DateTime? modifiedOnFrom, DateTime? modifiedOnTo, DateTime? expiryDateFrom, DateTime? expiryDateTo, IProgress<AsyncRequestProgress> progress = null, CancellationToken token = default(CancellationToken));

		}
}
