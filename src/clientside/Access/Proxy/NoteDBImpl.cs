namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.ServerCluster.CustomException;
    using PELDEBEX.ServerCluster.Module;
    using PELDEBEX.Utils.Common;
    using PELDEBEX.Utils.Mail;

    /// <summary>
    /// network proxy
    /// </summary>
    public class NoteDBImpl : EntityDBImpl<ServerCluster.Client.INoteDB, Note, NoteListView>, INoteDB
    {
        #region properties
    
        /// <summary>
        /// Gets default sort field
        /// </summary>
        protected override string DefaultSortField
        {
            get { return "Subject"; }
        }

        #endregion

        #region constructors      
                                
        /// <summary>
        /// Initializes a new instance of the <see cref="NoteDBImpl" /> class. 
        /// constructor only supply base url
        /// </summary>
        /// <param name="baseUrl">the base url</param>
        public NoteDBImpl(string baseUrl)
            : base(baseUrl)
        {
        }

        #endregion

        #region public methods

        /// <summary>
        /// Get note
        /// </summary>
        /// <param name="id">The Note ID</param>
        /// <returns>The Note if found in repository, otherwises null</returns>
        public override Note Get(Guid id)
        {
            // The note body is not held in the record; it lives in an MHT file that is downloaded
            // and turned into HTML below.
            Note returnValue = base.Get(id);

            if (returnValue == null)
            {
                // Returning here, before the download, avoids fetching a file for a note that was
                // not found.
                return null;
            }

            var html = MhtUtils.GetHtmlBodyFromMhtFile(this.BinaryFileTransfer.DownloadFromServerToClient(returnValue.BinaryFileId), Global.Global.TempPath);
            
            // The HTML goes into one field depending on Editable. In editable mode NewHtml holds
            // the whole body. Otherwise OriginalHtml holds the stored body, which UploadNote
            // combines with the new text on the next save.
            var editable = NoteGlobal.NoteSettings.Editable;
            returnValue.OriginalHtml = editable ? null : html;
            returnValue.NewHtml = editable ? html : null;

            return returnValue;
        }

        /// <summary>
        /// Saves side-affect-related collections into its own table. Need to further improve to delete 
        /// the collection no longer be associated with the entity.
        /// </summary>
        /// <param name="note">The Note to save.</param>
        /// <returns>An instance of a Note class containing the updated data.</returns>
        /// <exception cref="BusinessRuleException">Server side input validation failed.</exception>
        /// <exception cref="DataAccessException">Server side exception occurs while saving.</exception>
        public override Note SaveOrUpdate(Note note)
        {
            // The upload must run first because it reads OriginalHtml and NewHtml, which are
            // cleared next. It also rewrites both fields to the combined body, so the values saved
            // below are the combined ones.
            note.BinaryFileId = this.UploadNote(note);

            string originalHtml = note.OriginalHtml;
            string newHtml = note.NewHtml;

            // Both HTML fields are nulled so the body travels only as the uploaded file and not
            // inside the remote call.
            note.OriginalHtml = null;
            note.NewHtml = null;

            note = base.SaveOrUpdate(note);

            // The object returned by the server lacks the HTML, so the combined body is put back
            // for the caller.
            note.OriginalHtml = originalHtml;
            note.NewHtml = newHtml;

            return note;
        }
        #endregion

        #region private methods

        /// <summary>
        /// Upload the html as mht file to the server and return the id of the uploaded file
        /// </summary>
        /// <param name="note">The Note to save.</param>
        /// <returns>An the id of the uploaded note</returns>
        private Guid UploadNote(Note note)
        {
            // Builds the body to save. In editable mode it is newHtml plus an optional signature.
            // Otherwise the stored body and the signature are combined and placed around newHtml
            // according to NewNoteOnTop.
            var oldHtml = note.OriginalHtml;
            var newHtml = note.NewHtml;

            NoteSettings noteSettings = NoteGlobal.NoteSettings;
            string conditionalSig = CreateSignature(noteSettings);

            // appenedBody is the html body that we are going to save of this context
            // It calcuated the the different combonation of new html and the time and the owner.
            string appenedBody;

            // If the none mode is set to editable, we should use the whole new html
            if (noteSettings.Editable)
            {
                appenedBody = conditionalSig != null 
                    ? HtmlUtils.AppendHtml(newHtml, null, conditionalSig) 
                    : newHtml;
            }
            else
            {
                string bodyInnerHtmlFromOriginalHtml = HtmlUtils.GetBodyInnerHtml(oldHtml);

                if (noteSettings.NewNoteOnTop)
                {
                    // When there is neither a signature nor a stored body, newHtml is saved
                    // unchanged.
                    if (conditionalSig != null || bodyInnerHtmlFromOriginalHtml != null)
                    {
                        string combinedHtml;
                        if (bodyInnerHtmlFromOriginalHtml == null)
                        {
                            combinedHtml = conditionalSig;
                        }
                        else if (conditionalSig == null)
                        {
                            combinedHtml = bodyInnerHtmlFromOriginalHtml;
                        }
                        else
                        {
                            // With new notes on top, the signature comes before the old body, for
                            // example the signature, a newline, and then the previous text.
                            combinedHtml = conditionalSig + Environment.NewLine + bodyInnerHtmlFromOriginalHtml;
                        }

                        appenedBody = HtmlUtils.AppendHtml(
                            newHtml,
                            null,
                            combinedHtml);
                    }
                    else
                    {
                        appenedBody = newHtml;
                    }
                }
                else
                {
                    if (conditionalSig != null || bodyInnerHtmlFromOriginalHtml != null)
                    {
                        string combinedHtml;
                        if (bodyInnerHtmlFromOriginalHtml == null)
                        {
                            combinedHtml = conditionalSig;
                        }
                        else if (conditionalSig == null)
                        {
                            combinedHtml = bodyInnerHtmlFromOriginalHtml;
                        }
                        else
                        {
                            // With new notes at the bottom, the order is reversed: the old body
                            // first, then a newline and the signature.
                            combinedHtml = bodyInnerHtmlFromOriginalHtml + Environment.NewLine + conditionalSig;
                        }

                        appenedBody = HtmlUtils.InsertHtml(
                            newHtml,
                            null,
                            combinedHtml);
                    }
                    else
                    {
                        appenedBody = newHtml;
                    }
                }
            }

            string mhtFilePath = MhtUtils.ConvertHtmlBodyToMhtFile(appenedBody, Global.Global.TempPath);
            // This stays Guid.Empty when the conversion yields no path. SaveOrUpdate then stores
            // an empty BinaryFileId, and the note's HTML fields keep their earlier values.
            Guid binaryFileId = Guid.Empty;

            if (!string.IsNullOrWhiteSpace(mhtFilePath))
            {
                var fileUploadArgs = new ServerCluster.Object.FileUploadArgs(
                    new ServerCluster.Object.Entity(ServerCluster.Object.EntityType.Contact, Global.Global.LoginUserId),
                    ServerCluster.Object.BinaryFileUploadType.Note,
                    mhtFilePath);

                binaryFileId = this.BinaryFileTransfer.UploadFromClientToServer(fileUploadArgs);

                // The uploaded body is stored back so the note shows exactly what was saved.
                note.OriginalHtml = noteSettings.Editable ? null : appenedBody;
                note.NewHtml = noteSettings.Editable ? appenedBody : null;
            }

            return binaryFileId;
        }

        /// <summary>
        /// Create the signature according to the settings
        /// </summary>
        /// <param name="noteSettings">NoteSettings</param>
        /// <returns>the generated signature html</returns>
        private string CreateSignature(NoteSettings noteSettings)
        {
            // Returns null when neither flag is set, so callers can tell that there is no
            // signature at all.
            if (noteSettings.AppenedTimestamp || noteSettings.AppenedModifiedBy)
            {
                string appenedTimestamp = null;
                string appenedModifiedBy = null;
                string trailingHtml = string.Empty;

                if (noteSettings.AppenedTimestamp)
                {
                    // This uses local time formatted in the client's current culture, so the text
                    // differs between machines.
                    appenedTimestamp = DateTime.Now.ToString(System.Globalization.CultureInfo.CurrentCulture);
                }

                if (noteSettings.AppenedModifiedBy)
                {
                    appenedModifiedBy = Global.Global.LoginContact.ToString();
                }

                // The separator is added only when both parts are present, giving "timestamp -
                // contact".
                string connection = noteSettings.AppenedTimestamp && noteSettings.AppenedModifiedBy ? " - " : null;

                // With only one flag set, the result is that single part wrapped in html and body
                // tags.
                return "<html><body>" + appenedTimestamp + connection + appenedModifiedBy + "</body></html>" + trailingHtml;
            }

            return null;
        }

        #endregion
    }
}
