using PELDEBEX.ServerCluster.IM;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
	/// <summary>
	/// IIMAccountDB
	/// </summary>
	public interface IIMAccountDB
	{
		/// <summary>
		/// Read
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		IMAccount Read(Entity entity);


		/// <summary>
		/// Insert
		/// </summary>
		/// <param name="imAccount"></param>
		void Insert(IMAccount imAccount);

		/// <summary>
		/// Delete
		/// </summary>
		/// <param name="entity"></param>
		void Delete(Entity entity);

		/// <summary>
		/// Update
		/// </summary>
		/// <param name="imAccount"></param>
		void Update(IMAccount imAccount);
	}
}
