/*
 * Declares a generic per-owner store: listing and counting by owner id, deleting by id, beside
 * IObjectDB operations.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Core;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IOutlookExclusionDB<TObject> : IObjectDB<TObject>
        where TObject : IObjectBase
    {
        IList<TObject> LoadAll(Guid ownerId); 

        int Count(Guid ownerId);

        void Delete(Guid id);
    }
}
