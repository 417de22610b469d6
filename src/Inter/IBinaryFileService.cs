/*
 * Contract for moving binary files between server and client. It saves or updates a server file
 * for an entity under an upload type, and refreshes the client copy, downloading by default.
 * Progress reporting and cancellation are optional and default to none.
 */
using System;
using System.Threading;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy;

public interface IBinaryFileService
{
	void SaveOrUpdateBinaryFile(IServerFile serverFile, Entity entity, BinaryFileUploadType binaryFileUploadType, IProgress<FileTransferEventArgs> progress = null, CancellationToken token = default(CancellationToken));

	void UpdateClientBinaryFile(IServerFile serverFile, string downloadPath = null, bool isDownload = true, IProgress<FileTransferEventArgs> progress = null, CancellationToken token = default(CancellationToken));
}
