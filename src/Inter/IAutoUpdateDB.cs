/*
 * Contract for comparing version info, downloading a named package with progress reported through
 * OnProgress, and a download test of a chosen size.
 */
using System;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.Client.Access.Proxy;

public interface IAutoUpdateDB
{
	VersionInfo CheckVersionInfo(VersionInfo current);

	string DownloadPackage(string package);

	event EventHandler<FileTransferEventArgs> OnProgress;

	byte[] DownloadTest(int size);
}
