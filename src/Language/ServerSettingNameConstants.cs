/*
 * String keys by which the server settings are looked up. Each value is spelled exactly like its
 * constant's name, and every key except SMSSetting matches a Global property of the same name;
 * ComboCustomFieldSeparatorChar has its key in the Framework's class of the same name instead.
 */
namespace PELDEBEX.Client.Language.Constants
{
    /// <summary>The keys of the server settings that the client reads at log-in.</summary>
    public static class ServerSettingNameConstants
    {
        /// <summary>
        /// Being const, each value is copied into the calling assemblies when they compile, so a
        /// changed string here reaches them only after they are rebuilt.
        /// </summary>
        public const string AllowMultipleOutlookAgent = "AllowMultipleOutlookAgent";

        /// <summary>
        /// ContactJobTitles and ContactPrefixes match Global's two string lists, which start empty.
        /// </summary>
        public const string ContactJobTitles = "ContactJobTitles";

        public const string ContactPrefixes = "ContactPrefixes";

        public const string DenyUserPasswordChangeInClientSide = "DenyUserPasswordChangeInClientSide";

        public const string DoNotSaveDocumentTemplateToDepot = "DoNotSaveDocumentTemplateToDepot";

        /// <summary>
        /// The two debounce keys match Global's integer intervals, whose defaults are 500 and 300.
        /// </summary>
        public const string EntityPanelSearchDebounceInterval = "EntityPanelSearchDebounceInterval";

        public const string EntityPanelSelectedIndexChangedDebounceInterval = "EntityPanelSelectedIndexChangedDebounceInterval";

        public const string NoteEditable = "NoteEditable";

        public const string NoteReverse = "NoteReverse";

        /// <summary>
        /// The one key here without a property of the same name in Global.
        /// </summary>
        public const string SMSSetting = "SMSSetting";

        public const string ShowContact1Report = "ShowContact1Report";

        public const string ShowContact2Report = "ShowContact2Report";

        public const string ShowContact3Report = "ShowContact3Report";

        public const string ShowContactReport = "ShowContactReport";

        public const string ShowContactToCompanyDateRange = "ShowContactToCompanyDateRange";

        public const string ShowInfoFloInvoiceReport = "ShowInfoFloInvoiceReport";

        public const string ShowInvoiceReport = "ShowInvoiceReport";

        public const string ShowIsPurchased = "ShowIsPurchased";

        public const string ShowOpportunityReport = "ShowOpportunityReport";

        public const string ShowOutlookRootFolder = "ShowOutlookRootFolder";

        public const string ShowOwnedEmailOnly = "ShowOwnedEmailOnly";

        public const string ShowPriority = "ShowPriority";

        public const string ShowProhibited = "ShowProhibited";

        public const string ShowProjectReport = "ShowProjectReport";

        public const string ShowQuickBooksDesktopProjectSync = "ShowQuickBooksDesktopProjectSync";

        public const string ShowRosterPrintSettings = "ShowRosterPrintSettings";

        public const string ShowTaskReport = "ShowTaskReport";

        public const string ShowTaskWithLatestActivitiesReport = "ShowTaskWithLatestActivitiesReport";

        public const string ShowUnrepliedEmail = "ShowUnrepliedEmail";

        public const string UseRandomMessageIdIfOutlookEmailMessageIdIsEmpty = "UseRandomMessageIdIfOutlookEmailMessageIdIsEmpty";
    }
}
