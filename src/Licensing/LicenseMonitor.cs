/*
 * Refreshes the logged-in user's license on a background thread every five minutes, writing it
 * into the shared Global.ClientUserLicense. Passes are skipped while disconnected. A license with
 * no client features raises a license connection-status event and a module event, and an expired
 * one is replaced by a new ClientLicense. Errors are logged and the loop continues.
 */
using System;
using System.Threading;
using Belikov.GenuineChannels.GenuineExceptions;
using log4net;
using PELDEBEX.Client.Access.Event;
using PELDEBEX.Client.Framework.Default.EventArgs;
using PELDEBEX.Client.Framework.Default.Types;
using PELDEBEX.Client.Global;
using PELDEBEX.ServerCluster.License;
using PELDEBEX.ServerCluster.Login;

namespace Licensing
{
    internal class LicenseMonitor
    {
        private readonly string _url;
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public LicenseMonitor(string url)
        {
            _url = url;
        }
        public void Start()
        {
            // A background thread does not keep the process alive at exit; each Start call
            // launches another independent loop.
            var thread = new Thread(CheckLicenseLoop) {Name = "检测License权限", IsBackground = true};
            thread.Start(); 
        }

        private void CheckLicenseLoop()
        {
            while (true)
            {
                try
                {
                    if (ClientEvent.InstanceOf().IfConnected != ConnectionStatus.Connected)
                    {
                        log.Info("自动检测License权限断线，跳过");
                    }
                    else
                    {
                        IUserLicense userLicense = (IUserLicense) Activator.GetObject(typeof (IUserLicense), _url);
                        Global.ClientUserLicense = userLicense.GetUserLicense(Global.LoginUserId);
                        if (Global.ClientUserLicense.ClientFeatureTypes.Count == 0)
                        {
                            ConnectionStatusEventArgs e = new ConnectionStatusEventArgs(ConnectionStatus.License, "", null);
                            ClientEvent.InstanceOf().RaiseConnectionStatus(this, e);
                            var defaultModule = PELDEBEX.Client.Framework.ModuleInfoCollection.DefaultModule;
                            defaultModule.RaiseSupportedEvent("iC6dSKXi8eOz2Dxjkh", this, null);
                        }
                        // Checked after the feature test, so an expired license that still lists
                        // features raises no event before being replaced.
                        if (Global.ClientUserLicense.Expried)
                        {
                            Global.ClientUserLicense = new ClientLicense();
                        }
                        log.Info("自动检测License权限完成");
                    }
                }
                catch (ServerDidNotReply ex)
                {
                    log.Error("自动检测License权限异常", ex);
                }
                catch (Exception ex)
                {
                    log.Error("自动检测License权限异常", ex);
                }
                // 300000 ms is five minutes, waited after a skipped, failed or completed pass
                // alike.
                Thread.Sleep(300000);
            }
        }
    }
}
