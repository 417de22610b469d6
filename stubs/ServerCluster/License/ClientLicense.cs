// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.License
{
    /// <summary>The licence of a logged-in user: whether it has expired, the client features it allows, the logo of the licensee.</summary>
    [Serializable]
    public class ClientLicense
    {
        public bool Expried { get; set; }

        public IList<string> ClientFeatureTypes { get; set; } = new List<string>();

        public string LogoUrl { get; set; }
    }
}
