// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Outlook.SyncHeader
{
    /// <summary>Pairs a CRM contact with its Outlook item for the Outlook sync.</summary>
    [Serializable]
    public class OutlookContactHeaderPair : ObjectBase
    {
    }
}
