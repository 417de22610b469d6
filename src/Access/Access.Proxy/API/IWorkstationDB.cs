/*
 * Looks up a path by binary item id and exposes file transfer progress events and upload
 * cancellation.
 */
using System;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IWorkstationDB
    {
        string ReadPathByBinaryItemId(Guid id);

        event EventHandler<FileTransferEventArgs> OnProgress;

        void CancelFileUpload();
    }
}
