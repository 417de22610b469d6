/*
 * Handles scan records: listing, reading, inserting them with their ItemNew entries, updating,
 * path lookup and status changes. It also raises file transfer progress events and can cancel an
 * upload.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Relation;
using PELDEBEX.ServerCluster.Scan;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IScanDB
    {
        /// <summary>
        /// Read all the scans
        /// </summary>
        IList<ScanUser> ReadAll(Guid id, DateTime timeStamp);

        /// <summary>
        /// Read scan
        /// </summary>
        /// <param name="id">ScanNewId</param>
        /// <returns>Scan</returns>
        Scan Read(Guid id);

        /// <summary>
        /// Returns the Guid of the inserted scan.
        /// </summary>
        Guid Insert(ScanLong scanLong, ItemNew[] itemNews);

        void Update(ScanLong scanLong);

        Scan Update(Scan scan, ItemNew itemNew);

        string ReadPath(Guid id);

        /// <summary>
        /// Filters scans by the from and to contacts, a time range and a scan type.
        /// </summary>
        IList<Scan> ReadAll(Guid fromContactId, Guid toContactId, DateTime fromTime, DateTime toTime, ScanType scanType);

        void UpdateStatus(Guid id);

        /// <summary>
        /// Raised with transfer progress; CancelFileUpload pairs with it for uploads.
        /// </summary>
        event EventHandler<FileTransferEventArgs> OnProgress;

        void CancelFileUpload();
    }
}
