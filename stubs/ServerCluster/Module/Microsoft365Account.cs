// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>A Microsoft 365 account.</summary>
    [Serializable]
    public class Microsoft365Account : AccountBase
    {
        public string EmailAddress { get; set; }
    }
}
