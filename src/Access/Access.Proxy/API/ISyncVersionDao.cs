/*
 * Saves, deletes and finds sync version items by Guid; save and delete return a bool.
 */
using System;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface ISyncVersionDao
    {
        bool SaveOrUpdate(SyncVersionItem syncVersionItem);

        bool Delete(Guid id);

        SyncVersionItem FindById(Guid id);
    }
}
