/*
 * Loads recurrences through a remote IRecurrenceDB proxy and relays file transfer progress from a
 * BinaryFileTransferImpl. The constructor wires the transfer's FileTransferStatus event to
 * OnFileTransferStatus, which re-raises it as OnProgress with this object as sender.
 * CancelFileUpload stops the current transfer. ReadAll falls back to the transfer service when the
 * server throws LargeQueryException.
 */
namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.Collections.Generic;
    using PELDEBEX.Client.Library.Util;
    using PELDEBEX.ServerCluster.Calendar;
    using PELDEBEX.ServerCluster.Common;
    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.ServerCluster.CustomException;

    public class RecurrenceDBImpl : IRecurrenceDB
    {
        private readonly IBinaryFileTransfer _binaryTransfer;
        private readonly PELDEBEX.ServerCluster.Client.IRecurrenceDB _recurrenceDB;
        private readonly LargeQueryTransferImpl _largeQueryTransferService;

        public event EventHandler<FileTransferEventArgs> OnProgress;

        public RecurrenceDBImpl(string baseUrl)
        {
            AdditionInitializer.InitializeAll();
            var url = string.Concat(baseUrl, "IRecurrenceDB");
            _recurrenceDB = (PELDEBEX.ServerCluster.Client.IRecurrenceDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IRecurrenceDB), url);
            _binaryTransfer = new BinaryFileTransferImpl(baseUrl);
            // Must come after _binaryTransfer is created. From here on, transfer status events
            // reach subscribers of OnProgress.
            _binaryTransfer.FileTransferStatus += OnFileTransferStatus;
            _largeQueryTransferService = new LargeQueryTransferImpl(baseUrl);
        }

        public IList<Recurrence> ReadAll(Guid id)
        {
            try
            {
                // Returns all recurrences for this id.
                return _recurrenceDB.ReadAll(id);
            }
            catch (LargeQueryException e)
            {
                // Fetches the list through GetList when the result arrives as a
                // LargeQueryException.
                return _largeQueryTransferService.GetList<Recurrence>(e.Message);
            }
        }

        public void CancelFileUpload()
        {
            _binaryTransfer.CancelCurrentFileTransfer();
        }

        /// <summary>
        /// With no subscribers the event is dropped. Otherwise the sender is replaced by this, so
        /// handlers see this class rather than the transfer object.
        /// </summary>
        private void OnFileTransferStatus(object sender, FileTransferEventArgs e)
        {
            if (OnProgress != null)
            {
                OnProgress(this, e);
            }
        }
    }
}
