using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// Offers three delete paths. Two are by id or by object here, and the list-view form comes
    /// from IEntityDB.
    /// </summary>
    public interface IInvoiceBaseDB : IEntityDB<InvoiceBase, InvoiceBaseListView>
    {
        /// <summary>
        /// Load all entities by invoice id
        /// </summary>
        /// <param name="invoiceId"></param>
        /// <returns></returns>
        IList<Entity> LoadAllEntitiesByInvoiceId(Guid invoiceId);

        /// <summary>
        /// Deletes by id alone, with no object needed.
        /// </summary>
        void Delete(Guid id);

        /// <summary>
        /// Deletes by passing the object instead of its id.
        /// </summary>
        void Delete(InvoiceBase invoiceBase);
    }
}
