/*
 * Proxy for bulk email data on bulkEmail.rem. The three list loaders first ask the server
 * directly. If the server throws LargeQueryException, the exception's message is handed to the
 * large query transfer, which fetches the list instead. Counts, status summaries and single reads
 * are plain forwards with no such fallback.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.Client.Global;
using PELDEBEX.ServerCluster.Email;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;

namespace PELDEBEX.Client.Access.Proxy
{
	public class BulkEmailItemDBImpl : IBulkEmailItemDB
	{
		#region Private Variables

		private readonly PELDEBEX.ServerCluster.Client.IBulkEmailDB _bulkEmailDB;
        private readonly LargeQueryTransferImpl _largeQueryTransfer;

		#endregion

		#region Constructors
        
		public BulkEmailItemDBImpl(string baseUrl)
		{
            _bulkEmailDB = (PELDEBEX.ServerCluster.Client.IBulkEmailDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IBulkEmailDB), baseUrl + @"proxy/tcp/bulkEmail.rem");
            _largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
		}
		#endregion

		public IList<BulkEmailLong> LoadAllByCategoryId(Guid categoryId, bool recursive)
		{
			return _bulkEmailDB.LoadAllByCategoryId(categoryId, recursive);
		}

		public IList<BulkEmailLong> LoadAllByUserId()
		{
			try
			{
                // Loads for the logged-in user from Global rather than an id passed by the caller.
                return _bulkEmailDB.LoadAllByUserId(Global.Global.LoginUserId);
			}
			catch (LargeQueryException e)
			{
                // The exception's Message is passed to GetList to obtain the result. Any other
                // exception type propagates to the caller.
                return _largeQueryTransfer.GetList<BulkEmailLong>(e.Message);
			}
		}

		public IList<BulkEmailSent> LoadAllBulkEmailSent(Guid id)
		{
			try
			{
                return _bulkEmailDB.LoadAllBulkEmailSent(id);
			}
			catch (LargeQueryException e)
			{
                return _largeQueryTransfer.GetList<BulkEmailSent>(e.Message);
			}
		}

		public IList<BulkEmail> LoadAll()
		{
			try
			{
                return _bulkEmailDB.LoadAll();
			}
			catch (LargeQueryException e)
			{
                return _largeQueryTransfer.GetList<BulkEmail>(e.Message);
			}
		}

		
		public int GetBulkEmailMessageCount(Guid bulkEmailId)
		{
			return _bulkEmailDB.GetBulkEmailMessageCount(bulkEmailId);
		}

		/// <summary>
		/// Keys and values come from the server unchanged; the overload below limits the summary to
		/// one bulk email.
		/// </summary>
		public IDictionary<string,double> GetBulkEmailStatusSummary()
		{
			return _bulkEmailDB.GetBulkEmailStatusSummary();
		}

		public IDictionary<string,double> GetBulkEmailStatusSummary(Guid bulkEmailId)
		{
			return _bulkEmailDB.GetBulkEmailStatusSummary(bulkEmailId);
		}
		
		public BulkEmailLong Read(Guid id)
		{
            return _bulkEmailDB.Read(id);
		}
	}
}
