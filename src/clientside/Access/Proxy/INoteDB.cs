using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>The client's access to the notes, whose HTML bodies travel as MHT files.</summary>
    public interface INoteDB : IEntityDB<Note, NoteListView>
    {
    }
}
