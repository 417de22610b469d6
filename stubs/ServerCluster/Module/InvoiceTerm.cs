// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>A payment term of invoices.</summary>
    [Serializable]
    public class InvoiceTerm : ObjectBase
    {
    }
}
