/*
 * Gathers the client's data-access contracts into one object. Each read-only property exposes one
 * store or service, so callers reach contacts, documents, email, calendar, tasks, invoices,
 * waybills, tickets, reports, Outlook sync data and accounts through a single reference. Five
 * stores appear twice, once plain and once with an Idle suffix. IfIdle is the only member that can
 * be set.
 */
using PELDEBEX.ServerCluster.Client;

namespace PELDEBEX.Client.Access.Proxy;

public interface IClientImpl
{
	IAutoUpdateDB AutoUpdateDB { get; }

	IBandwidthTest BandwidthTest { get; }

	ICategoryDB CategoryDB { get; }

	ICompanyDB CompanyDB { get; }

	IContactDB ContactDB { get; }

	ICommentDB CommentDB { get; }

	IProjectDB ProjectDB { get; }

	IProjectAutoItemDB ProjectAutoItemDB { get; }

	IEntityRelationDB EntityRelationDB { get; }

	IItemRelationDB ItemRelationDB { get; }

	IDocumentDB DocumentDB { get; }

	IDocumentTypeDB DocumentTypeDB { get; }

	IDocumentTemplateDB DocumentTemplateDB { get; }

	IVersionDB VersionDB { get; }

	IEmailAddressDB EmailAddressDB { get; }

	IEmailDB EmailDB { get; }

	IItemNewDB ItemNewDB { get; }

	IFolderDB FolderDB { get; }

	IPhoneNumberDB PhoneNumberDB { get; }

	IPostAddressDB PostAddressDB { get; }

	IUserDB UserDB { get; }

	IUserExtensionDB UserExtensionDB { get; }

	IScanDB ScanDB { get; }

	ISearchService SearchService { get; }

	IMessageProxy MessageProxy { get; }

	IWorkstationDB WorkstationDB { get; }

	IPhoneDB PhoneDB { get; }

	IClientConfigDB ClientConfigDB { get; }

	ICalendarDB CalendarDB { get; }

	IRecurrenceDB RecurrenceDB { get; }

	INoteDB NoteDB { get; }

	INoteTypeDB NoteTypeDB { get; }

	INoteSettingsDB NoteSettingsDB { get; }

	IDocumentCategoryDB DocumentCategoryDB { get; }

	/// <summary>
	/// Account members cover the generic account store, one store for each account kind, and the
	/// template stores that the account setup draws on.
	/// </summary>
	IAccountDB AccountDB { get; }

	IEmailAccountDB EmailAccountDB { get; }

	IGoogleAccountDB GoogleAccountDB { get; }

	IQuickBooksOnlineAccountDB QuickBooksOnlineAccountDB { get; }

	IWordPressAccountDB WordPressAccountDB { get; }

	IEmailAccountServerTemplateDB EmailAccountServerTemplateDB { get; }

	IAccountServerTemplateDB AccountServerTemplateDB { get; }

	IEmailAccountTemplateDB EmailAccountTemplateDB { get; }

	IProjectTypeDB ProjectTypeDB { get; }

	IMSWordTemplateDB MSWordTemplateDB { get; }

	IMSWordFieldDB MSWordFieldDB { get; }

	IContactMetaDB ContactMetaDB { get; }

	ICompanyMetaDB CompanyMetaDB { get; }

	IProjectMetaDB ProjectMetaDB { get; }

	IOpportunityMetaDB OpportunityMetaDB { get; }

	ITaskMetaDB TaskMetaDB { get; }

	IServerSettingDB ServerSettingDB { get; }

	IUserSettingDB UserSettingDB { get; }

	ICatalogStore CatalogStore { get; }

	IProjectPropertyDB ProjectPropertyDB { get; }

	IReportingDB ReportingDB { get; }

	ITaskDB TaskDB { get; }

	ITaskStatusDB TaskStatusDB { get; }

	ITaskPriorityDB TaskPriorityDB { get; }

	ITaskTypeDB TaskTypeDB { get; }

	ITaskTemplateDB TaskTemplateDB { get; }

	ITaskTemplateListDB TaskTemplateListDB { get; }

	ITaskTemplateListBuildDB TaskTemplateListBuildDB { get; }

	ICalendarCategoryDB CalendarCategoryDB { get; }

	IBulkEmailItemDB BulkEmailItemDB { get; }

	/// <summary>
	/// These two members expose file-transfer contracts instead of record stores, and unlike the
	/// other members their names end in Impl.
	/// </summary>
	IBinaryFileTransfer BinaryFileTransferImpl { get; }

	IEmailFileTransfer EmailFileTransferImpl { get; }

	/// <summary>
	/// The five Idle members (email, scan, item-new, note and calendar) have the same interface
	/// types as EmailDB, ScanDB, ItemNewDB, NoteDB and CalendarDB, so callers get a second property
	/// for each of those contracts.
	/// </summary>
	IEmailDB EmailDBIdle { get; }

	IScanDB ScanDBIdle { get; }

	IItemNewDB ItemNewDBIdle { get; }

	INoteDB NoteDBIdle { get; }

	ICalendarDB CalendarDBIdle { get; }

	IOpportunityTypeDB OpportunityTypeDB { get; }

	IOpportunityStageDB OpportunityStageDB { get; }

