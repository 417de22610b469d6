using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
	/// <summary>
	/// Every write returns the stored object. Keep using the returned instance, since the argument
	/// still carries the old timestamp after Update.
	/// </summary>
	public interface IObjectDB<TObject>
		where TObject : IObjectBase
	{
		/// <summary>
		/// Get
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		TObject Get(Guid id);


		/// <summary>
		/// Insert
		/// </summary>
		/// <param name="entity"></param>
		TObject Save(TObject entity);

		/// <summary>
		/// Update
		/// </summary>
		/// <param name="entity"></param>
		/// <returns>Object returned has new timestamp</returns>
		TObject Update(TObject entity);

		/// <summary>
		/// SaveOrUpdate
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		TObject SaveOrUpdate(TObject entity);
	}
}
