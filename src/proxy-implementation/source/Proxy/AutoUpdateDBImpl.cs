/*
 * Client-side proxy for the auto-update service. It binds a remoting proxy for autoUpdate.rem
 * under the base URL and forwards version checks and test downloads to it. A package download
 * first asks the server for the package's path, then fetches that file through a binary file
 * transfer. That transfer's progress events are re-raised as OnProgress, with this object as the
 * sender.
 */
using System;
using PELDEBEX.ServerCluster.BinaryFile.Delegate;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.Client.Global;
using PELDEBEX.ServerCluster.Client;

namespace PELDEBEX.Client.Access.Proxy
{
	public class AutoUpdateDBImpl : IAutoUpdateDB
	{
		private readonly ServerCluster.BinaryFile.Delegate.IAutoUpdateDB _autoUpdateDb;
		private readonly IBinaryFileTransfer _binaryFileTransfer;
		private readonly LargeQueryTransferImpl _largeQueryTransfer;
		
		//cereri catre server
		public AutoUpdateDBImpl(string baseUrl)
		{
			_autoUpdateDb = (ServerCluster.BinaryFile.Delegate.IAutoUpdateDB)Activator.GetObject(typeof(ServerCluster.BinaryFile.Delegate.IAutoUpdateDB), baseUrl + @"proxy/tcp/autoUpdate.rem");
			_binaryFileTransfer = new BinaryFileTransferImpl(baseUrl);
			// Subscribed once at construction, so each progress report from the transfer reaches
			// OnProgress handlers.
			_binaryFileTransfer.FileTransferStatus += (object sender, FileTransferEventArgs e) => OnBinaryFileTransferStatus(sender, e);
			_largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
		}

		public VersionInfo CheckVersionInfo(VersionInfo current)
		{
			return _autoUpdateDb.CheckVersionInfo(current);
		}

		public string DownloadPackage(string package)
		{
			var remoteFilePath = _autoUpdateDb.GetPackagePath(package);
			// A null or empty path from the server ends the call with null before any transfer
			// starts.
			if (string.IsNullOrEmpty(remoteFilePath))
				return null;

			// Passing false selects the delegate's plain Download rather than DownloadTempFile
			// inside BinaryFileTransferImpl.
			return _binaryFileTransfer.DownloadFromServerToClient(remoteFilePath, false);
		}
		
		public event System.EventHandler<FileTransferEventArgs> OnProgress;

		public void cancelFileUpload()
		{
			_binaryFileTransfer.CancelCurrentFileTransfer();
		}

		public byte[] DownloadTest(int size)
		{
			return _autoUpdateDb.DownloadTest(size);
		}
		
		private void OnBinaryFileTransferStatus(object sender, FileTransferEventArgs e)
		{
			if (OnProgress != null)
			{
				OnProgress(this, e);
			}
		}
	}
}
