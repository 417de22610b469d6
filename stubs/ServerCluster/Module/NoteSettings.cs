// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>How notes are written: editable or appended, and what is stamped on each addition.</summary>
    [Serializable]
    public class NoteSettings
    {
        public bool Editable { get; set; }

        public bool NewNoteOnTop { get; set; }

        public bool AppenedTimestamp { get; set; }

        public bool AppenedModifiedBy { get; set; }
    }
}
