// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Entity;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>An invoice: the CRM entity.</summary>
    [Serializable]
    public class InvoiceBase : EntityBase
    {
    }
}
