using System;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// Progress is reported only through OnProgress, because UploadFile returns nothing.
		/// Subscribe before calling UploadFile, since a handler added later does not receive events
		/// that were already raised.
		/// </summary>
		public interface IEmailFileTransfer
		{
				/// <summary>
				/// Upload a local file to server
				/// </summary>
				/// <param name="filepath"></param>
				/// <returns></returns>
				void UploadFile(string filepath);


				/// <summary>
				/// CancelFileUpload
				/// </summary>
				void CancelFileUpload();


				/// <summary>
				/// Event
				/// </summary>
				event EventHandler<FileTransferEventArgs> OnProgress;
		}
}
