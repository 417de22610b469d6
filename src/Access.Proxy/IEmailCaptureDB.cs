/*
 * Contract for loading, syncing and looking up email captures per folder; LoadAll returns captures
 * keyed by their UIDL string.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Email.Capture;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IEmailCaptureDB
    {
        IDictionary<String, EmailCapture> LoadAll(Guid emailCaptureFolderId);

        void Sync(IList<EmailCapture> emailCaptures);

        EmailCaptureFolder LoadEmailCaptureFolder(string emailAddress, string folderName);
    }
}
