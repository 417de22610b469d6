/*
 * Declares loading every ProjectAutoItem and saving, updating or deleting one at a time.
 */
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IProjectAutoItemDB
    {
        IList<ProjectAutoItem> LoadAll();

        void Update(ProjectAutoItem autoItem);

        void Delete(ProjectAutoItem autoItem);

        void Save(ProjectAutoItem autoItem);
    }
}
