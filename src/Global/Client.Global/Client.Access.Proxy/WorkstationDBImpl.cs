/*
 * Client proxy for workstation data. It uses a remoting object at Workstation.rem plus a binary
 * transfer object that downloads files by binary item id. Progress from that transfer object is
 * re-raised through OnProgress with this object as the sender, and CancelFileUpload stops the
 * transfer in progress.
 */
namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.ServerCluster.Common;
    using PELDEBEX.ServerCluster.CustomException;
    using PELDEBEX.ServerCluster.Module;

    public class WorkstationDBImpl : IWorkstationDB
    {
        private readonly IWorkstationDB real;

        private readonly IBinaryFileTransfer binaryFileTransfer;

        private LargeQueryTransferImpl largeQueryTransfer;

        private EventHandler<FileTransferEventArgs> onProgress;

        public WorkstationDBImpl(string baseUrl)
        {
            this.real = (IWorkstationDB)Activator.GetObject(typeof(IWorkstationDB), baseUrl + @"/Workstation.rem");
            this.binaryFileTransfer = new BinaryFileTransferImpl(baseUrl);
            this.binaryFileTransfer.FileTransferStatus += this.BinaryFileTransfer_FileTransferStatus;
            this.largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        public string ReadPathByBinaryItemId(Guid binaryItemId)
        {
            // An empty id returns an empty string rather than a path, and no download is made.
            if (binaryItemId == Guid.Empty)
            {
                return string.Empty;
            }

            // Returns the local path the transfer object downloaded the file to.
            return this.binaryFileTransfer.DownloadFromServerToClient(binaryItemId);
        }

        public event EventHandler<FileTransferEventArgs> OnProgress
        {
            add
            {
                // Same compare-and-swap loop as the remove accessor: it repeats until onProgress
                // was not changed by another thread between the read and the exchange.
                EventHandler<FileTransferEventArgs> eventHandler = this.onProgress;
                EventHandler<FileTransferEventArgs> comparand;
                do
                {
                    comparand = eventHandler;
                    var newHandler = (EventHandler<FileTransferEventArgs>)Delegate.Combine(comparand, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.onProgress, newHandler, comparand);
                }
                while (eventHandler != comparand);
            }
            remove
            {
                EventHandler<FileTransferEventArgs> eventHandler = this.onProgress;
                EventHandler<FileTransferEventArgs> comparand;
                do
                {
                    comparand = eventHandler;
                    var newHandler = (EventHandler<FileTransferEventArgs>)Delegate.Remove(comparand, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.onProgress, newHandler, comparand);
                }
                while (eventHandler != comparand);
            }
        }

        private void BinaryFileTransfer_FileTransferStatus(object sender, FileTransferEventArgs e)
        {
            // Skips raising the event when there are no subscribers.
            if (this.onProgress != null)
            {
                this.onProgress(this, e);
            }
        }

        public void CancelFileUpload()
        {
            // Cancels whatever transfer this instance's transfer object is running, downloads
            // included.
            this.binaryFileTransfer.CancelCurrentFileTransfer();
        }
    }
}
