// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.BinaryFile.Delegate
{
    /// <summary>The server's file service: files moved in chunks by server file name, and the binary files it keeps by Id.</summary>
    public interface IFileTransferServer
    {
        /// <summary>Makes a new empty server file for an upload of a file of this name; returns its server file name.</summary>
        string CreateFile(string fileName);

        void AppendChunk(string serverFileName, byte[] chunk);

        long GetFileLength(string serverFileName);

        byte[] ReadChunk(string serverFileName, long offset, int count);

        void DeleteFile(string serverFileName);

        /// <summary>Keeps an uploaded server file as a new binary file; returns its Id.</summary>
        Guid SaveBinaryFile(string serverFileName, BinaryFileUploadType uploadType, Object.Entity authorEntity);

        /// <summary>The server file name under which the binary file of this Id can be read.</summary>
        string GetBinaryFileName(Guid binaryFileId);

        Guid DuplicateBinaryFile(Guid binaryFileId);

        /// <summary>Replaces the content of a binary file with an uploaded server file.</summary>
        void UpdateBinaryFile(Guid binaryFileId, string serverFileName);
    }
}
