/*
 * Downloads and deserializes query results that the server wrote to a file instead of returning
 * them inline. The data proxies catch LargeQueryException and pass its message to one of the Get
 * methods. Each Get method wraps that file name in a LargeQueryParam and runs it through the
 * AsyncWorker base. The base drives _Run, which downloads the file into the client temp path
 * through FileTransferClient. The string Run returns is then handed to the matching LargeQuery
 * deserializer. Download progress events are logged and forwarded as worker progress.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using System.Windows.Forms;
using PELDEBEX.Client.Global;
using PELDEBEX.ServerCluster.BinaryFile.Delegate;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Utils.Common;
using ch = PELDEBEX.Library.ChannelLibrary;
using task = PELDEBEX.ServerCluster.Client;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// Carries the result-file name from a Get method to _Run.
    /// </summary>
    public class LargeQueryParam
    {
        public string ResultFile = null;
    };

    /// <summary>
    /// Generic arguments: LargeQueryParam in, string result out from the download.
    /// </summary>
    public class LargeQueryTransferImpl : AsyncWorker<LargeQueryParam, string>
    {
        #region Constructors

        public LargeQueryTransferImpl(string baseUrl)
        {
            try
            {
                var remotingUrl = baseUrl + "ls/FileTransfering";
                // The file-transfer service lives under the same base URL as the data services.
                var transfer = (IFileTransferServer)Activator.GetObject(typeof(IFileTransferServer), remotingUrl);
                _fileClient = new FileTransferClient(transfer, Global.Global.TempPath);
                // Subscribing here routes every transfer progress event to FileClientTransfering
                // for the object's lifetime.
                _fileClient.FileTransferProgress += FileClientTransfering;
            }
            catch (Exception ex)
            {
                // Any setup failure is rethrown as ApplicationException with the full service URL
                // and the original message. Only the message text of the original exception is
                // kept.
                throw new ApplicationException(string.Format("Can not locate the remoting service [{0}]\n\n{1}", baseUrl + "ls/FileTransfering", ex.Message));
            }
        }
        #endregion

        #region Public Queries
        public T GetObject<T>(string resultFile) where T : IBinaryObjectCount
        {
            var param = new LargeQueryParam { ResultFile = resultFile };
            // The cast to T throws if the file holds a different type.
            return (T)ch.LargeQuery.Deserialize(Run(param, false, false, null));
        }

        public object GetObject(string resultFile)
        {
            var param = new LargeQueryParam { ResultFile = resultFile };
            return ch.LargeQuery.Deserialize(Run(param, false, false, null));
        }

        /// <summary>
        /// Used for plain lists; relation lists use GetCustomList instead.
        /// </summary>
        public IList<T> GetList<T>(string resultFile)
        {
            var param = new LargeQueryParam { ResultFile = resultFile };
            return (IList<T>)ch.LargeQuery.Deserialize(Run(param, false, false, null));
        }

        /// <summary>
        /// Reads the file with the custom binary format instead of general deserialization.
        /// </summary>
        public IList<T> GetCustomList<T>(string resultFile) where T : ICustomBinarySerializable
        {
            LargeQueryParam param = new LargeQueryParam { ResultFile = resultFile };
            return  ch.LargeQuery.CustomDeserializeList<T>(Run(param, false, false, null));
        }

        public T GetCustomObject<T>(string resultFile) where T : ICustomBinarySerializable
        {
            LargeQueryParam param = new LargeQueryParam { ResultFile = resultFile };
            return ch.LargeQuery.CustomDeserializeObject<T>(Run(param, false, false, null));
        }

        #endregion

        #region AsyncWorker methods
        protected override string _Run(LargeQueryParam param)
        {
            m_logger.LogDebug("Start to download file {0}", param.ResultFile);
            // Downloads the named file through the file client and returns the string it yields.
            return _fileClient.DownloadFile(param.ResultFile, true);
        }
        #endregion

        #region Private Methods
        private void FileClientTransfering(object sender, FileTransferEventArgs e)
        {
            // Percent is a double division: 512 of 2048 bytes logs 25.000. With a total of zero
            // the value is NaN, which only affects the log text.
            m_logger.LogDebug("Receiving {0} / {1} bytes, progress {2:F3}", (int)e.BytesTransferred, (int)e.BytesTotal, e.BytesTransferred * 100d / e.BytesTotal);
            // Forwards raw byte counts and the message so that AsyncWorker listeners see download
            // progress.
            OnWorkerProgress(e.BytesTransferred, e.BytesTotal, e.Message);
        }
        #endregion

        #region Private Variables
        private readonly FileTransferClient _fileClient = null;
        #endregion
    }
}
