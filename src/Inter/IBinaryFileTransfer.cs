/*
 * Contract for binary file transfer between server and client. It downloads by binary id or by
 * server path (optionally deleting afterwards), uploads from upload arguments or a local path,
 * renames, duplicates, and saves or opens files as byte arrays. It can also cancel the current
 * transfer, and it reports status through FileTransferStatus.
 */
using System;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy;

public interface IBinaryFileTransfer
{
	string DownloadFromServerToClient(Guid binaryId);

	string DownloadFromServerToClient(string serverPath, bool ifDeleteAfter);

	string DownloadFromServerToClient(string serverPath);

	Guid UploadFromClientToServer(FileUploadArgs fileUploadArgs);

	string UploadFromClientToServer(string localPath);

	void UpdateFile(Guid binaryItemId, string fileName);

	Guid Duplicate(Guid id);

	void CancelCurrentFileTransfer();

	Guid SaveStreamFile(byte[] fileStream, FileUploadArgs fileUploadArgs);

	byte[] OpenStreamFile(Guid binaryId);

	event EventHandler<FileTransferEventArgs> FileTransferStatus;
}
