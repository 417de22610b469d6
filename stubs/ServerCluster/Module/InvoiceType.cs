// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>The kind of an invoice, which has its own number sequence.</summary>
    public enum InvoiceType
    {
    }
}
