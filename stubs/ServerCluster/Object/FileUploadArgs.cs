// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>A local file to upload, what it is for and whose it is.</summary>
    [Serializable]
    public class FileUploadArgs
    {
        public FileUploadArgs()
        {
        }

        public FileUploadArgs(Entity authorEntity, BinaryFileUploadType uploadType, string filename)
        {
            AuthorEntity = authorEntity;
            UploadType = uploadType;
            Filename = filename;
        }

        public Entity AuthorEntity { get; set; }

        public BinaryFileUploadType UploadType { get; set; }

        public string Filename { get; set; }
    }
}
