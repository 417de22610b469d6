using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>The note settings that notes are written by, read from the server once.</summary>
    public static class NoteGlobal
    {
        private static NoteSettings noteSettings;

        public static NoteSettings NoteSettings =>
            noteSettings ??= new NoteSettingsDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl).Get() ?? new NoteSettings();
    }
}
