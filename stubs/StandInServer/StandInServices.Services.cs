// Part of the stand-in PELDEBEX server: the services that are more than a store. Log-in accepts the one user and
// password given on the command line (a sign-in stand-in); the user licence service always refuses (a licence server
// stand-in: no licence); the catalog store keeps its Guid values by catalog and key; the file service keeps files by
// name and binary files by Guid under the files folder; a document insert keeps the document and its first version
// (the uploaded binary file); an update package is the file of its name in the files folder; a download test answers the
// asked number of bytes; asynchronous requests report progress that moves over a few polls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using PELDEBEX.ServerCluster.BinaryFile.Delegate;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Document;
using PELDEBEX.ServerCluster.Login;
using PELDEBEX.Utils.Common;

namespace StandInServer
{
    public partial class StandInServices
    {
        private const int PollsUntilDone = 4;
        private readonly Guid _userId = Guid.NewGuid();
        private readonly Dictionary<Guid, string> _binaryFiles = new Dictionary<Guid, string>();
        private readonly Dictionary<string, Guid> _catalog = new Dictionary<string, Guid>();
        private readonly Dictionary<Guid, DocumentLong> _documents = new Dictionary<Guid, DocumentLong>();

        private bool TryAnswerService(MethodInfo method, string uri, object[] args, out object answer)
        {
            answer = null;
            if (method.DeclaringType == typeof(IUserLicense))
            {
                Console.WriteLine("  -> no licence");
                return true;
            }

            if (method.DeclaringType == typeof(IClientLogin))
            {
                if (method.Name == nameof(IClientLogin.Login))
                {
                    answer = LogIn(uri, args);
                }

                return true;
            }

            if (method.DeclaringType == typeof(ICatalogStore))
            {
                var key = $"{args[0]} {args[1]}";
                if (method.Name == nameof(ICatalogStore.Store))
                {
                    _catalog[key] = (Guid)args[2];
                }
                else if (method.Name == nameof(ICatalogStore.Delete))
                {
                    _catalog.Remove(key);
                }
                else
                {
                    answer = _catalog.TryGetValue(key, out var value) ? value : (Guid?)null;
                }

                return true;
            }

            if (method.DeclaringType == typeof(IFileTransferServer))
            {
                answer = AnswerFileService(method.Name, args);
                return true;
            }

            if (method.DeclaringType == typeof(IDocumentDB) && (method.Name == nameof(IDocumentDB.Insert) || method.Name == nameof(IDocumentDB.Read)))
            {
                answer = method.Name == nameof(IDocumentDB.Insert) ? KeepDocument((DocumentLong)args[1], (VersionRequest)args[2])
                    : _documents.TryGetValue((Guid)args[1], out var document) ? document : null;
                return true;
            }

            if (method.Name == nameof(IAutoUpdateDB.GetPackagePath))
            {
                answer = File.Exists(PathOf((string)args[0])) ? (string)args[0] : null;
                return true;
            }

            if (method.Name == nameof(IBandwidthTest.DownloadTest))
            {
                answer = new byte[(int)args[0]];
                return true;
            }

            if (method.Name == "Cancel" && args.Length == 1 && args[0] is Guid requestId)
            {
                _pollsByRequest.Remove(requestId);
                return true;
            }

            return false;
        }

        private bool LogIn(string uri, object[] args)
        {
            // Login(userName, clientType, password, clientIp, serverIp, ref checkSum, ref userId, ref errorDetail)
            if ((string)args[0] != _user || (string)args[2] != _password)
            {
                args[7] = $"The user name or password of {args[0]} is wrong.";
                Console.WriteLine("  -> refused");
                return false;
            }

            args[5] = $"tcp://{args[4]}:{_port}/{uri.TrimStart('/')}";
            args[6] = _userId;
            return true;
        }

