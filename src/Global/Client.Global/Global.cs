/*
 * Static properties that any part of the client reads and writes directly; the example program,
 * for one, replaces CurrentConnection and reads LoginUserId. Each folder property resolves its
 * path through Folder on every read, so the directory exists whenever a caller gets the path, and
 * a path set by the host is used as given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.License;
using PELDEBEX.ServerCluster.Login;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.Client.Global
{
    /// <summary>The client's state: the connection, the logged-in user and licence, the server settings read at log-in (each starts at the value Channel.ReLogin falls back on), and the local folders (under the system temp folder unless the host sets them; created on use, the user folder with its EmailSignature folder).</summary>
    public static class Global
    {
        /// <summary>
        /// Null until set or first read, when Folder fills it in. Setting null later makes the next
        /// read fall back to the temp-folder default again.
        /// </summary>
        private static string _tempPath;
        private static string _dataPath;
        private static string _fileTransferPath;
        private static string _userPath;
        private static string _commentCachePath;

        /// <summary>
        /// Starts as a connection with every field null; the example replaces it as a whole before
        /// logging in.
        /// </summary>
        public static ServerConnection CurrentConnection { get; set; } = new ServerConnection();

        public static ClientType LoginClientType { get; set; } = ClientType.Desktop;

        /// <summary>
        /// Guid.Empty until something sets it.
        /// </summary>
        public static Guid LoginUserId { get; set; }

        public static Guid LoginContactId { get; set; }

        public static ContactOwner LoginContact { get; set; }

        public static ClientLicense ClientUserLicense { get; set; }

        public static bool IsClientConnected { get; set; }

        public static IList<AccountBase> Accounts { get; set; }

        public static IList<FormConfig> FormConfigs { get; set; }

        public static string TempPath { get => Folder(ref _tempPath, "Temp"); set => _tempPath = value; }

        public static string DataPath { get => Folder(ref _dataPath, "Data"); set => _dataPath = value; }

        public static string FileTransferPath { get => Folder(ref _fileTransferPath, "FileTransfer"); set => _fileTransferPath = value; }

        public static string UserPath { get => Folder(ref _userPath, "User", "EmailSignature"); set => _userPath = value; }

        public static string CommentCachePath { get => Folder(ref _commentCachePath, "CommentCache"); set => _commentCachePath = value; }

        public static bool ShowOwnedEmailOnly { get; set; }

        public static bool ShowOpportunityReport { get; set; }

        public static bool ShowTaskWithLatestActivitiesReport { get; set; }

        public static bool ShowContact1Report { get; set; }

        public static bool ShowContact2Report { get; set; }

        public static bool ShowContact3Report { get; set; }

        public static bool ShowProjectReport { get; set; }

        public static bool ShowContactReport { get; set; }

        public static bool ShowInfoFloInvoiceReport { get; set; }

        public static bool ShowTaskReport { get; set; }

        public static bool ShowInvoiceReport { get; set; }

        public static bool NoteReverse { get; set; }

        public static bool NoteEditable { get; set; }

        public static bool ShowPriority { get; set; }

        public static bool ShowIsPurchased { get; set; }

        public static bool ShowProhibited { get; set; }

        public static bool ShowQuickBooksDesktopProjectSync { get; set; }

        public static bool AllowMultipleOutlookAgent { get; set; }

        public static bool DenyUserPasswordChangeInClientSide { get; set; }

        public static int ReminderTime { get; set; } = 15;

        public static bool DoNotSaveDocumentTemplateToDepot { get; set; }

        public static bool ShowOutlookRootFolder { get; set; }

        public static bool UseRandomMessageIdIfOutlookEmailMessageIdIsEmpty { get; set; }

        public static bool ShowContactToCompanyDateRange { get; set; }

        /// <summary>
        /// These start as empty lists rather than null, so they can be enumerated before anything
        /// sets them.
        /// </summary>
        public static IList<string> ContactPrefixes { get; set; } = new List<string>();

        public static IList<string> ContactJobTitles { get; set; } = new List<string>();

        public static bool AllowSendSMSToAllPhoneNumbers { get; set; }

        public static bool ShowRosterPrintSettings { get; set; }

        public static bool ShowUnrepliedEmail { get; set; }

        public static int EntityPanelSearchDebounceInterval { get; set; } = 500;

        public static int EntityPanelSelectedIndexChangedDebounceInterval { get; set; } = 300;

        public static string CurrentCountryCode { get; set; } = "US";

        public static bool ShowInternalPhoneCalls { get; set; } = true;

        public static double MessageMaxCachedTime { get; set; } = 0.5;

        public static double MessageTimeCheckInterval { get; set; } = 0.3;

        /// <summary>
        /// Defaults to a comma; the Framework's ServerSettingNameConstants has a key with this same
        /// name.
        /// </summary>
        public static char ComboCustomFieldSeparatorChar { get; set; } = ',';

        private static string Folder(ref string path, string name, string subfolder = "")
        {
            // Example: with the temp folder C:\Temp\ and the name Data, the first read of DataPath
            // gives C:\Temp\PELDEBEX\Data. The ??= keeps any path that is already set, so later
            // reads return the same string.
            path ??= Path.Combine(Path.GetTempPath(), "PELDEBEX", name);
            // This runs on every read, not only the first. CreateDirectory does nothing for a
            // folder that exists and also creates missing parents, so UserPath makes both User and
            // User\EmailSignature. With the default empty subfolder, Path.Combine returns the path
            // itself.
            Directory.CreateDirectory(Path.Combine(path, subfolder));
            return path;
        }
    }
}
