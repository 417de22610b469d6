/*
 * Proxies task-template-list calls through ObjectDBImpl's Proxy and uploads attachment files for
 * every template in a list before saving or updating it. Save uploads every attachment of every
 * template, while Update uploads only those without a BinaryFileId. The returned ids are written
 * into the attachments before base.Save or base.Update sends the list. Upload progress is
 * re-raised through OnProgress.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Client.Global;

namespace PELDEBEX.Client.Access.Proxy
{
    // <summary>
    // Data proxy which facades the BusinessLogic objects and provides data from
    // the repository by calling the BusinessLogic
    // </summary>	
    public class TaskTemplateListDBImpl : ObjectDBImpl<ServerCluster.Client.ITaskTemplateListDB, TaskTemplateList>, ITaskTemplateListDB
    {
        /// <summary>
        /// Raised with this instance as sender for each FileTransferStatus event from
        /// _binaryFileTransfer.
        /// </summary>
        public event EventHandler<FileTransferEventArgs> OnProgress;

        private readonly IBinaryFileTransfer _binaryFileTransfer;

        public TaskTemplateListDBImpl(string baseUrl) : base(baseUrl)
        {
            // This is a new transfer instance, distinct from ObjectDBImpl's BinaryFileTransfer,
            // and only this one is wired to OnProgress.
            _binaryFileTransfer = new BinaryFileTransferImpl(baseUrl);
            _binaryFileTransfer.FileTransferStatus += BinaryFileTransferFileTransferStatus;
        }

        public IList<TaskTemplateListListView> LoadAllListView()
        {
            return Proxy.LoadAllListView();
        }



        public IList<TaskTemplateList> LoadAll()
        {
            return Proxy.LoadAll();
        }

        // <summary>
        // calls BusinessLogic's Delete-Method
        // </summary>	
        public void Delete(Guid id)
        {
            Proxy.Delete(id);
        }

        public override TaskTemplateList Save(TaskTemplateList taskTemplateList)
        {
            // The loops are nested, so a list with 3 templates of 2 attachments each makes 6
            // uploads before the list is saved, all authored by the logged-in user.
            foreach (TaskTemplate taskTemplate in taskTemplateList.TaskTemplates)
            {
                foreach (TaskAttachment item in taskTemplate.Attachments)
                {
                    var arg = new FileUploadArgs
                    {
                        Filename = item.TempLoc,
                        AuthorEntity = new Entity(EntityType.User, Global.Global.LoginUserId)
                    };
                    item.BinaryFileId = _binaryFileTransfer.UploadFromClientToServer(arg);
                }
            }

            // base.Save runs only after every upload has returned an id, so an upload exception
            // leaves the list unsent.
            return base.Save(taskTemplateList);
        }

        public override TaskTemplateList Update(TaskTemplateList taskTemplateList)
        {
            foreach (TaskTemplate taskTemplate in taskTemplateList.TaskTemplates)
            {
                foreach (TaskAttachment item in taskTemplate.Attachments)
                {
                    // Guid.Empty marks an attachment not yet uploaded, so files already on the
                    // server are not sent again.
                    if (item.BinaryFileId == Guid.Empty)
                    {
                        var arg = new FileUploadArgs
                        {
                            Filename = item.TempLoc,
                            AuthorEntity = new Entity(EntityType.User, Global.Global.LoginUserId)
                        };
                        item.BinaryFileId = _binaryFileTransfer.UploadFromClientToServer(arg);
                    }
                }
            }

            return base.Update(taskTemplateList);
        }

        private void BinaryFileTransferFileTransferStatus(object sender, FileTransferEventArgs e)
        {
            // The null check keeps uploads from failing when nobody has subscribed.
            if (OnProgress != null)
            {
                OnProgress(this, e);
            }
        }
    }
}
