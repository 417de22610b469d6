// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>The outcome of testing an account's connection.</summary>
    [Serializable]
    public class TestResult
    {
    }
}
