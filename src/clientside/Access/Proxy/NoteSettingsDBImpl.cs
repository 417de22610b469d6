namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using NoteSettings = PELDEBEX.ServerCluster.Module.NoteSettings;

    /// <summary>
    /// Thin remoting wrapper. The note settings are a single object, so Get and SaveOrUpdate take
    /// no id.
    /// </summary>
    public class NoteSettingsDBImpl : INoteSettingsDB
    {
        #region fields

        /// <summary>
        /// client proxy
        /// </summary>
        private readonly ServerCluster.Client.INoteSettingsDB proxy;

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NoteSettingsDBImpl" /> class
        /// </summary>
        /// <param name="baseUrl">Base url</param>
        public NoteSettingsDBImpl(string baseUrl)
        {
            // Only a remoting proxy is built here; the server is first contacted on a method call.
            this.proxy = (ServerCluster.Client.INoteSettingsDB)Activator.GetObject(typeof(ServerCluster.Client.INoteSettingsDB), baseUrl + "/NoteSettingsDB.rem");
        }

        #endregion

        /// <summary>
        /// save or update the NoteSettings object.
        /// </summary>
        /// <param name="noteSettings">The NoteSettings instance contain all the changes to be update</param>
        public void SaveOrUpdate(NoteSettings noteSettings)
        {
            this.proxy.SaveOrUpdate(noteSettings);
        }
        
        /// <summary>
        /// Get the NoteSettings object.
        /// </summary>   
        /// <returns>NoteSettings object</returns>
        public NoteSettings Get()
        {
            // Each call fetches the settings from the server; nothing is cached on the client.
            return this.proxy.Get();
        }        
    }
}
