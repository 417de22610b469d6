namespace PELDEBEX.Client.Access.Proxy
{
	public class Constants
	{
		public const string TempFolder="temp";
		public const int PingPeriod=120000;
		public const int ProgressBarDisplayMaxFileSize=1048576;

		public Constants()
		{
		}
	}
}
