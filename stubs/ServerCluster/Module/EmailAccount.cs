// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>An e-mail account (IMAP in, SMTP out), with the image of its e-mail signature.</summary>
    [Serializable]
    public class EmailAccount : AccountBase, ISignature
    {
        public IServerFile SignatureServerFile { get; } = new ServerFile();
    }
}
