namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.Collections.Generic;
    using MSWordTemplateLong = PELDEBEX.ServerCluster.Common.MSWordTemplateLong;
    using MSWordTemplateType = PELDEBEX.ServerCluster.Common.MSWordTemplateType;
    using FileUploadArgs = PELDEBEX.ServerCluster.Object.FileUploadArgs;

    /// <summary>
    /// Client proxy for Word templates. Template metadata goes through the remoting proxy, while
    /// the template file itself moves as a binary file through BinaryFileTransferImpl.
    /// </summary>
    public class MSWordTemplateDBImpl : IMSWordTemplateDB
    {
        #region fields

        /// <summary>
        /// client proxy
        /// </summary>
        private readonly ServerCluster.Client.IMSWordTemplateDB proxy;

        /// <summary>
        /// binary file transfer utilities for uploading file to server
        /// </summary>
        private BinaryFileTransferImpl binaryFileTransfer;
        
        #endregion

        #region constructors

        public MSWordTemplateDBImpl(string baseUrl)
        {
            this.proxy = (ServerCluster.Client.IMSWordTemplateDB)Activator.GetObject(typeof(ServerCluster.Client.IMSWordTemplateDB), baseUrl + "/MSWordTemplateDB.rem");
            this.binaryFileTransfer = new BinaryFileTransferImpl(baseUrl);
            // Transfer progress is forwarded as OnProgress for as long as this instance lives;
            // binaryFileTransfer keeps a reference to this object through the handler.
            this.binaryFileTransfer.FileTransferStatus += this.OnFileTransferStatus;
        }

        #endregion

        #region IMSWordTemplateDB Members

        /// <summary>
        /// Read template by id
        /// </summary>
        /// <param name="templateId">template id</param>
        /// <returns>template</returns>
        public MSWordTemplateLong Read(Guid templateId)
        {
            // Only metadata comes from the service; the file body is downloaded separately below.
            var overviewTemplate = this.proxy.Read(templateId);
             var template  = new MSWordTemplateLong {
                Template = overviewTemplate                 
                 };
            // TempLoc receives the local location of the downloaded template file.
            template.TempLoc = this.binaryFileTransfer.DownloadFromServerToClient(template.Template.BinaryFileId);
            return template;
        }

        /// <summary>
        /// Read default template by template type
        /// </summary>
        /// <param name="templateType">template type</param>
        /// <returns>template</returns>
        public MSWordTemplateLong ReadDefault(MSWordTemplateType templateType)
        {
            var overviewTemplate = this.proxy.ReadDefault(templateType);
            // When no default exists for the type, null is returned and no download is attempted.
            if (overviewTemplate == null){return null;}
            var template  = new MSWordTemplateLong {
                Template = overviewTemplate                
            };
            template.TempLoc = this.binaryFileTransfer.DownloadFromServerToClient(template.Template.BinaryFileId);
            return template;
        }

        /// <summary>
        /// Read all template (except body)
        /// </summary>
        /// <param name="templateType">template type</param>
        /// <returns> a list of template</returns>
        public IList<ServerCluster.Common.MSWordTemplate> ReadAll(MSWordTemplateType templateType)
        {
            return this.proxy.ReadAll(templateType);
        }

        /// <summary>
        /// Save the template
        /// </summary>
        /// <param name="template">the template to save</param>
        /// <returns>ID of the new template</returns>
        public Guid Insert(MSWordTemplateLong template )
        {
            // The file is uploaded first because the inserted record must carry its BinaryFileId.
            // If the upload throws, nothing is inserted.
            var fileId = this.binaryFileTransfer.UploadFromClientToServer(new FileUploadArgs(null, ServerCluster.Object.BinaryFileUploadType.MSWordTemplate, template.TempLoc));
             template.Template.BinaryFileId = fileId;
            var templateId =  this.proxy.Insert(template.Template);
            // The new id is written back so the caller's object matches the stored record.
            template.Template.Id = templateId;
            //In case same Mapping template is used for different doc type
            foreach (var mapping in template .Template .Mappings) {
                // TemplateId is overwritten on every mapping, whatever it held before, so all of
                // them point at the record just inserted.
                mapping.TemplateId = templateId;
            }
            return templateId;
        }

        /// <summary>
        /// Update template
        /// </summary>
        /// <param name="template">cotaining all the overview data that need to be update,
        /// with commands sepecified to id data needs to be inserted, updated or deleted.</param>
        public void Update(ServerCluster.Common.MSWordTemplate template)
        {            
             this.proxy.Update(template );
        }

        /// <summary>
        /// Update template with template file
        /// </summary>
        /// <param name="templateLong">implement the file path of the template will be uploaded</param>
        public void UpdateWithFile(MSWordTemplateLong templateLong)
        {
            //IF the template file is sepecified, tell the server to upload it
            if (string.IsNullOrEmpty(templateLong.TempLoc) == false) { this.binaryFileTransfer.UpdateFile(templateLong.Template.BinaryFileId, templateLong.TempLoc); }                                               
             // Any file replacement happens before the metadata update, so if the upload throws
             // the metadata is not sent. A null or empty TempLoc keeps the stored file.
             this.proxy.Update(templateLong.Template);
        }

        /// <summary>
        /// delete the template marked to delete
        /// </summary>
        /// <param name="templateId">the template id to delete</param>
        public void Delete(Guid templateId)
        {
             this.proxy.Delete(templateId);            
        }

        /// <summary>
        /// On progress
        /// </summary>
        public event EventHandler<PELDEBEX.ServerCluster.Common.FileTransferEventArgs> OnProgress;
        
        #endregion
    
        #region private methods

        /// <summary>
        /// forward the event from BinaryFileTransferImpl
        /// </summary>
        /// <param name="sender">object that raise progress from server</param>
        /// <param name="e">progress</param>
        private void OnFileTransferStatus(object sender, PELDEBEX.ServerCluster.Common.FileTransferEventArgs e)
        {
            // The sender is replaced by this instance, so subscribers see the template proxy
            // rather than the transfer helper.
            if (this.OnProgress != null) { this.OnProgress(this, e); }
        }
        #endregion
    }
}
