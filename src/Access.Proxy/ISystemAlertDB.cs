/*
 * Contract for saving a system alert and returning the saved instance.
 */
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface ISystemAlertDB
    {
        SystemAlert Save(SystemAlert systemAlert);
    }
}
