// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Email.Capture;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for e-mail capture: the captured messages of a folder.</summary>
    public interface IEmailCaptureDB
    {
        IList<EmailCapture> LoadAllEmailCapture(Guid emailCaptureFolderId);

        void Sync(IList<EmailCapture> emailCaptures);

        EmailCaptureFolder LoadEmailCaptureFolder(string emailAddress, string folderName);
    }
}
