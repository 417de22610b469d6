/*
 * Client side of binary file transfer, wrapping a FileServerDelegate built from the current
 * connection URL and the global temp path. Uploads, downloads, duplication and updates are
 * forwarded to the delegate. The delegate's progress events are re-raised as FileTransferStatus.
 * Downloads by server path are moved into a fresh temp folder when possible. The stream methods
 * convert between byte arrays and files on disk around an upload or download.
 */
using System;
using PELDEBEX.Client.Global;
using PELDEBEX.ServerCluster.BinaryFile.Delegate;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Object;
using System.IO;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
	public class BinaryFileTransferImpl : IBinaryFileTransfer
	{
		public event EventHandler<FileTransferEventArgs> FileTransferStatus;

		public void CancelCurrentFileTransfer()
		{
			_fileServerDelegate.CancelTransfer();
		}

		private readonly FileServerDelegate _fileServerDelegate;

		public BinaryFileTransferImpl(string baseUrl)
		{
			try
			{
				// The delegate's URL comes from Global.CurrentConnection with every "rem/"
				// removed. baseUrl is not used to build it and appears only in the error text
				// below.
				_fileServerDelegate = new FileServerDelegate(Global.Global.CurrentConnection.ConnectionUrl.Replace("rem/", ""), Global.Global.TempPath);
				_fileServerDelegate.FileTransferProgress += (object sender, FileTransferEventArgs e) => OnFileTransferProgress(sender, e);
			}
			catch (Exception ex)
			{
				// Any failure while creating the delegate is rethrown as ApplicationException
				// carrying the original message text but not the original exception.
				throw new ApplicationException(string.Format("Cannot connect to remote server {0}.\r\nError: {1}", baseUrl + @"proxy/binaryFile.rem", ex.Message));
			}
		}

		public Guid UploadFromClientToServer(FileUploadArgs fileUploadArgs)
		{
            return _fileServerDelegate.Upload(fileUploadArgs);
		}

		public string UploadFromClientToServer(string localPath)
		{
			return _fileServerDelegate.Upload(localPath);
		}

		public Guid Duplicate(Guid id)
		{
            return _fileServerDelegate.Duplicate(id);
		}
		
		public string DownloadFromServerToClient(Guid id)
		{
			return _fileServerDelegate.Download(id);
		}
		
		public string DownloadFromServerToClient(string serverPath)
		{
			// The single-argument overload defaults to the temp-file download.
			return DownloadFromServerToClient(serverPath, true);
		}
		
		public string DownloadFromServerToClient(string serverPath, bool ifDeleteAfter)
		{
			string tempPath;
			// true uses DownloadTempFile and false the plain Download; either result is checked
			// below before any move.
			if(ifDeleteAfter)
			{
				tempPath = _fileServerDelegate.DownloadTempFile(serverPath);
			}
			else
			{
				tempPath = _fileServerDelegate.Download(serverPath);
			}

			// The move happens only when the download produced an existing file and the global
			// temp path exists. Otherwise, the delegate's path is returned unchanged.
			if (!string.IsNullOrEmpty(tempPath) && File.Exists(tempPath) && 
			    !string.IsNullOrEmpty(Global.Global.TempPath) && Directory.Exists(Global.Global.TempPath))
			{
                //move to a unique folder so not to overwrite same file name
                var tempFolder = Disk.GetTempFolder(Global.Global.TempPath);
                // If Disk.GetTempFolder gives no usable folder, the file stays where the delegate
                // put it.
                if (!string.IsNullOrEmpty(tempFolder) && Directory.Exists(tempFolder))
                {
                    var newTempPath = Path.Combine(tempFolder, Path.GetFileName(tempPath));
                    // File.Move throws if a file of that name already exists in the target folder.
                    File.Move(tempPath, newTempPath);
                    tempPath = newTempPath;
                }
			}

			return tempPath;
		}

		public void UpdateFile(Guid binaryItemId, string fileName)
		{
			_fileServerDelegate.Update(binaryItemId, fileName);
		}
		
		public Guid SaveStreamFile(byte[] fileStream, FileUploadArgs fileUploadArgs)
		{
			// Writes the bytes to fileUploadArgs.Filename, creating or overwriting that file, then
			// uploads it. The local file is left in place afterwards.
			var fs = System.IO.File.Create(fileUploadArgs.Filename, fileStream.Length);
			fs.Write(fileStream, 0, fileStream.Length);
			fs.Close();
			return _fileServerDelegate.Upload(fileUploadArgs);
		}

		public byte[] OpenStreamFile(Guid binaryId)
		{
			var localFile = _fileServerDelegate.Download(binaryId);
			var fs = System.IO.File.OpenRead(localFile);
			var fileData = new byte[fs.Length];
			fs.Read(fileData, 0, (int)fs.Length);
			fs.Close();
			// The downloaded local copy is deleted once its bytes are in memory, so only the
			// returned array remains.
			System.IO.File.Delete(localFile);

			return fileData;
		}
		
		private void OnFileTransferProgress(object sender, FileTransferEventArgs e)
		{
			if (FileTransferStatus != null)
			{
				FileTransferStatus(this, e);
			}
		}
	}
}
