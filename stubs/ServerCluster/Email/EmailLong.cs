// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Email
{
    /// <summary>An e-mail with the local paths of its downloaded message and preview files.</summary>
    [Serializable]
    public class EmailLong : ObjectBase
    {
        public Email Email { get; set; }

        public string BinaryFilePath { get; set; }

        public string PreviewFilePath { get; set; }
    }
}
