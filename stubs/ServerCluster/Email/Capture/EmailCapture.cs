// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Email.Capture
{
    /// <summary>One captured message of a capture folder, known by its POP3 UIDL.</summary>
    [Serializable]
    public class EmailCapture : ObjectBase
    {
        public string UIDL { get; set; }
    }
}
