/*
 * Saves, reads, updates and deletes Reporting records through a remote IReportingDB proxy created
 * from baseUrl plus "IReportingDB". Only ReadAll catches LargeQueryException; it then fetches the
 * list through the transfer service using the exception message.
 */
namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.Collections.Generic;
    using PELDEBEX.Client.Library.Util;
    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.ServerCluster.CustomException;
    using PELDEBEX.ServerCluster.Reporting;

    public class ReportingDBImpl : IReportingDB
    {
        private readonly PELDEBEX.ServerCluster.Client.IReportingDB _reportingDB;
        private readonly LargeQueryTransferImpl _largeQueryTransferService;

        public ReportingDBImpl(string baseUrl)
        {
            AdditionInitializer.InitializeAll();

            _reportingDB = (PELDEBEX.ServerCluster.Client.IReportingDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IReportingDB), baseUrl + "IReportingDB");
            _largeQueryTransferService = new LargeQueryTransferImpl(baseUrl);
        }

        /// <summary>
        /// Returns the Reporting sent back by the server.
        /// </summary>
        public Reporting Save(Reporting reporting)
        {
            return _reportingDB.Save(reporting);
        }

        public Reporting Read(Guid id)
        {
            return _reportingDB.Read(id);
        }

        /// <summary>
        /// Falls back to GetList when the server throws LargeQueryException. Any other exception
        /// reaches the caller.
        /// </summary>
        public IList<Reporting> ReadAll()
        {
            try
            {
                return _reportingDB.ReadAll();
            }
            catch (LargeQueryException e)
            {
                return _largeQueryTransferService.GetList<Reporting>(e.Message);
            }
        }

        /// <summary>
        /// Returns the Reporting sent back by the server after the update.
        /// </summary>
        public Reporting Update(Reporting reporting)
        {
            return _reportingDB.Update(reporting);
        }

        public void Delete(Guid id)
        {
            _reportingDB.Delete(id);
        }
    }
}
