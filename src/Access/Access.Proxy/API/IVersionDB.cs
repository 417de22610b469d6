/*
 * Handles document versions: reading one version, listing a document's versions, syncing a version
 * item against the latest version id, and finding the current version item. It also reports file
 * transfer progress and can cancel an upload.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Document;
using Version = PELDEBEX.ServerCluster.Document.Version;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IVersionDB
    {
        /// Read VersionLong.
        VersionLong Read(Guid versionItemId);

        /// <summary>
        /// Get all versions of specified document item.
        /// </summary>
        IList<Version> GetAllVersions(Guid documentItemId);

        bool SyncVersion(SyncVersionItem syncVersionItem, Guid latestVersionId);

        event EventHandler<FileTransferEventArgs> OnProgress;

        void CancelFileUpload();

        /// <summary>
        /// Takes the document id together with an already loaded version list, so GetAllVersions
        /// can supply that list.
        /// </summary>
        Guid GetCurrentVersionItemId(Guid documentId, IList<Version> versions);
    }
}
