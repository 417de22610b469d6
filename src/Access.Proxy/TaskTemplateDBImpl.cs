/*
 * Proxies task-template calls to the remote task-template facade and uploads attachment files
 * before saving. Save and Update first push each attachment's TempLoc file through the binary file
 * transfer, then store the returned BinaryFileId on the attachment. Only after that is the
 * template sent, and upload progress reaches callers through OnProgress. Loads pass straight
 * through.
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
    public class TaskTemplateDBImpl : ITaskTemplateDB
    {
        /// <summary>
        /// Re-raised from the binary file transfer's FileTransferStatus events, with this instance
        /// as sender.
        /// </summary>
        public event EventHandler<FileTransferEventArgs> OnProgress;

        private readonly IBinaryFileTransfer _binaryFileTransfer;
        private readonly ITaskTemplateDB _proxy;

        public TaskTemplateDBImpl(string baseUrl)
        {
            string url =  baseUrl + Constants.TASK_TEMPLATE_FACADE_URI;
            _proxy = (ITaskTemplateDB)Activator.GetObject(typeof(ITaskTemplateDB), url);

            _binaryFileTransfer = new BinaryFileTransferImpl(baseUrl);
            // Subscribed once for the life of this instance, so uploads from both Save and Update
            // report through it.
            _binaryFileTransfer.FileTransferStatus += BinaryFileTransferFileTransferStatus;
        }

        public TaskTemplate Load(Guid taskTemplateId)
        {
            return _proxy.Load(taskTemplateId);
        }

        public IList<TaskTemplate> LoadAllByProjectTypeId(Guid projectTypeId)
        {
            return _proxy.LoadAllByProjectTypeId(projectTypeId);
        }

        public TaskTemplate Save(TaskTemplate taskTemplate)
        {
            // Every attachment is uploaded here, even one that already has a BinaryFileId, and
            // each is authored by the logged-in user. A null Attachments list makes foreach throw.
            foreach (TaskAttachment item in taskTemplate.Attachments)
            {
                var arg = new FileUploadArgs
                {
                    Filename = item.TempLoc,
                    AuthorEntity = new Entity(EntityType.User, Global.Global.LoginUserId)
                };
                // The id must be set before _proxy.Save so the server receives each attachment
                // linked to its uploaded file. If an upload throws, the template is not saved, but
                // earlier uploads remain.
                item.BinaryFileId = _binaryFileTransfer.UploadFromClientToServer(arg);
            }

            return _proxy.Save(taskTemplate);
        }

        public TaskTemplate Update(TaskTemplate taskTemplate)
        {
            foreach (TaskAttachment item in taskTemplate.Attachments)
            {
                // Guid.Empty marks an attachment with no uploaded file yet, and attachments that
                // already have an id are not uploaded again.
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
            return _proxy.Update(taskTemplate);
        }
     


        public IList<TaskTemplate> LoadAll()
        {
            return _proxy.LoadAll();
        }

        private void BinaryFileTransferFileTransferStatus(object sender, FileTransferEventArgs e)
        {
            // The null check keeps uploads from throwing when nothing has subscribed.
            if (OnProgress != null)
            {
                OnProgress(this, e);
            }
        }
    }
}
