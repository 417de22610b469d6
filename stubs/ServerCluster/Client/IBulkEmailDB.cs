// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Email;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for bulk e-mails and their sent messages.</summary>
    public interface IBulkEmailDB
    {
        IList<BulkEmailLong> LoadAllByCategoryId(Guid categoryId, bool recursive);

        IList<BulkEmailLong> LoadAllByUserId(Guid userId);

        IList<BulkEmailSent> LoadAllBulkEmailSent(Guid id);

        IList<BulkEmail> LoadAll();

        int GetBulkEmailMessageCount(Guid bulkEmailId);

        IDictionary<string, double> GetBulkEmailStatusSummary();

        IDictionary<string, double> GetBulkEmailStatusSummary(Guid bulkEmailId);

        BulkEmailLong Read(Guid id);
    }
}
