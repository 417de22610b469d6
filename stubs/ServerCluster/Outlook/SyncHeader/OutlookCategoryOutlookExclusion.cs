// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Outlook.SyncHeader
{
    /// <summary>An Outlook category item that the Outlook sync leaves out.</summary>
    [Serializable]
    public class OutlookCategoryOutlookExclusion : ObjectBase
    {
    }
}
