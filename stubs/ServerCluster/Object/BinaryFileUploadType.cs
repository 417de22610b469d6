// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>What an uploaded file is for.</summary>
    public enum BinaryFileUploadType
    {
        AttachmentTicketReply,
        BusinessCard,
        MSWordTemplate,
        Note,
        Photo,
        ScanAttachment,
        SignatureImage,
        eComment,
    }
}
