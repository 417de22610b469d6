/*
 * Generic base class for proxies. It builds the remoting URL from the remote interface's type name
 * and exposes that proxy to subclasses. Subclasses also get a large query transfer and a binary
 * file transfer. The file transfer's progress events are re-raised as Progress, with this object
 * as the sender.
 */
using System;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public class BaseProxyImpl<TProxyInterface> 
    {
        public event EventHandler<FileTransferEventArgs> Progress;

        protected IBinaryFileTransfer BinaryFileTransfer { get; }
        protected LargeQueryTransferImpl LargeQueryTransfer { get; }
        protected TProxyInterface Proxy { get; }

        protected BaseProxyImpl(string baseUrl)
        {
            var className = typeof(TProxyInterface).Name;
            
            className = className.Substring(1);

            Proxy = (TProxyInterface)Activator.GetObject(typeof(TProxyInterface), 
                baseUrl + @"proxy/tcp/" +
                className + ".rem");
            
            LargeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
            
            BinaryFileTransfer = new BinaryFileTransferImpl(baseUrl);
            BinaryFileTransfer.FileTransferStatus += (sender, e) => OnBinaryFileTransferStatus(sender, e);
        }

        private void OnBinaryFileTransferStatus(object sender, FileTransferEventArgs e)
        {
            Progress?.Invoke(this, e);
        }
    }
}
