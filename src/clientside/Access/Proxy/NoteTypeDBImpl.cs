namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.Collections.Generic;
    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.ServerCluster.Module;
    using PELDEBEX.ServerCluster.Object;

    /// <summary>
    /// Thin remoting wrapper for note types. Each method is a single remote call with no processing
    /// on the client side.
    /// </summary>
    public class NoteTypeDBImpl : INoteTypeDB
    {
        #region fields

        /// <summary>
        /// Proxy connect to server side
        /// </summary>
        private readonly ServerCluster.Client.INoteTypeDB proxy;

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NoteTypeDBImpl" /> class.
        /// Constructor only supply base url.
        /// </summary>
        /// <param name="baseUrl">Base url</param>
        public NoteTypeDBImpl(string baseUrl)
        {
            string url = baseUrl + "/NoteTypeDB.rem";
            // Activator.GetObject does not contact the server, so a bad URL fails on the first
            // call.
            this.proxy = (ServerCluster.Client.INoteTypeDB)Activator.GetObject(typeof(ServerCluster.Client.INoteTypeDB), url);
        }

        #endregion

        #region public methods

        /// <summary>
        /// Get all note types
        /// </summary>
        /// <returns>Note types</returns>
        public IList<NoteType> LoadAll()
        {
            return this.proxy.LoadAll();
        }

        /// <summary>
        /// Check if the note type is used
        /// </summary>
        /// <param name="id">Note type id</param>
        /// <returns>True if the note type is used. False otherwise.</returns>
        public bool IsUsed(Guid id)
        {
            return this.proxy.IsUsed(id);
        }

        /// <summary>
        /// Update the note types
        /// </summary>
        /// <param name="noteTypes">The updated note types</param>
        /// <returns>The new note types</returns>
        public UpdateBag<NoteType> Update(UpdateBag<NoteType> noteTypes)
        {
            // The server's result is returned; the bag passed in is not updated in place by this
            // method.
            return this.proxy.Update(noteTypes);
        }

        #endregion
    }
}
