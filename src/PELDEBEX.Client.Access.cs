/*
 * Manages the client's single remoting connection to the server cluster through static state
 * shared with `Global.Global`, `SessionManager.Instance` and the `ClientEvent` singleton. `Init`
 * must run first: it resets the stored login and connection data and subscribes to GenuineChannels
 * global events and to relogin notifications. `Login` turns the configured ports into numbers,
 * probes the server, logs in over TCP, fetches and checks the user license, then records the
 * connection URLs and raises the Connected status. Broken-connection events move the status to
 * Reconnecting or Lost; a Lost connection starts a background thread that polls the server and
 * calls `ReLogin`. `ReLogin` refetches the license and reloads many server settings into
 * `Global.Global`, each with its own fallback value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Access.Event;
using PELDEBEX.Client.Access.Login;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework.Default.EventArgs;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Login;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Server;
using PELDEBEX.ServerCluster.Sync.WordPress;
using PELDEBEX.Utils.Common;
using PELDEBEX.Utils.Json;
using Types = PELDEBEX.Client.Framework.Default.Types;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// Holds only static members; the instance created by `Init` serves only as a marker that
    /// initialization has happened and as the value returned by `InstanceOf`.
    /// </summary>
    public class Channel
    {
        /// <summary>
        /// The logger is keyed by the declaring type, found through reflection on the running
        /// member.
        /// </summary>
        private static readonly ILogger Logger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);
        /// <summary>
        /// Set in `Init`; `Login`, `Logout`, `Close` and both event handlers dereference it, so
        /// they need `Init` to have run first.
        /// </summary>
        private static ClientEvent _clientEvent;
        /// <summary>
        /// Assigned only in the reachable-server branch of `Login`; `Logout`, `ReLogin` and the
        /// outgoing-broken handler call through it, so they depend on a prior `Login` attempt.
        /// </summary>
        private static ClientLogin _clientLogin;
        /// <summary>
        /// Stays null until `Init`; its non-null value is what makes a later `Init` call return
        /// early.
        /// </summary>
        private static Channel _instance;
        /// <summary>
        /// Three-minute limit for acquiring the writer lock; `ReaderWriterLock` throws an
        /// `ApplicationException` if the lock is not granted within that time.
        /// </summary>
        private static readonly TimeSpan LockerTimeout = new TimeSpan(0, 3, 0);
        /// <summary>
        /// In this class it guards only the reset performed by `ClearConnection`.
        /// </summary>
        private static readonly ReaderWriterLock ConnectionRWLocker = new ReaderWriterLock();
        /// <summary>
        /// Wait between two reconnection attempts in `ConnectionChecker`, so an unreachable server
        /// is probed about three times a minute.
        /// </summary>
        private static readonly TimeSpan ReloginRetryInterval = TimeSpan.FromSeconds(20);
        /// <summary>
        /// Serializes GenuineChannels event handling, so that checking the current status and
        /// raising the next one happen as one step per event.
        /// </summary>
        private static readonly object ConnectionLocker = new object();
        /// <summary>
        /// Remembers the relogin polling thread, so that a repeated Lost event does not start a
        /// second one while the first is still alive.
        /// </summary>
        private static Thread _connectionCheckerThread;

        /// <summary>
        /// Returns null before `Init` has run.
        /// </summary>
        public static Channel InstanceOf() => _instance;

        /// <summary>
        /// A second call returns at once, so the event handlers below are subscribed only once per
        /// process.
        /// </summary>
        public static void Init()
        {
            if (_instance != null)
                return;

            // Set before the rest of the setup, so the guard above already holds while the
            // remaining steps run.
            _instance = new Channel();

            // Starts from a known empty state: zeroed user ids and blank connection URLs, which
            // `GetCurrentSession` and the event URL filter then read.
            ClearConnection();

            // 很奇怪，async await是base on线程池的，但我测试后发现线程池在有些情况下竟然莫名其妙地停了，暂时想到的只能是让主线程暂停3秒后再执行了。
            Thread.Sleep(TimeSpan.FromSeconds(3));
            // More Information: https://stackoverflow.com/questions/11039688/c-sharp-console-application-async-task-not-completely-executed
            ConfigurationManager.GetSection(BinaryFile.Delegate.Impl.Constants.CustomSchemeBinaryFileConstants.HttpsSchemeSectionName);

            // Every GenuineChannels event in the process reaches the handler; the handler itself
            // drops events that do not belong to the current connection URL.
            GenuineGlobalEventProvider.GenuineChannelsGlobalEvent += Channel_GenuineChannelsGlobalEvent;
            _clientEvent = ClientEvent.Instance;
            // A relogin notice from the server routes to `OnReloginDetected`, which rejects
            // requests and logs out.
            _clientEvent.ReLoginDetected += OnReloginDetected;
        }

        /// <summary>
        /// Runs under the writer lock, so these fields are never seen half-reset by code holding
        /// the same lock; a null `CurrentConnection` only skips the URL part.
        /// </summary>
        private static void ClearConnection()
        {
            ConnectionRWLocker.AcquireWriterLock(LockerTimeout);
            try
            {
                Global.Global.LoginUserId = Guid.Empty;
                Global.Global.LoginContactId = Guid.Empty;
                Global.Global.LoginContact = null;

                if (Global.Global.CurrentConnection != null)
                {
                    Global.Global.CurrentConnection.ConnectionUrl = string.Empty;
                    Global.Global.CurrentConnection.ConnectionPort = string.Empty;
                    Global.Global.CurrentConnection.ConnectionBaseUrl = string.Empty;
                }
            }
            finally
            {
                // Released in `finally`, so an exception from any setter cannot leave the lock
                // held for later callers.
                ConnectionRWLocker.ReleaseLock();
            }
        }

        /// <summary>
        /// Each failure path throws an `ApplicationException` with a localized message and leaves
        /// the stored connection URLs untouched. Only after the login, license fetch and all three
        /// license checks succeed are the connection fields and `IsClientConnected` written and
        /// Connected raised.
        /// </summary>
        public static void Login()
        {
            Logger.LogInformation(@"Login service ...");

            bool loginResult = false;
            int serverPort;
            int tcpServerPort = -1;
            int serverHttpPort;
            Guid currentUserId = Guid.Empty;
            string checkSum = string.Empty;
            string loginErrorDetail = null;
            // The local address is sent to the server as part of the login call.
            string localIp = Address.GetLocalIP();
            try
            {
                // An empty setting maps to -1, and so does any value outside 1..65535; a value
                // that `int.Parse` rejects is logged and also becomes -1. Examples: " 9000 " trims
                // to 9000, "70000" becomes -1, "abc" throws a FormatException and becomes -1.
                serverPort = string.IsNullOrEmpty(Global.Global.CurrentConnection.ServerPortTcp) ? -1 : int.Parse(Global.Global.CurrentConnection.ServerPortTcp.Trim());
                if (serverPort < 1 || serverPort > 65535)
                {
                    serverPort = -1;
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, @"Login ExceptionMessage.");
                serverPort = -1;
            }

            try
            {
                // Same rules for the HTTP port: a missing or invalid value is passed to
                // `TryConnect` as -1 rather than failing here.
                serverHttpPort = string.IsNullOrEmpty(Global.Global.CurrentConnection.ServerPortHttp) ? -1 : int.Parse(Global.Global.CurrentConnection.ServerPortHttp.Trim());
                if (serverHttpPort < 1 || serverHttpPort > 65535)
                {
                    serverHttpPort = -1;
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, @"Login ExceptionMessage.");
                serverHttpPort = -1;
            }

            // `TryConnect` reports the resolved server address and whether the server is
            // reachable; a false result aborts with the configured server name in the message.
            if (!ConnectionUtil.TryConnect(Global.Global.CurrentConnection.ServerIP, serverPort, serverHttpPort, out var serverIp, out var alreadyConnected, out _))
            {
                throw new ApplicationException(LanguageService.GetString("Can not connect to the server (%1%)", Global.Global.CurrentConnection.ServerIP)); 
            }

            string serverUrl;
            // Only a reachable server leads to a login attempt; otherwise the else branch throws
            // with the resolved address.
            if (alreadyConnected)
            {
                serverUrl = $@"tcp://{serverIp}:{serverPort}/{ServerProvider.TcpLoginServiceUrl}";

                bool loginErrorDetected = false;
                
                try
                {
                    // The shared `ClientLogin` object is pointed at this URL before `Login` is
                    // called on it, so the call goes to the address just built.
                    _clientLogin = ClientLogin.InstanceOf();
                    _clientLogin.SetServerUrl(serverUrl);

                    Logger.LogInformation(@"Try login {serverUrl}", serverUrl);

                    // Besides the boolean result, the call fills `checkSum` (later used to derive
                    // the license URL), the user id, and an optional refusal reason, all by
                    // reference.
                    loginResult = _clientLogin.Login(Global.Global.CurrentConnection.Username, Global.Global.LoginClientType, Global.Global.CurrentConnection.Password,
                                                     localIp, serverIp.ToString(), ref checkSum, ref currentUserId, ref loginErrorDetail);

                    // Set only when the login call returns without throwing; otherwise it stays
                    // -1.
                    tcpServerPort = serverPort;
                }
                catch(Exception ex)
                {
                    // A thrown error is not rethrown here: its message becomes the failure detail,
                    // and the `!loginResult` check below throws with it.
                    Logger.LogError(ex, @"Login ExceptionMessage. {serverUrl}", serverUrl); 
                    loginErrorDetected = true;
                    loginErrorDetail = ex.Message;
                }

                // A refusal that carries a reason from the server is reported with that exact
                // reason; a refusal without a reason falls through to the generic message below.
                if (!loginErrorDetected && !loginResult && loginErrorDetail != null)
                {
                    throw new ApplicationException(loginErrorDetail);
                }
            }
            else
            {
                throw new ApplicationException(LanguageService.GetString("Can not connect to the server (%1%)", new object[] { serverIp }));
            }

            if (!loginResult)
            {
                // The generic "login failed" text is used only when no more specific detail was
                // collected.
                loginErrorDetail = loginErrorDetail ?? LanguageService.GetString("Login server (%1%) failed.", serverIp);
                throw new ApplicationException(loginErrorDetail);
            }

            // 取TCP的链接, 这样重连终端才会正确, 要不会连到IIS上, 虽然也能连上, 但很慢
            var url = checkSum.Substring(0, checkSum.LastIndexOf("/", StringComparison.Ordinal) + 1) + ServerProvider.TcpUserLicenseServiceUrl;
            var userLicense = (IUserLicense)Activator.GetObject(typeof(IUserLicense), url);

            Logger.LogInformation(@"Try get user license {CurrentUserId}", currentUserId);

            try
            {
                // A remote failure is logged and replaced with a localized "user information
                // connection failed" error, so the caller never sees the transport exception.
                Global.Global.ClientUserLicense = userLicense.GetUserLicense(currentUserId);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, @"Login ExceptionMessage."); 
                throw new ApplicationException(LanguageService.GetString("失敗的用戶信息連接"));
            }

            // The three checks reject a missing license, an expired one, and one that grants no
            // client feature types; in each case `Global.ClientUserLicense` still holds the
            // rejected value.
            if (Global.Global.ClientUserLicense == null)
            {
                Logger.LogError(@"Login LicenseExceptionMessage.");
                throw new ApplicationException(LanguageService.GetString("Have not register the peldebex server. You must register the peldebex server before you login."));  
            }

            // Unlike the other two checks, the expired case throws with the server's expiry text
            // instead of a localized string.
            if (Global.Global.ClientUserLicense.Expried)
            {
                Logger.LogError(@"Login LicenseExpiredMessage.");
                throw new ApplicationException(ServerProvider.ExpiredLicence);
            }

            // A license object that lists no feature types is treated the same as no license at
            // all.
            if (Global.Global.ClientUserLicense.ClientFeatureTypes.Count == 0)
            {
                Logger.LogError(@"Login LicenseExceptionMessage.");
                throw new ApplicationException(LanguageService.GetString("Have not register the peldebex server. You must register the peldebex server before you login."));
            }

            // 把下载下来的Logo保存到应用程序目录下, 如果已经存在就不重新下载了
            try
            {
                // The logo is stored as Logo.jpg in the entry assembly's directory. A file that is
                // already there is never downloaded again, and any error here is only logged, so a
                // missing logo never blocks login.
                var savedImgPath = string.Format("{0}{1}Logo.jpg", Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), Path.DirectorySeparatorChar);

                if (!File.Exists(savedImgPath) && !string.IsNullOrEmpty(Global.Global.ClientUserLicense.LogoUrl))
                {
                    // The using declaration disposes the client at the end of the enclosing if
                    // block, right after the download.
                    using var client = new WebClient();
                    client.DownloadFile(Global.Global.ClientUserLicense.LogoUrl, savedImgPath);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, @"Login DownloadMessage."); 
            }

            Global.Global.CurrentConnection.ConnectionPort = tcpServerPort.ToString();
            Global.Global.CurrentConnection.ConnectionUrl = serverUrl;
            Global.Global.CurrentConnection.ConnectionBaseUrl = serverUrl.Substring(0, serverUrl.LastIndexOf("/", StringComparison.Ordinal));
            Global.Global.LoginUserId = currentUserId;
            // `ConnectionChecker` later reads `ConnectionPort` and `ServerIP` from here to probe
            // the server after a Lost event.
            Global.Global.IsClientConnected = true;

            // Subscribers learn of the connection only after all the global state above is in
            // place.
            _clientEvent.RaiseConnectionStatus(nameof(Channel), new ConnectionStatusEventArgs(Types.ConnectionStatus.Connected));

            // 启动服务器发来的消息的客户端监视器
            Licensing.LicenseMonitor monitor = new Licensing.LicenseMonitor(url);
            // Each successful `Login` creates and starts a new monitor, pointed at the same
            // license service URL as the license fetch.
            monitor.Start();

            Logger.LogInformation(@"Login successful.");
        }

        /// <summary>
        /// Marks the client disconnected and notifies subscribers before asking the server to end
        /// the login; the stored URLs are not cleared.
        /// </summary>
        public static void Logout()
        {
            Logger.LogInformation(@"Logout service ...");

            Global.Global.IsClientConnected = false;
            _clientEvent.RaiseConnectionStatus(nameof(Channel), new ConnectionStatusEventArgs(Types.ConnectionStatus.Disconnect));
            // Needs `_clientLogin`, which only `Login` assigns.
            _clientLogin.Logout();
        }

        /// <summary>
        /// Returns false when the server refuses the relogin or the refetched license is invalid;
        /// throws when the license cannot be fetched. On success it reloads the license, accounts
        /// and server settings, then raises Connected with the progress dialog attached.
        /// </summary>
        public static bool ReLogin(IProgressDialog frm)
        {
            Logger.LogInformation(@"ReLogin service ...");

            frm.Step(LanguageService.GetString("正在重新登錄..."));

            string serverUrl = null;
            Guid userId = Guid.Empty;
            // On success the server hands back the URL and user id to use from now on, both filled
            // by reference.
            if (_clientLogin.Relogin(ref serverUrl, ref userId))
            {
                // Requests are allowed again before the license check; each failure path below
                // turns rejection back on and clears `IsClientConnected`.
                SessionManager.Instance.IfRejectRequests = false;
                Global.Global.IsClientConnected = true;

                // Derived the same way as in `Login`: everything up to and including the last "/"
                // of the returned URL, plus the license service path.
                var url = serverUrl.Substring(0, serverUrl.LastIndexOf("/", StringComparison.Ordinal) + 1) + ServerProvider.TcpUserLicenseServiceUrl;
                var userLicense = (IUserLicense)Activator.GetObject(typeof(IUserLicense), url);

                Logger.LogInformation(@"Try get user license {userId}", userId);

                // 重新获取用户License。
                try
                {
                    Global.Global.ClientUserLicense = userLicense.GetUserLicense(userId);
                }
                catch (Exception ex)
                {
                    SessionManager.Instance.IfRejectRequests = true;
                    Global.Global.IsClientConnected = false;
                    Logger.LogError(ex, @"ReLogin ExceptionMessage."); 
                    throw new ApplicationException(LanguageService.GetString("失敗的用戶信息連接"));
                }

                // Unlike `Login`, an invalid license here returns false instead of throwing, so
                // `ConnectionChecker` keeps polling after its 20-second pause.
                if (Global.Global.ClientUserLicense == null || Global.Global.ClientUserLicense.Expried || Global.Global.ClientUserLicense.ClientFeatureTypes.Count == 0)
                {
                    Logger.LogError(@"ReLogin LicenseExceptionMessage.");
                    SessionManager.Instance.IfRejectRequests = true;
                    Global.Global.IsClientConnected = false;
                    return false;
                }

                // 重新获取账户列表
                try
                {
                    // A failure leaves `Accounts` null; readers of this field must allow for null
                    // after a relogin.
                    Global.Global.Accounts = ServerProvider.Server.AccountDB.LoadAll(false);
                }
                catch (Exception ex)
                {
                    Global.Global.Accounts = null;
                    Logger.LogError(ex, @"ReLogin AccountExceptionMessage."); 
                }

                // 重新获取各个ServerSetting
                try
                {
                    // Every boolean setting follows this pattern: the flag is true only when the
                    // stored value equals "yes" under `EqualsInvariant`. Any other value gives
                    // false, and so does a missing setting, a null value or a remote error, which
                    // is also logged. Each read sits in its own try block, so one failure does not
                    // stop the rest.
                    Global.Global.ShowOwnedEmailOnly = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowOwnedEmailOnly).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowOwnedEmailOnly = false;
                    Logger.LogError(ex, @"ReLogin ShowOwnedEmailOnlyExceptionMessage."); 
                }

                try
                {
                    Global.Global.ShowOpportunityReport = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowOpportunityReport).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowOpportunityReport = false;
                    Logger.LogError(ex, @"ReLogin ShowOpportunityReportExceptionMessage."); 
                }

                try
                {
                    Global.Global.ShowTaskWithLatestActivitiesReport = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowTaskWithLatestActivitiesReport).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowTaskWithLatestActivitiesReport = false;
                    Logger.LogError(ex, @"ReLogin ShowTaskWithLatestActivitiesReportExceptionMessage."); 
                }

                try
                {
                    Global.Global.ShowContact1Report = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowContact1Report).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowContact1Report = false;
                    Logger.LogError(ex, @"ReLogin ShowContact1ReportExceptionMessage."); 
                }

                try
                {
                    Global.Global.ShowContact2Report = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowContact2Report).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowContact2Report = false;
                    Logger.LogError(ex, @"ReLogin ShowContact2ReportExceptionMessage."); 
                }

                try
                {
                    Global.Global.ShowContact3Report = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowContact3Report).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowContact3Report = false;
                    Logger.LogError(ex, @"ReLogin ShowContact3ReportExceptionMessage."); 
                }

                try
                {
                    Global.Global.ShowProjectReport = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowProjectReport).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowProjectReport = false;
                    Logger.LogError(ex, @"ReLogin ShowProjectReportExceptionMessage."); 
                }

				try
                {
                    // Same "yes" rule; a failure falls back to hiding the report.
                    Global.Global.ShowContactReport = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowContactReport).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowContactReport = false;
                    Logger.LogError(ex, @"ReLogin ShowContactReportExceptionMessage."); 
                }
                
                try
                {
                    Global.Global.ShowInfoFloInvoiceReport = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowInfoFloInvoiceReport).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowInfoFloInvoiceReport = false;
                    Logger.LogError(ex, @"ReLogin ShowInfoFloInvoiceReportExceptionMessage."); 
                }
                
                try
                {
                    Global.Global.ShowTaskReport = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowTaskReport).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowTaskReport = false;
                    Logger.LogError(ex, @"ReLogin ShowTaskReportExceptionMessage."); 
                }

                try
                {
                    Global.Global.ShowInvoiceReport = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowInvoiceReport).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowInvoiceReport = false;
                    Logger.LogError(ex, @"ReLogin ShowInvoiceReportExceptionMessage."); 
                }

                try
                {
                    Global.Global.ShowOpportunityReport = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowOpportunityReport).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowOpportunityReport = false;
                    Logger.LogError(ex, @"ReLogin ShowOpportunityReportExceptionMessage."); 
                }
                
                try
                {
                    // Same "yes" rule; the fallback is false, so the reversed order is off when
                    // the setting cannot be read.
                    Global.Global.NoteReverse = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.NoteReverse).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.NoteReverse = false;
                    Logger.LogError(ex, @"ReLogin NoteReverseExceptionMessage."); 
                }

                try
                {
                    Global.Global.NoteEditable = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.NoteEditable).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.NoteEditable = false;
                    Logger.LogError(ex, @"ReLogin NoteEditableExceptionMessage."); 
                }

                try
                {
                    Global.Global.ShowPriority = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowPriority).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowPriority = false;
                    Logger.LogError(ex, @"ReLogin ShowPriorityExceptionMessage."); 
                }

                try
                {
                    Global.Global.ShowIsPurchased = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowIsPurchased).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowIsPurchased = false;
                    Logger.LogError(ex, @"ReLogin ShowIsPurchasedExceptionMessage."); 
                }

                try
                {
                    Global.Global.ShowProhibited = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowProhibited).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowProhibited = false;
                    Logger.LogError(ex, @"ReLogin ShowProhibitedExceptionMessage."); 
                }

                try
                {
                    // Same pattern; only the log text differs from its neighbours.
                    Global.Global.ShowQuickBooksDesktopProjectSync = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowQuickBooksDesktopProjectSync).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowQuickBooksDesktopProjectSync = false;
                    Logger.LogError(ex, @"ReLogin ShowQuickBooksDesktopProjectSyncMessage."); 
                }

                try
                {
                    Global.Global.AllowMultipleOutlookAgent = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.AllowMultipleOutlookAgent).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.AllowMultipleOutlookAgent = false;
                    Logger.LogError(ex, @"ReLogin AllowMultipleOutlookAgentExceptionMessage."); 
                }

                try
                {
                    Global.Global.DenyUserPasswordChangeInClientSide = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.DenyUserPasswordChangeInClientSide).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.DenyUserPasswordChangeInClientSide = false;
                    Logger.LogError(ex, @"ReLogin DenyUserPasswordChangeInClientSideExceptionMessage."); 
                }

                try
                {
                    // Like `Accounts`, `FormConfigs` becomes null when loading fails.
                    Global.Global.FormConfigs = ServerProvider.Server.FormConfigDB.LoadAll();
                }
                catch (Exception ex)
                {
                    Global.Global.FormConfigs = null;
                    Logger.LogError(ex, @"ReLogin FormConfigsExceptionMessage."); 
                }

                try
                {
                    // A missing WordPress account record leaves the config null through `?.`,
                    // while a thrown error gives a new default `WordPressConfig` instead.
                    WordPressGlobal.WordPressConfig = ServerProvider.Server.WordPressAccountDB.Get()?.Config;
                }
                catch (Exception ex)
                {
                    WordPressGlobal.WordPressConfig = new WordPressConfig();
                    Logger.LogError(ex, @"ReLogin WordPressConfigExceptionMessage."); 
                }

                // 自动Reminder时间
                try
                {
                    // The value is parsed as an integer, and a parse or remote failure falls back
                    // to 15. A null string goes through `Convert.ToInt32` as 0 rather than 15.
                    Global.Global.ReminderTime =
                        Convert.ToInt32(ServerProvider.Server.ServerSettingDB.Get(ServerSetting.ReminderTime).Value);
                }
                catch (Exception ex)
                {
                    Global.Global.ReminderTime = 15;
                    Logger.LogError(ex, @"ReLogin ReminderTimeExceptionMessage."); 
                }

                try
                {
                    Global.Global.DoNotSaveDocumentTemplateToDepot = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.DoNotSaveDocumentTemplateToDepot).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.DoNotSaveDocumentTemplateToDepot = false;
                    Logger.LogError(ex, @"ReLogin DoNotSaveDocumentTemplateToDepotExceptionMessage."); 
                }
                
                try
                {
                    Global.Global.ShowOutlookRootFolder = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowOutlookRootFolder).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowOutlookRootFolder = false;
                    Logger.LogError(ex, @"ReLogin ShowOutlookRootFolderExceptionMessage."); 
                }

                try
                {
                    Global.Global.UseRandomMessageIdIfOutlookEmailMessageIdIsEmpty = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.UseRandomMessageIdIfOutlookEmailMessageIdIsEmpty).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.UseRandomMessageIdIfOutlookEmailMessageIdIsEmpty = false;
                    Logger.LogError(ex, @"ReLogin UseRandomMessageIdIfOutlookEmailMessageIdIsEmptyExceptionMessage."); 
                }

                try
                {
                    Global.Global.ShowContactToCompanyDateRange = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowContactToCompanyDateRange).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowContactToCompanyDateRange = false;
                    Logger.LogError(ex, @"ReLogin ShowContactToCompanyDateRangeExceptionMessage."); 
                }

                try
                {
                    // The setting holds a JSON string list; any failure gives an empty list rather
                    // than null.
                    Global.Global.ContactPrefixes = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ContactPrefixes).Value.FromJson<IList<string>>();
                }
                catch (Exception ex)
                {
                    Global.Global.ContactPrefixes = new List<string>();
                    Logger.LogError(ex, @"ReLogin ContactPrefixesExceptionMessage."); 
                }
                
                try
                {
                    Global.Global.ContactJobTitles = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ContactJobTitles).Value.FromJson<IList<string>>();
                }
                catch (Exception ex)
                {
                    Global.Global.ContactJobTitles = new List<string>();
                    Logger.LogError(ex, @"ReLogin ContactJobTitlesExceptionMessage."); 
                }
                
                try
                {
                    // A setting that deserializes to null gives true through `?? true`, while a
                    // thrown error gives false; the two fallbacks differ.
                    Global.Global.AllowSendSMSToAllPhoneNumbers = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.SMSSetting).Value.FromJson<ServerCluster.Module.SMSSetting>()?.AllowSendSMSToAllPhoneNumbers ?? true;
                }
                catch (Exception ex)
                {
                    Global.Global.AllowSendSMSToAllPhoneNumbers = false;
                    Logger.LogError(ex, @"ReLogin AllowSendSMSToAllPhoneNumbersExceptionMessage."); 
                }

                try
                {
                    // Same "yes" pattern as the other boolean settings.
                    Global.Global.ShowRosterPrintSettings = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowRosterPrintSettings).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowRosterPrintSettings = false;
                    Logger.LogError(ex, @"ReLogin ShowRosterPrintSettingsExceptionMessage."); 
                }
                
                try
                {
                    Global.Global.ShowUnrepliedEmail = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.ShowUnrepliedEmail).Value.EqualsInvariant("yes");
                }
                catch (Exception ex)
                {
                    Global.Global.ShowUnrepliedEmail = false;
                    Logger.LogError(ex, @"ReLogin ShowUnrepliedEmailExceptionMessage."); 
                }
                
                try
                {
                    var serverSetting = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.EntityPanelSearchDebounceInterval);
                    // A null value uses the 500 default directly; a non-numeric value throws in
                    // `Convert.ToInt32` and also ends at 500.
                    Global.Global.EntityPanelSearchDebounceInterval = serverSetting.Value != null ? Convert.ToInt32(serverSetting.Value) : 500;
                }
                catch (Exception ex)
                {
                    Global.Global.EntityPanelSearchDebounceInterval = 500;
                    Logger.LogError(ex, @"ReLogin EntityPanelSearchDebounceIntervalExceptionMessage."); 
                }
                
                try
                {
                    var serverSetting = ServerProvider.Server.ServerSettingDB.Get(Language.Constants.ServerSettingNameConstants.EntityPanelSelectedIndexChangedDebounceInterval);
                    // Same rule as the search interval above, with 300 as the default.
                    Global.Global.EntityPanelSelectedIndexChangedDebounceInterval = serverSetting.Value != null ? Convert.ToInt32(serverSetting.Value) : 300;
                }
                catch (Exception ex)
                {
                    Global.Global.EntityPanelSelectedIndexChangedDebounceInterval = 300;
                    Logger.LogError(ex, @"ReLogin EntityPanelSelectedIndexChangedDebounceIntervalExceptionMessage."); 
                }

                try
                {
                    // The country code comes from the audio-visual configuration, and any failure
                    // falls back to "US".
                    Global.Global.CurrentCountryCode = ServerProvider.Server.AudioVisualServerDB.GetAudioVisualConfiguration().CurrentCountryCode;
                }
                catch (Exception ex)
                {
                    Global.Global.CurrentCountryCode = "US";
                    Logger.LogError(ex, @"ReLogin CurrentCountryCodeExceptionMessage."); 
                }

                try
                {
                    // Unlike the server-setting flags, this fallback is true, so internal calls
                    // stay visible when the local setting cannot be read.
                    Global.Global.ShowInternalPhoneCalls = ServerProvider.Server.LocalSettingDB.IsShowInternalPhoneCalls();
                }
                catch (Exception ex)
                {
                    Global.Global.ShowInternalPhoneCalls = true;
                    Logger.LogError(ex, @"ReLogin ShowInternalPhoneCallsExceptionMessage."); 
                }

                try
                {
                    // Fallback is 0.5 when the local setting cannot be read.
                    Global.Global.MessageMaxCachedTime = ServerProvider.Server.LocalSettingDB.GetClientMessageMaxCachedTime();
                }
                catch (Exception ex)
                {
                    Global.Global.MessageMaxCachedTime = 0.5;
                    Logger.LogError(ex, @"ReLogin MessageMaxCachedTimeExceptionMessage."); 
                }

                try
                {
                    // Fallback is 0.3 when the local setting cannot be read.
                    Global.Global.MessageTimeCheckInterval = ServerProvider.Server.LocalSettingDB.GetClientMessageTimeCheckInterval();
                }
                catch (Exception ex)
                {
                    Global.Global.MessageTimeCheckInterval = 0.3;
                    Logger.LogError(ex, @"ReLogin MessageTimeCheckIntervalExceptionMessage."); 
                }

                try
                {
                    var serverSetting = ServerProvider.Server.ServerSettingDB.Get(Framework.Default.Constants.ServerSettingNameConstants.ComboCustomFieldSeparatorChar);
                    // Only the first character of the stored value is used; for example "|;" gives
                    // '|'. A null value gives ','; an empty string makes `Value[0]` throw, and the
                    // catch also sets ','.
                    Global.Global.ComboCustomFieldSeparatorChar = serverSetting.Value == null ? ',' : serverSetting.Value[0];
                }
                catch(Exception ex)
                {
                    Global.Global.ComboCustomFieldSeparatorChar = ',';
                    Logger.LogError(ex, @"ReLogin MessageTimeCheckIntervalExceptionMessage."); 
                }

                // The progress dialog travels with the Connected status, so handlers can report
                // through the same dialog.
                _clientEvent.RaiseConnectionStatus(nameof(Channel), new ConnectionStatusEventArgs(Types.ConnectionStatus.Connected, null, frm));

                return true;
            }

            // Reached only when the server refuses the relogin; no global state was changed on
            // this path.
            frm.Step(LanguageService.GetString("重新登錄失敗"));
            return false;
        }

        /// <summary>
        /// Marks the client disconnected, notifies subscribers, then closes the sessions while new
        /// requests are rejected.
        /// </summary>
        public static void Close()
        {
            Logger.LogInformation(@"Close service ...");

            Global.Global.IsClientConnected = false;
            // Read before the Disconnect notification is raised, so `SessionManager.Close` gets
            // the status as it was before closing began.
            var connectionOK = _clientEvent.IfConnected == Types.ConnectionStatus.Connected;
            _clientEvent.RaiseConnectionStatus(nameof(Channel), new ConnectionStatusEventArgs(Types.ConnectionStatus.Disconnect, LanguageService.GetString("Closing")));

            // Rejection is turned on before the sessions close, so requests that arrive during
            // `Close` are refused.
            SessionManager.Instance.IfRejectRequests = true;

            SessionManager.Instance.Close(connectionOK);
        }

        public static Guid GetCurrentSession()
        {
            // The session is looked up by the head of the current `ConnectionUrl`; after
            // `ClearConnection` that URL is an empty string.
            return SessionManager.Instance.GetSessionId(SessionInfo.GetUrlHead(Global.Global.CurrentConnection.ConnectionUrl));
        }

        /// <summary>
        /// Does nothing once the status is Disconnect. Any other status rejects further requests,
        /// but only the Connected status triggers a logout.
        /// </summary>
        private static void OnReloginDetected(object sender, ClientLoginRecord loginRecord)
        {
            // if disconnected, exit.
            if (_clientEvent.IfConnected == Types.ConnectionStatus.Disconnect)
                return;

            SessionManager.Instance.IfRejectRequests = true;

            if (_clientEvent.IfConnected == Types.ConnectionStatus.Connected)
            {
                // Logout
                try
                {
                    // A failed logout is only logged, so the flag below is still cleared.
                    Logout();
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex, @"OnReloginDetected ExceptionMessage."); 
                }
            }

            Global.Global.IsClientConnected = false;
        }
       
        private static void Channel_GenuineChannelsGlobalEvent(object sender, GenuineEventArgs e)
        {
            var eventCurrentUrl = e.HostInformation?.Url ?? string.Empty;
            var eventCurrentRootUrl = eventCurrentUrl.EndsWith("LicenseExpireService", StringComparison.OrdinalIgnoreCase) 
                                                        ? eventCurrentUrl.Substring(0, eventCurrentUrl.LastIndexOf("/", StringComparison.OrdinalIgnoreCase))
                                                        : eventCurrentUrl;
            if (Global.Global.CurrentConnection.ConnectionUrl != null && !Global.Global.CurrentConnection.ConnectionUrl.StartsWith(eventCurrentRootUrl,
                StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            if (e.SourceException != null)
            {
                // The event is logged at debug level, with its exception attached when there is
                // one.
                Logger.LogDebug(e.SourceException, @"Channel_GenuineChannelsGlobalEvent Type: {Type} ({HostOfInformation})", e.EventType, 
                    e.HostInformation == null ? @"null" : e.HostInformation.ToString());
            }
            else
            {
                Logger.LogDebug(@"Channel_GenuineChannelsGlobalEvent Type: {Type} ({HostOfInformation})", e.EventType, 
                    e.HostInformation == null ? @"null" : e.HostInformation.ToString());
            }

            // Status checks and the transitions below run under the lock, so two broken-connection
            // events cannot both pass the same status check.
            lock (ConnectionLocker)
            {
                // An incoming break changes the status to Reconnecting without logging out. A
                // later `ConnectionEstablished` event switches it back to Connected; repeated
                // breaks are ignored while the status is already Reconnecting or Disconnect.
                if (e.EventType == GenuineEventType.IncomingConnectionBroken)
                {
                    if (_clientEvent.IfConnected != Types.ConnectionStatus.Reconnecting && _clientEvent.IfConnected != Types.ConnectionStatus.Disconnect)
                    {
                        SessionManager.Instance.IfRejectRequests = true;
                        Global.Global.IsClientConnected = false;
                        _clientEvent.RaiseConnectionStatus(nameof(Channel), new ConnectionStatusEventArgs(Types.ConnectionStatus.Reconnecting));
                    }
                }
                else if (e.EventType == GenuineEventType.OutgoingConnectionBroken)
                {
                    // An outgoing break is treated as a lost session: requests are rejected, the
                    // server login is ended, the status becomes Lost, and polling for a relogin
                    // begins. This runs once until the status changes again.
                    if (_clientEvent.IfConnected != Types.ConnectionStatus.Lost && _clientEvent.IfConnected != Types.ConnectionStatus.Disconnect)
                    {
                        SessionManager.Instance.IfRejectRequests = true;
                        _clientLogin.Logout();

                        Global.Global.IsClientConnected = false;
                        _clientEvent.RaiseConnectionStatus(nameof(Channel), new ConnectionStatusEventArgs(Types.ConnectionStatus.Lost));

                        // Only null is checked here; the stored port must still parse as an
                        // integer in `ConnectionChecker`.
                        if (Global.Global.CurrentConnection.ServerIP != null && Global.Global.CurrentConnection.ConnectionPort != null)
                        {
                            // A checker is started only when none exists or the previous one has
                            // finished, so at most one polls at a time.
                            if (_connectionCheckerThread == null || !_connectionCheckerThread.IsAlive)
                            {
                                // As a background thread, the checker does not keep the process
                                // alive on shutdown.
                                _connectionCheckerThread = new Thread(ConnectionChecker)
                                {
                                    Name = "ReLogin",
                                    IsBackground = true
                                };
                                _connectionCheckerThread.Start();
                            }
                        }
                    }
                }
                else if (e.EventType == GenuineEventType.ConnectionEstablished)
                {
                    // Only a Reconnecting status is restored here; a Lost status needs `ReLogin`,
                    // which `ConnectionChecker` performs.
                    if (_clientEvent.IfConnected == Types.ConnectionStatus.Reconnecting) // Connection restored
                    {
                        SessionManager.Instance.IfRejectRequests = false;
                        Global.Global.IsClientConnected = true;
                        _clientEvent.RaiseConnectionStatus(nameof(Channel), new ConnectionStatusEventArgs(Types.ConnectionStatus.Connected));
                    }
                }
            }
        }

        /// <summary>
        /// Polls without end until `ReLogin` returns true. Every pass rereads `ServerIP` and
        /// `ConnectionPort`, so changes to them apply to the next attempt.
        /// </summary>
        private static void ConnectionChecker()
        {
            while (true)
            {
                var serverIp = Global.Global.CurrentConnection.ServerIP;
                // The port is the TCP port that `Login` stored as a string.
                var tcpServerPort = Convert.ToInt32(Global.Global.CurrentConnection.ConnectionPort);
                Logger.LogInformation(@"ConnectionChecker service ..., serverIp: {serverIp}, tcpServerPort: {tcpServerPort}", serverIp, tcpServerPort);

                // Relogin is tried only when the probe reaches the server; otherwise the loop goes
                // straight to the pause.
                if (Address.TestConnection(serverIp, tcpServerPort))
                {
                    // A fresh progress dialog is made for each attempt and closed in `finally`,
                    // whether the attempt succeeds, fails or throws.
                    var frm = new Library.FormLibrary.AsyncProgress(false, false).Frm;
                    try
                    {
                        // Only a true result ends the loop; a false result and a thrown exception
                        // both lead to another attempt after the pause.
                        if (ReLogin(frm))
                        {
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(ex, @"ConnectionChecker ExceptionMessage.");
                    }
                    finally
                    {
                        frm.close();
                    }
                }

                // Pauses 20 seconds between attempts, after both an unreachable probe and a failed
                // relogin.
                Thread.Sleep(ReloginRetryInterval);
            }
        }
    }
}
