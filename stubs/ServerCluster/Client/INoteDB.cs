// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the notes.</summary>
    public interface INoteDB : IEntityDB<Module.Note, Module.NoteListView>
    {
    }
}