        private object AnswerFileService(string name, object[] args)
        {
            switch (name)
            {
                case nameof(IFileTransferServer.CreateFile):
                    var serverFileName = Guid.NewGuid().ToString("N") + Path.GetExtension((string)args[0]);
                    File.WriteAllBytes(PathOf(serverFileName), new byte[0]);
                    return serverFileName;
                case nameof(IFileTransferServer.AppendChunk):
                    using (var file = new FileStream(PathOf((string)args[0]), FileMode.Append))
                    {
                        var chunk = (byte[])args[1];
                        file.Write(chunk, 0, chunk.Length);
                    }

                    return null;
                case nameof(IFileTransferServer.GetFileLength):
                    return new FileInfo(PathOf((string)args[0])).Length;
                case nameof(IFileTransferServer.ReadChunk):
                    using (var file = File.OpenRead(PathOf((string)args[0])))
                    {
                        file.Position = (long)args[1];
                        var buffer = new byte[Math.Min((int)args[2], Math.Max(0, (int)(file.Length - file.Position)))];
                        var read = file.Read(buffer, 0, buffer.Length);
                        Array.Resize(ref buffer, read);
                        return buffer;
                    }
                case nameof(IFileTransferServer.DeleteFile):
                    File.Delete(PathOf((string)args[0]));
                    return null;
                case nameof(IFileTransferServer.SaveBinaryFile):
                    var id = Guid.NewGuid();
                    _binaryFiles[id] = (string)args[0];
                    return id;
                case nameof(IFileTransferServer.GetBinaryFileName):
                    return BinaryFileName((Guid)args[0]);
                case nameof(IFileTransferServer.DuplicateBinaryFile):
                    var original = BinaryFileName((Guid)args[0]);
                    var copy = Guid.NewGuid().ToString("N") + Path.GetExtension(original);
                    File.Copy(PathOf(original), PathOf(copy));
                    var copyId = Guid.NewGuid();
                    _binaryFiles[copyId] = copy;
                    return copyId;
                case nameof(IFileTransferServer.UpdateBinaryFile):
                    BinaryFileName((Guid)args[0]);
                    _binaryFiles[(Guid)args[0]] = (string)args[1];
                    return null;
                default:
                    throw new NotSupportedException(name);
            }
        }

        /// <summary>Keeps a new document and its first version, whose binary file is the one the request names.</summary>
        private DocumentLong KeepDocument(DocumentLong document, VersionRequest request)
        {
            var version = new PELDEBEX.ServerCluster.Document.Version { Id = Guid.NewGuid(), CreatedOn = DateTime.Now, BinaryFileId = request.BinaryFileId };
            document.Document.Id = document.Document.Id == Guid.Empty ? Guid.NewGuid() : document.Document.Id;
            document.Document.LatestVersionId = version.Id;
            document.BinaryFileId = version.BinaryFileId;
            _kept[version.Id] = new VersionLong { Version = version };
            return _documents[document.Document.Id] = document;
        }

        private string BinaryFileName(Guid binaryFileId)
        {
            if (!_binaryFiles.TryGetValue(binaryFileId, out var serverFileName))
            {
                throw new FileNotFoundException($"There is no binary file {binaryFileId}.");
            }

            return serverFileName;
        }

        private string PathOf(string serverFileName)
        {
            return Path.Combine(_filesFolder, Path.GetFileName(serverFileName));
        }

        private object Progress(Guid requestId, Type returnType)
        {
            _pollsByRequest.TryGetValue(requestId, out var polls);
            polls = Math.Min(PollsUntilDone, polls + 1);
            _pollsByRequest[requestId] = polls;
            var progress = new AsyncRequestProgress
            {
                Percentage = polls * 100 / PollsUntilDone,
                Message = $"{polls} of {PollsUntilDone}",
                IsCompleted = polls == PollsUntilDone,
            };
            return returnType.IsInstanceOfType(progress) ? progress : DefaultOf(returnType);
        }
    }
}
