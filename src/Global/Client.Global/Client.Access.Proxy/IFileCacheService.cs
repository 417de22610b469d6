using System;

namespace PELDEBEX.Client.Framework.Business
{
    /// <summary>A map from a key to a local file kept by the client.</summary>
    public interface IFileCacheService<TKey>
    {
        string GetFilePath(TKey key);

        void Insert(TKey key, string fileFullPath);

        void Remove(TKey key, bool isDeleteFile = false);
    }

    /// <summary>The local files of the server's binary files, by their Guid.</summary>
    public interface IBinaryFileCacheService : IFileCacheService<Guid>
    {
    }
}
