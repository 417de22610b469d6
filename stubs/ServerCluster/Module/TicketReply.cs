// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>A reply to a support ticket, with an optional attached file.</summary>
    [Serializable]
    public class TicketReply : ObjectBase
    {
        public Guid BinaryFileId { get; set; }

        public string AttachmentName { get; set; }

        public string AttachPath { get; set; }
    }
}
