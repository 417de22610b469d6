/*
 * Acts as the remote implementation of both IServerImpl and IClientImpl. Construction initializes
 * the channel, performs a pre-login and starts an idle watch; after that, the IServerImpl.Server
 * property returns this same object as the IClientImpl. Each data-access property builds a fresh
 * implementation object bound to Global.Global.CurrentConnection.ConnectionBaseUrl at the moment
 * of the call, and nothing is cached apart from the one binary file service. Most getters first
 * set IfIdle to false, which restarts a ten-second System.Timers.Timer. If no such getter runs
 * before the timer fires, the handler flips IfIdle to true and stops the timer until the next
 * access. The getters whose names end in Idle, the two file transfer getters and ClientConfigDB
 * skip that step, so using them never counts as activity.
 */
using System;
using System.Timers;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.ServerCluster.Client;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// Holds no connection data of its own. Every URL is read from Global.Global.CurrentConnection
    /// on each access, so switching the current connection changes the target of later getters but
    /// not of implementation objects already handed out.
    /// </summary>
    public class RemoteServerProvider : IServerImpl, IClientImpl
    {
        /// <summary>
        /// Created once in the constructor and passed only to AccountDBImpl. Every AccountDB
        /// instance therefore receives the same BinaryFileService, which was built around a single
        /// BinaryFileCacheService.
        /// </summary>
        private readonly IBinaryFileService _binaryFileService;
        /// <summary>
        /// Ten-second countdown that decides when the connection counts as idle. It must exist
        /// before IfIdle is ever set, because the setter uses it without a null check.
        /// </summary>
        private Timer _tmrUpdateActivity;

        /// <summary>
        /// Backing value for IfIdle, written only by the setter. Callers write it on their own
        /// threads, and the timer's Elapsed handler writes it on a pool thread.
        /// </summary>
        private bool _blnIdle;

        /// <summary>
        /// Order matters: the channel is initialized and pre-logged in first, then
        /// InitActivityTimer creates the timer before any getter can run, since every marking
        /// getter goes through the IfIdle setter that touches the timer.
        /// </summary>
        public RemoteServerProvider()
        {
            Channel.Init(); //Initializes Access.Channel
            Channel.Login(); //Pre-login
            InitActivityTimer();
            // Built last and kept for the provider's lifetime. Only AccountDB passes it on.
            _binaryFileService = new BinaryFileService(new BinaryFileCacheService());
        }

        //This timer marks the connection as idle when it has not been used for ten seconds.
        #region ACTIVITY TIMER CODES

        private void InitActivityTimer()
        {
            // The interval is in milliseconds, so 10000 gives ten seconds. A newly created
            // System.Timers.Timer starts disabled with AutoReset true, so it only begins counting
            // when IfIdle is set below.
            _tmrUpdateActivity = new Timer(10000);
            // Hook up the Elapsed event for the timer. 
            _tmrUpdateActivity.Elapsed += OnTimedEvent;
            // Going through the property rather than the field enables the timer, so the countdown
            // starts at construction. With no later activity, IfIdle becomes true about ten
            // seconds after the provider is built.
            IfIdle = false;
        }

        /// <summary>
        /// Runs on a thread-pool thread, since no SynchronizingObject is set. Setting IfIdle to
        /// true also disables the timer, so despite AutoReset the event fires once per quiet
        /// period, until some getter sets IfIdle back to false.
        /// </summary>
        private void OnTimedEvent(object source, ElapsedEventArgs e)
        {
            //We tell the class that we are idling now.
            IfIdle = true;
        }

        #endregion


        #region Server implementation login/logout method

        /// <summary>
        /// Explicit interface member, so it is reachable only through an IServerImpl reference. It
        /// performs a full channel login on top of the constructor's pre-login, then resolves the
        /// logged-in user's contact into Global.Global. Global.Global.LoginUserId must already be
        /// set, and the user lookup must return an item, because its ContactId is read without a
        /// check.
        /// </summary>
        void IServerImpl.Login()
        {
            // Repeats the channel login already done during construction; whatever this call does
            // beyond that lies inside Channel.
            Channel.Login();
            // this is to get client a contact Id which is used for checking login user permissions
            var userItem = UserDB.UserFromUserId(Global.Global.LoginUserId);
            // LoginContactId is stored before the contact is fetched. If the following ContactDB
            // lookup throws, LoginContactId already holds the new id while LoginContact keeps its
            // previous value.
            Global.Global.LoginContactId = userItem.ContactId;
            // ContactDB is again this class's property, so a second fresh implementation is built
            // and the idle countdown is restarted once more.
            Global.Global.LoginContact = ContactDB.ContactFromContactId(userItem.ContactId);
        }

        /// <summary>
        /// Only closes the channel. The activity timer and IfIdle keep their current state, and
        /// later getters still build implementations from the current connection.
        /// </summary>
        public void Close()
        {
            Channel.Close();
        }

        #endregion

        #region Server provider implementation.

        /// <summary>
        /// Explicit IServerImpl member that hands out this provider as the IClientImpl. Callers
        /// reach every data-access getter below through the returned reference.
        /// </summary>
        IClientImpl IServerImpl.Server
        {
            get
            {
                // The guard reads ConnectionUrl, whereas every getter reads ConnectionBaseUrl. A
                // null ConnectionUrl stops callers here with an ApplicationException before any
                // implementation is built.
                if (Global.Global.CurrentConnection.ConnectionUrl == null)
                {
                    throw new ApplicationException("Url undefined during impl");
                }
                // Returns the provider itself, not a copy, so idle state and the shared binary
                // file service are common to every holder of this reference.
                return this;
            }
        }

        #endregion

        #region IClientImpl Members

        /// <summary>
        /// Setting false marks activity and restarts the countdown; setting true marks the
        /// connection idle and stops the timer. Example: a marking getter called at t=0 and again
        /// at t=7s restarts the count at 7s, so IfIdle turns true near t=17s rather than t=10s.
        /// </summary>
        public bool IfIdle
        {
            set
            {
                if (!value)
                {
                    // Disabling first matters: System.Timers.Timer ignores setting Enabled to true
                    // while it is already true. The off/on pair is what restarts the ten-second
                    // interval from zero on each access.
                    _tmrUpdateActivity.Enabled = false;
                    _blnIdle = false;
                    _tmrUpdateActivity.Enabled = true; // If Not Idle, then we want to keep chekign if idle..
                }
                else
                {
                    // The timer stays off while idle, so the Elapsed handler does not keep firing
                    // every ten seconds. Only a later set to false starts it again.
                    _tmrUpdateActivity.Enabled = false;
                    _blnIdle = true;
                }
            }
            // Reads the field only. A true value means no marking getter has run in the ten
            // seconds before the Elapsed event.
            get { return _blnIdle; }
        }

        /// <summary>
        /// Pattern followed by nearly every getter below: mark activity, then return a new
        /// implementation built from the current base URL. Each call yields a separate instance, so
        /// callers that need the same instance must keep the reference.
        /// </summary>
        public IAutoUpdateDB AutoUpdateDB
        {
            get
            {
                IfIdle = false;
                // The URL is read at call time, not stored. If CurrentConnection is replaced
                // between two calls, the second instance targets the new server.
                return new AutoUpdateDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IBandwidthTest BandwidthTest
        {
            get
            {
                IfIdle = false;
                return new BandwidthTestImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IAccountServerTemplateDB AccountServerTemplateDB
        {
            get
            {
                IfIdle = false;
                return new AccountServerTemplateDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IEmailAccountTemplateDB EmailAccountTemplateDB
        {
            get
            {
                IfIdle = false;
                return new EmailAccountTemplateDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        /// <summary>
        /// No IfIdle reset here, so obtaining a binary file transfer does not count as activity,
        /// and the countdown keeps running from the last marking getter.
        /// </summary>
        public IBinaryFileTransfer BinaryFileTransferImpl
        {
            get { return new BinaryFileTransferImpl(Global.Global.CurrentConnection.ConnectionBaseUrl); }
        }

        /// <summary>
        /// Like BinaryFileTransferImpl, this getter leaves IfIdle untouched and only builds a new
        /// instance from the base URL.
        /// </summary>
        public IEmailFileTransfer EmailFileTransferImpl
        {
            get { return new EmailFileTransferImpl(Global.Global.CurrentConnection.ConnectionBaseUrl); }
        }
        /// <summary>
        /// Marks activity like the data getters, so fetching a message proxy keeps the connection
        /// out of the idle state for another ten seconds.
        /// </summary>
        public IMessageProxy MessageProxy
        {
            get
            {
                IfIdle = false;
                return new MessageProxyImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IEntityRelationDB EntityRelationDB
        {
            get
            {
                IfIdle = false;
                return new EntityRelationDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IItemRelationDB ItemRelationDB
        {
            get
            {
                IfIdle = false;
                return new ItemRelationDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IPhoneNumberDB PhoneNumberDB
        {
            get
            {
                IfIdle = false;
                return new PhoneNumberDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }


        /// <summary>
        /// Each access builds a new FolderDBImpl; two consecutive reads of this property return two
        /// distinct objects.
        /// </summary>
        public IFolderDB FolderDB
        {
            get
            {
                IfIdle = false;
                return new FolderDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }


        public ICategoryDB CategoryDB
        {
            get
            {
                IfIdle = false;
                return new CategoryDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ICompanyDB CompanyDB
        {
            get
            {
                IfIdle = false;
                return new CompanyDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        public IProjectDB ProjectDB
        {
            get
            {
                IfIdle = false;
                return new ProjectDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IProjectAutoItemDB ProjectAutoItemDB
        {
            get
            {
                IfIdle = false;
                return new ProjectAutoItemDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IEmailAddressDB EmailAddressDB
        {
            get
            {
                IfIdle = false;
                return new EmailAddressDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        /// <summary>
        /// Also reached from IServerImpl.Login to look up the logged-in user, where it restarts the
        /// countdown as well.
        /// </summary>
        public IUserDB UserDB
        {
            get
            {
                IfIdle = false;
                return new UserDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        public IPostAddressDB PostAddressDB
        {
            get
            {
                IfIdle = false;
                return new PostAddressDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IPhoneDB PhoneDB
        {
            get
            {
                IfIdle = false;
                return new PhoneDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        /// <summary>
        /// Returns a DocumentItemDBImpl, whose name differs from the interface's; the idle handling
        /// matches the other marking getters.
        /// </summary>
        public IDocumentDB DocumentDB
        {
            get
            {
                IfIdle = false;
                return new DocumentItemDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IDocumentTypeDB DocumentTypeDB
        {
            get
            {
                IfIdle = false;
                return new DocumentTypeDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IDocumentTemplateDB DocumentTemplateDB
        {
            get
            {
                IfIdle = false;
                return new DocumentTemplateDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IVersionDB VersionDB
        {
            get
            {
                IfIdle = false;
                return new VersionDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        /// <summary>
        /// Returns a SearchServerImpl for the ISearchService interface, following the same
        /// mark-then-build steps.
        /// </summary>
        public ISearchService SearchService
        {
            get
            {
                IfIdle = false;
                return new SearchServerImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IEmailDB EmailDB
        {
            get
            {
                IfIdle = false;
                return new EmailDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        /// <summary>
        /// Same implementation type as EmailDB but without the IfIdle reset. Example: if only this
        /// getter is used after a marking call at t=0, IfIdle still becomes true near t=10s.
        /// </summary>
        public IEmailDB EmailDBIdle
        {
            get
            {
                return new EmailDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IItemNewDB ItemNewDB
        {
            get
            {
                IfIdle = false;
                return new ItemNewDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        /// <summary>
        /// Idle variant of ItemNewDB: the same implementation type, built without marking activity.
        /// </summary>
        public IItemNewDB ItemNewDBIdle
        {
            get
            {
                return new ItemNewDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IScanDB ScanDB
        {
            get
            {
                IfIdle = false;
                return new ScanDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        /// <summary>
        /// Idle variant of ScanDB. It builds the same ScanDBImpl, but the countdown is neither
        /// restarted nor stopped.
        /// </summary>
        public IScanDB ScanDBIdle
        {
            get
            {
                return new ScanDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        /// <summary>
        /// Used directly by Login and by TicketReplyDB. Each of those uses builds its own
        /// ContactDBImpl and restarts the countdown.
        /// </summary>
        public IContactDB ContactDB
        {
            get
            {
                IfIdle = false;
                return new ContactDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IWorkstationDB WorkstationDB
        {
            get
            {
                IfIdle = false;
                return new WorkstationDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        /// <summary>
        /// Has no Idle suffix, yet it also leaves IfIdle untouched, so reading client configuration
        /// never counts as activity.
        /// </summary>
        public IClientConfigDB ClientConfigDB
        {
            get
            {
                return new ClientConfigDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }


        public ICalendarDB CalendarDB
        {
            get
            {
                IfIdle = false;
                return new CalendarDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IRecurrenceDB RecurrenceDB
        {
            get
            {
                IfIdle = false;
                return new RecurrenceDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public INoteDB NoteDB
        {
            get
            {
                IfIdle = false;
                return new NoteDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public INoteSettingsDB NoteSettingsDB
        {
            get
            {
                IfIdle = false;
                return new NoteSettingsDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public INoteTypeDB NoteTypeDB
        {
            get
            {
                IfIdle = false;
                return new NoteTypeDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IUserExtensionDB UserExtensionDB
        {
            get
            {
                IfIdle = false;
                return new UserExtensionDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        public ICommentDB CommentDB
        {
            get
            {
                IfIdle = false;
                return new CommentDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        public IDocumentCategoryDB DocumentCategoryDB
        {
            get
            {
                IfIdle = false;
                return new DocumentCategoryDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        /// <summary>
        /// The only getter that passes the shared _binaryFileService. All AccountDBImpl instances
        /// therefore receive the same service object instead of one built per call.
        /// </summary>
        public IAccountDB AccountDB
        {
            get
            {
                IfIdle = false;
                return new AccountDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl, _binaryFileService);
            }
        }
        public IEmailAccountDB EmailAccountDB
        {
            get
            {
                IfIdle = false;
                return new EmailAccountDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        public IEmailAccountServerTemplateDB EmailAccountServerTemplateDB
        {
            get
            {
                IfIdle = false;
                return new EmailAccountServerTemplateDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        public IGoogleAccountDB GoogleAccountDB
        {
            get
            {
                IfIdle = false;
                return new GoogleAccountDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        public IQuickBooksOnlineAccountDB QuickBooksOnlineAccountDB
        {
            get
            {
                IfIdle = false;
                return new QuickBooksOnlineAccountDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        public IWordPressAccountDB WordPressAccountDB
        {
            get
            {
                IfIdle = false;
                return new WordPressAccountDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        /// <summary>
        /// Idle variant of NoteDB, returning a plain NoteDBImpl without resetting the countdown.
        /// </summary>
        public INoteDB NoteDBIdle
        {
            get
            {
                return new NoteDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        /// <summary>
        /// Idle variant of CalendarDB; it builds the same CalendarDBImpl without touching IfIdle.
        /// </summary>
        public ICalendarDB CalendarDBIdle
        {
            get
            {
                return new CalendarDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IMSWordTemplateDB MSWordTemplateDB
        {
            get
            {
                IfIdle = false;
                return new MSWordTemplateDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        public IMSWordFieldDB MSWordFieldDB
        {
            get
            {
                IfIdle = false;
                return new MSWordFieldDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        public IContactMetaDB ContactMetaDB
        {
            get
            {
                IfIdle = false;
                return new ContactMetaDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ICompanyMetaDB CompanyMetaDB
        {
            get
            {
                IfIdle = false;
                return new CompanyMetaDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IProjectMetaDB ProjectMetaDB
        {
            get
            {
                IfIdle = false;
                return new ProjectMetaDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IOpportunityMetaDB OpportunityMetaDB
        {
            get
            {
                IfIdle = false;
                return new OpportunityMetaDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ITaskMetaDB TaskMetaDB
        {
            get
            {
                IfIdle = false;
                return new TaskMetaDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        public IServerSettingDB ServerSettingDB
        {
            get
            {
                IfIdle = false;
                return new ServerSettingDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IUserSettingDB UserSettingDB
        {
            get
            {
                IfIdle = false;
                return new UserSettingDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        public IProjectTypeDB ProjectTypeDB
        {
            get
            {
                IfIdle = false;
                return new ProjectTypeDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IProjectPropertyDB ProjectPropertyDB
        {
            get
            {
                IfIdle = false;
                return new ProjectPropertyDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        /// <summary>
        /// Follows the standard pattern: IfIdle is reset, then a new CatalogStoreImpl is bound to
        /// the current base URL.
        /// </summary>
        public ICatalogStore CatalogStore
        {
            get
            {
                IfIdle = false;
                return new CatalogStoreImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IReportingDB ReportingDB
        {
            get
            {
                IfIdle = false;
                return new ReportingDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ITaskDB TaskDB
        {
            get
            {
                IfIdle = false;
                return new TaskDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ITaskTemplateDB TaskTemplateDB
        {
            get
            {
                IfIdle = false;
                return new TaskTemplateDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ITaskTemplateListDB TaskTemplateListDB
        {
            get
            {
                IfIdle = false;
                return new TaskTemplateListDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ITaskTemplateListBuildDB TaskTemplateListBuildDB
        {
            get
            {
                IfIdle = false;
                return new TaskTemplateListBuildDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ICalendarCategoryDB CalendarCategoryDB
        {
            get
            {
                IfIdle = false;
                return new CalendarCategoryDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IBulkEmailItemDB BulkEmailItemDB
        {
            get
            {
                IfIdle = false;
                return new BulkEmailItemDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IOpportunityTypeDB OpportunityTypeDB
        {
            get
            {
                IfIdle = false;
                return new OpportunityTypeDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IOpportunityStageDB OpportunityStageDB
        {
            get
            {
                IfIdle = false;
                return new OpportunityStageDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        public IOpportunityDB OpportunityDB
        {
            get
            {
                IfIdle = false;
                return new OpportunityDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        public IPhoneStageDB PhoneStageDB
        {
            get
            {
                IfIdle = false;
                return new PhoneStageDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IGatheringDB GatheringDB
        {
            get
            {
                IfIdle = false;
                return new GatheringDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IRosterDB RosterDB
        {
            get
            {
                IfIdle = false;
                return new RosterDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IWaybillDB WaybillDB
        {
            get
            {
                IfIdle = false;
                return new WaybillDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IWaybillStatusDB WaybillStatusDB
        {
            get
            {
                IfIdle = false;
                return new WaybillStatusDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IWaybillServiceTypeDB WaybillServiceTypeDB
        {
            get
            {
                IfIdle = false;
                return new WaybillServiceTypeDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IWaybillPackageTypeDB WaybillPackageTypeDB
        {
            get
            {
                IfIdle = false;
                return new WaybillPackageTypeDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IWaybillDiscountDB WaybillDiscountDB
        {
            get
            {
                IfIdle = false;
                return new WaybillDiscountDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ITicketDB TicketDB
        {
            get
            {
                IfIdle = false;
                return new TicketDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ITicketStatusDB TicketStatusDB
        {
            get
            {
                IfIdle = false;
                return new TicketStatusDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ITicketCategoryDB TicketCategoryDB
        {
            get
            {
                IfIdle = false;
                return new TicketCategoryDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        /// <summary>
        /// Passing ContactDB evaluates this class's property. A separate ContactDBImpl is built and
        /// IfIdle is set to false a second time within the same getter, which simply restarts the
        /// countdown again.
        /// </summary>
        public ITicketReplyDB TicketReplyDB
        {
            get
            {
                IfIdle = false;
                return new TicketReplyDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl, ContactDB);
            }
        }


        public IQuickBooksSyncDB QuickBooksSyncDB
        {
            get
            {
                IfIdle = false;
                return new QuickBooksSyncDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IAccountSyncDB AccountSyncDB
        {
            get
            {
                IfIdle = false;
                return new AccountSyncDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IInvoiceBaseDB InvoiceBaseDB
        {
            get
            {
                IfIdle = false;
                return new InvoiceBaseDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IInvoiceProductDB InvoiceProductDB
        {
            get
            {
                IfIdle = false;
                return new InvoiceProductDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IInvoiceStatusDB InvoiceStatusDB
        {
            get
            {
                IfIdle = false;
                return new InvoiceStatusDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ITaxDB TaxDB
        {
            get
            {
                IfIdle = false;
                return new TaxDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IInvoiceDiscountDB InvoiceDiscountDB
        {
            get
            {
                IfIdle = false;
                return new InvoiceDiscountDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ICurrencyDB CurrencyDB
        {
            get
            {
                IfIdle = false;
                return new CurrencyDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IContactToCompanyDateRangeDB ContactToCompanyDateRangeDB
        {
            get
            {
                IfIdle = false;
                return new ContactToCompanyDateRangeDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IInvoiceTermDB InvoiceTermDB
        {
            get
            {
                IfIdle = false;
                return new InvoiceTermDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IInvoiceTemplateDB InvoiceTemplateDB
        {
            get
            {
                IfIdle = false;
                return new InvoiceTemplateDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IInvoiceNumberDB InvoiceNumberDB
        {
            get
            {
                IfIdle = false;
                return new InvoiceNumberDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IInvoicePaymentMethodDB InvoicePaymentMethodDB
        {
            get
            {
                IfIdle = false;
                return new InvoicePaymentMethodDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IInfoFloInvoiceDB InfoFloInvoiceDB
        {
            get
            {
                IfIdle = false;
                return new InfoFloInvoiceDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IFormConfigDB FormConfigDB
        {
            get
            {
                IfIdle = false;
                return new FormConfigDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ICustomReportDB CustomReportDB
        {
            get
            {
                IfIdle = false;
                return new CustomReportDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        /// <summary>
        /// CustomReportDB, CustomReport1DB and CustomReport2DB each return their own implementation
        /// type; none shares an instance with the others.
        /// </summary>
        public ICustomReport1DB CustomReport1DB
        {
            get
            {
                IfIdle = false;
                return new CustomReport1DBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ICustomReport2DB CustomReport2DB
        {
            get
            {
                IfIdle = false;
                return new CustomReport2DBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IProjectReportDB ProjectReportDB
        {
            get
            {
                IfIdle = false;
                return new ProjectReportDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IContactReportDB ContactReportDB
        {
            get
            {
                IfIdle = false;
                return new ContactReportDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ITaskReportDB TaskReportDB
        {
            get
            {
                IfIdle = false;
                return new TaskReportDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IOpportunityReportDB OpportunityReportDB
        {
            get
            {
                IfIdle = false;
                return new OpportunityReportDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IInvoiceReportDB InvoiceReportDB
        {
            get
            {
                IfIdle = false;
                return new InvoiceReportDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ITaskStatusDB TaskStatusDB
        {
            get
            {
                IfIdle = false;
                return new TaskStatusDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ITaskPriorityDB TaskPriorityDB
        {
            get
            {
                IfIdle = false;
                return new TaskPriorityDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ITaskTypeDB TaskTypeDB
        {
            get
            {
                IfIdle = false;
                return new TaskTypeDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IInvoiceCompanyDB InvoiceCompanyDB
        {
            get
            {
                IfIdle = false;
                return new InvoiceCompanyDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IRelationDB RelationDB
        {
            get
            {
                IfIdle = false;
                return new RelationDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        /// <summary>
        /// The Outlook header-pair and exclusion getters from here on all follow the
        /// fresh-instance, reset-idle pattern; none caches its result.
        /// </summary>
        public IOutlookContactHeaderPairDB OutlookContactHeaderPairDB
        {
            get
            {
                IfIdle = false;
                return new OutlookContactHeaderPairDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        public IOutlookCalendarHeaderPairDB OutlookCalendarHeaderPairDB
        {
            get
            {
                IfIdle = false;
                return new OutlookCalendarHeaderPairDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IOutlookCategoryHeaderPairDB OutlookCategoryHeaderPairDB
        {
            get
            {
                IfIdle = false;
                return new OutlookCategoryHeaderPairDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IOutlookEmailHeaderPairDB OutlookEmailHeaderPairDB
        {
            get
            {
                IfIdle = false;
                return new OutlookEmailHeaderPairDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IOutlookContactExclusionDB OutlookContactExclusionDB
        {
            get
            {
                IfIdle = false;
                return new OutlookContactExclusionDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IOutlookContactOutlookExclusionDB OutlookContactOutlookExclusionDB
        {
            get
            {
                IfIdle = false;
                return new OutlookContactOutlookExclusionDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IOutlookCategoryExclusionDB OutlookCategoryExclusionDB
        {
            get
            {
                IfIdle = false;
                return new OutlookCategoryExclusionDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IOutlookCategoryOutlookExclusionDB OutlookCategoryOutlookExclusionDB
        {
            get
            {
                IfIdle = false;
                return new OutlookCategoryOutlookExclusionDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IOutlookCalendarExclusionDB OutlookCalendarExclusionDB
        {
            get
            {
                IfIdle = false;
                return new OutlookCalendarExclusionDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IOutlookCalendarOutlookExclusionDB OutlookCalendarOutlookExclusionDB
        {
            get
            {
                IfIdle = false;
                return new OutlookCalendarOutlookExclusionDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        public IOutlookEmailExclusionDB OutlookEmailExclusionDB
        {
            get
            {
                IfIdle = false;
                return new OutlookEmailExclusionDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IOutlookEmailOutlookExclusionDB OutlookEmailOutlookExclusionDB
        {
            get
            {
                IfIdle = false;
                return new OutlookEmailOutlookExclusionDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        /// <summary>
        /// Like the getters before it, the returned object is not kept by the provider, so its
        /// lifetime is up to the caller.
        /// </summary>
        public IAudioVisualServerDB AudioVisualServerDB
        {
            get
            {
                IfIdle = false;
                return new AudioVisualServerDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ISavedSearchDB SavedSearchDB
        {
            get
            {
                IfIdle = false;
                return new SavedSearchDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ISMSMainDB SMSMainDB
        {
            get
            {
                IfIdle = false;
                return new SMSMainDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        public ISMSDetailDB SMSDetailDB
        {
            get
            {
                IfIdle = false;
                return new SMSDetailDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public ISMSTemplateDB SMSTemplateDB
        {
            get
            {
                IfIdle = false;
                return new SMSTemplateDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        /// <summary>
        /// The interface type is written with its full namespace; apart from that, the getter
        /// follows the same mark-then-build steps.
        /// </summary>
        public PELDEBEX.ServerCluster.Client.IUserSMSNumberDB UserSMSNumberDB
        {
            get
            {
                IfIdle = false;
                return new UserSMSNumberDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IUserGroupDB UserGroupDB
        {
            get
            {
                IfIdle = false;
                return new UserGroupDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }
        public ILocalSettingDB LocalSettingDB
        {
            get
            {
                IfIdle = false;
                return new LocalSettingDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        public IMicrosoft365AuthDB Microsoft365AuthDB
        {
            get
            {
                IfIdle = false;
                return new Microsoft365AuthDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        /// <summary>
        /// Last getter of the set; like the others it reads ConnectionBaseUrl at call time and
        /// restarts the ten-second idle countdown before returning.
        /// </summary>
        public IMicrosoft365AccountDB Microsoft365AccountDB
        {
            get
            {
                IfIdle = false;
                return new Microsoft365AccountDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            }
        }

        #endregion

    }
}
