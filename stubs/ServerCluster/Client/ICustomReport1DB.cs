// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's first custom report, built as an asynchronous request.</summary>
    public interface ICustomReport1DB
    {
        Guid BeginCreateReport();

        CustomReport EndCreateReport(Guid requestId);

        AsyncRequestProgress GetProgress(Guid requestId);
    }
}
