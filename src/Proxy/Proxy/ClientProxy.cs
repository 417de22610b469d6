/*
 * Runs a background loop that fetches the logged-in user's license from a remote service every
 * five minutes and stores it in Global.ClientUserLicense. A pass is skipped, with a log line,
 * while the client is not connected. When the license has no feature types, the loop raises a
 * Connecting status and the "DisableControl" event. When the license has expired, it is replaced
 * with a freshly constructed ClientLicense. Any error is logged and the loop keeps running.
 */
using System;
using System.Threading;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Access.Event;
using PELDEBEX.Client.Framework;
using PELDEBEX.ServerCluster.Login;
using ConnectionStatus=PELDEBEX.Client.Framework.Default.Types.ConnectionStatus;
using PELDEBEX.Client.Framework.Default.EventArgs;

namespace PELDEBEX.Client.Access.Proxy
{
	internal class LicenseChecker{
		
		public LicenseChecker(string url)
		{
			this.szURL = url;
		}


		private readonly string szURL;

		public void Start()
		{
			
			Thread thUpdateLicense = new Thread(new ThreadStart(CheckLicense));
			// A background thread does not keep the process alive at exit.
			thUpdateLicense.Name="CheckLicenseThread";thUpdateLicense.IsBackground=true;
			thUpdateLicense.Start();
		
		}
		private void CheckLicense()
		{
			// This loop never breaks, so the thread lasts as long as the process.
			while (true)
			{
				try
				{
					if(ClientEvent.Instance.IfConnected != ConnectionStatus.Connected)
					{
						s_Logger.LogInformation("License check skipped");
					}
					else
					{
						// Activator.GetObject builds a new remote proxy for szURL on every pass,
						// and GetUserLicense then makes a network call.
						Global.Global.ClientUserLicense=((IUserLicense)Activator.GetObject(typeof(IUserLicense),szURL)).GetUserLicense(Global.Global.LoginUserId);
						if(Global.Global.ClientUserLicense.ClientFeatureTypes.Count==0)
						{
							ConnectionStatusEventArgs e=new ConnectionStatusEventArgs(ConnectionStatus.Connecting,"",null);
                            ClientEvent.Instance.RaiseConnectionStatus(this,e);
							ModuleInfoCollection.DefaultModule.RaiseSupportedEvent("DisableControl",this,null);

						}
						if(Global.Global.ClientUserLicense.Expried)
						{
							Global.Global.ClientUserLicense=new PELDEBEX.ServerCluster.License.ClientLicense();
						}
						s_Logger.LogInformation("License checked");
					}
				}
				catch(Belikov.GenuineChannels.GenuineExceptions.ServerDidNotReply ex)
				{
					s_Logger.LogError(ex, "mdw9cb5LK9xxyFTU2x");
				}
				catch(System.Exception ex)
				{
					s_Logger.LogError(ex, "mdw9cb5LK9xxyFTU2x");
				}
				// The sleep runs after every pass, including skipped and failed ones.
				Thread.Sleep(5*60*1000);
			}


		}
		private static readonly Microsoft.Extensions.Logging.ILogger s_Logger;
		
		static LicenseChecker()
		{
			s_Logger = PELDEBEX.Utils.Common.AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
		}
	}
}
