namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using ServerCluster.Client;
    using ServerCluster.Object;

    /// <summary>
    /// Base class for proxies of plain objects. The members are virtual so that derived proxies can
    /// do client-side work before or after the remote call.
    /// </summary>
    public abstract class ObjectDBImpl<TProxyInterface, TObject> : BaseProxyImpl<TProxyInterface>, IObjectDB<TObject>
        where TProxyInterface : ServerCluster.Client.IObjectDB<TObject>
        where TObject : IObjectBase
    {
        #region constructors

        protected ObjectDBImpl(string baseUrl)
            : base(baseUrl)
        {
        }

        #endregion

        #region IObjectDB<TObject> Members

        /// <summary>
        /// Get an Object.
        /// </summary>
        /// <param name="id">The Object ID.</param>
        /// <returns>An instance of an Object class containing the if found in repository, otherwise null.</returns>
        public virtual TObject Get(Guid id)
        {
            // Returns exactly what the server returns, which per contract is null when no object
            // has the id.
            return this.Proxy.Get(id);
        }

        /// <summary>
        /// Saves an Object.
        /// </summary>
        /// <param name="entity">The Object to save.</param>
        /// <returns>An instance of an Object class containing the updated data.</returns>
        /// <exception cref="BusinessRuleException">Server side input validation failed.</exception>
        /// <exception cref="DataAccessException">Server side data access exception occured.</exception>
        public virtual TObject Save(TObject entity)
        {
            return this.Proxy.Save(entity);
        }

        /// <summary>
        /// Updates an Object.
        /// </summary>
        /// <param name="entity">The Object to update.</param>
        /// <returns>An instance of an Object class containing the updated data.</returns>
        /// <exception cref="BusinessRuleException">Server side input validation failed.</exception>
        /// <exception cref="DataAccessException">Server side data access exception occured.</exception>
        public virtual TObject Update(TObject entity)
        {
            return this.Proxy.Update(entity);
        }

        /// <summary>
        /// SaveOrUpdate is a separate remote call. A derived class that overrides only Save and
        /// Update leaves this path untouched.
        /// </summary>
        public virtual TObject SaveOrUpdate(TObject entity) => this.Proxy.SaveOrUpdate(entity);

        #endregion
    }
}
