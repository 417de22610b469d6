using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Sync.Google;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// All folder loads and Test are authorised by the refresh token passed in each call.
		/// Client id and secret are fetched separately.
		/// </summary>
		public interface IGoogleAccountDB
		{
				/// <summary>
				/// test a google account 
				/// </summary>
				/// <param name="refreshToken"></param>
				/// <returns></returns>
				TestResult Test(string refreshToken);

				/// <summary>
				/// Load google cadnedar folders
				/// </summary>
				/// <param name="refreshToken"></param>
				/// <returns></returns>
				IList<GoogleCalendarFolder> LoadCalendarFolders(string refreshToken);

				/// <summary>
				/// Load google email folders
				/// </summary>
				/// <param name="refreshToken"></param>
				/// <returns></returns>
				IList<GoogleEmailFolder> LoadEmailFolders(string refreshToken);

				/// <summary>
				/// GetClientId
				/// </summary>
				/// <returns></returns>
				string GetClientId();

				/// <summary>
				/// GetClientSecret
				/// </summary>
				/// <returns></returns>
				string GetClientSecret();

				/// <summary>
				/// Get account by email address
				/// </summary>
				/// <param name="emailAddress"></param>
				/// <returns></returns>
				GoogleAccount GetAccountByEmailAddress(string emailAddress);
		}
}
