using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Sync.Microsoft365;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// Every call except GetAccountByEmailAddress needs a Microsoft365Token. Obtain one first
		/// through IMicrosoft365AuthDB.GetToken.
		/// </summary>
		public interface IMicrosoft365AccountDB
		{
				/// <summary>
				/// Test an microsoft365 account by token.
				/// </summary>
				/// <param name="microsoft365Token"></param>
				/// <returns></returns>
				TestResult Test(Microsoft365Token microsoft365Token);

				/// <summary>
				/// Get account by email address
				/// </summary>
				/// <param name="emailAddress"></param>
				/// <returns></returns>
				Microsoft365Account GetAccountByEmailAddress(string emailAddress);

				/// <summary>
				/// Load microsoft365 user info by token
				/// </summary>
				/// <returns></returns>
				Microsoft365User GetUser(Microsoft365Token microsoft365Token);

				/// <summary>
				/// LoadMicorsoftCalendarFolders
				/// </summary>
				/// <param name="microsoft365Token"></param>
				/// <returns></returns>
				IList<Microsoft365CalendarFolder> LoadAllCalendarFolders(Microsoft365Token microsoft365Token);

				/// <summary>
				/// LoadAllEmailFolders
				/// </summary>
				/// <param name="microsoft365Token"></param>
				/// <returns></returns>
				IList<Microsoft365EmailFolder> LoadAllEmailFolders(Microsoft365Token microsoft365Token);
		}
}
