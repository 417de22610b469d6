using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// Call order: GetAuthenticationUrl builds the sign-in URL carrying state, then the code
		/// returned from that sign-in goes to GetToken.
		/// </summary>
		public interface IMicrosoft365AuthDB
		{
				/// <summary>
				/// Get http url 
				/// </summary>
				/// <returns></returns>
				string GetAuthenticationUrl(string state);

				/// <summary>
				/// Get access token from server by access code. 
				/// </summary>
				/// <param name="accessCode"></param>
				/// <returns></returns>
				Microsoft365Token GetToken(string accessCode);
		}
}