	IOpportunityDB OpportunityDB { get; }

	IPhoneStageDB PhoneStageDB { get; }

	IGatheringDB GatheringDB { get; }

	IRosterDB RosterDB { get; }

	/// <summary>
	/// Invoice members split the invoice domain into separate stores for products, statuses, tax,
	/// discounts, date-range links, terms, templates, numbering, payment methods and companies.
	/// </summary>
	IInvoiceBaseDB InvoiceBaseDB { get; }

	IInvoiceProductDB InvoiceProductDB { get; }

	IInvoiceStatusDB InvoiceStatusDB { get; }

	ITaxDB TaxDB { get; }

	IInvoiceDiscountDB InvoiceDiscountDB { get; }

	IContactToCompanyDateRangeDB ContactToCompanyDateRangeDB { get; }

	IInvoiceTermDB InvoiceTermDB { get; }

	IInvoiceTemplateDB InvoiceTemplateDB { get; }

	IInvoiceNumberDB InvoiceNumberDB { get; }

	IInvoicePaymentMethodDB InvoicePaymentMethodDB { get; }

	IInvoiceCompanyDB InvoiceCompanyDB { get; }

	IInfoFloInvoiceDB InfoFloInvoiceDB { get; }

	ICurrencyDB CurrencyDB { get; }

	/// <summary>
	/// Waybill members follow the same pattern as invoices, with one store for the waybill and one
	/// for each of its lookup lists.
	/// </summary>
	IWaybillDB WaybillDB { get; }

	IWaybillStatusDB WaybillStatusDB { get; }

	IWaybillServiceTypeDB WaybillServiceTypeDB { get; }

	IWaybillPackageTypeDB WaybillPackageTypeDB { get; }

	IWaybillDiscountDB WaybillDiscountDB { get; }

	ITicketDB TicketDB { get; }

	ITicketStatusDB TicketStatusDB { get; }

	ITicketCategoryDB TicketCategoryDB { get; }

	ITicketReplyDB TicketReplyDB { get; }

	IQuickBooksSyncDB QuickBooksSyncDB { get; }

	IAccountSyncDB AccountSyncDB { get; }

	IFormConfigDB FormConfigDB { get; }

	/// <summary>
	/// Report members each expose a report-building contract. The contact report and custom report
	/// interfaces extend IAsyncDB and take optional progress and cancellation arguments.
	/// </summary>
	ICustomReportDB CustomReportDB { get; }

	ICustomReport1DB CustomReport1DB { get; }

	ICustomReport2DB CustomReport2DB { get; }

	IProjectReportDB ProjectReportDB { get; }

	IContactReportDB ContactReportDB { get; }

	ITaskReportDB TaskReportDB { get; }

	IInvoiceReportDB InvoiceReportDB { get; }

	IOpportunityReportDB OpportunityReportDB { get; }

	IRelationDB RelationDB { get; }

	/// <summary>
	/// Outlook members come in two kinds. There are header-pair stores for contacts, calendar,
	/// categories and email, and for each of those four there are two exclusion stores: one plain
	/// and one whose name has an Outlook infix.
	/// </summary>
	IOutlookContactHeaderPairDB OutlookContactHeaderPairDB { get; }

	IOutlookCalendarHeaderPairDB OutlookCalendarHeaderPairDB { get; }

	IOutlookCategoryHeaderPairDB OutlookCategoryHeaderPairDB { get; }

	IOutlookEmailHeaderPairDB OutlookEmailHeaderPairDB { get; }

	IOutlookContactExclusionDB OutlookContactExclusionDB { get; }

	IOutlookContactOutlookExclusionDB OutlookContactOutlookExclusionDB { get; }

	IOutlookCategoryExclusionDB OutlookCategoryExclusionDB { get; }

	IOutlookCategoryOutlookExclusionDB OutlookCategoryOutlookExclusionDB { get; }

	IOutlookCalendarExclusionDB OutlookCalendarExclusionDB { get; }

	IOutlookCalendarOutlookExclusionDB OutlookCalendarOutlookExclusionDB { get; }

	IOutlookEmailExclusionDB OutlookEmailExclusionDB { get; }

	IOutlookEmailOutlookExclusionDB OutlookEmailOutlookExclusionDB { get; }

	IAudioVisualServerDB AudioVisualServerDB { get; }

	ISavedSearchDB SavedSearchDB { get; }

	ISMSMainDB SMSMainDB { get; }

	ISMSDetailDB SMSDetailDB { get; }

	ISMSTemplateDB SMSTemplateDB { get; }

	/// <summary>
	/// Qualified so the name binds to the ServerCluster.Client type. Left unqualified, a type with
	/// the same name in this file's own namespace would take precedence over the using import.
	/// </summary>
	PELDEBEX.ServerCluster.Client.IUserSMSNumberDB UserSMSNumberDB { get; }

	IUserGroupDB UserGroupDB { get; }

	IMicrosoft365AuthDB Microsoft365AuthDB { get; }

	IMicrosoft365AccountDB Microsoft365AccountDB { get; }

	ILocalSettingDB LocalSettingDB { get; }

	/// <summary>
	/// This is the one read-write member of the contract; every other member has only a getter.
	/// </summary>
	bool IfIdle { get; set; }
}
