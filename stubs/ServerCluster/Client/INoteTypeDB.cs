// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the note types.</summary>
    public interface INoteTypeDB
    {
        IList<NoteType> LoadAll();

        bool IsUsed(Guid id);

        UpdateBag<NoteType> Update(UpdateBag<NoteType> noteTypes);
    }
}
