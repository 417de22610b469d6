/*
 * Contract for download, upload and ping tests, where the caller chooses the download size.
 */
namespace PELDEBEX.Client.Access.Proxy;

public interface IBandwidthTest
{
	byte[] DownloadTest(int size);

	void UploadTest(byte[] data);

	void PingTest();
}
