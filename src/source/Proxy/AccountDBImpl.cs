/*
 * Client-side proxy for accounts on account.rem. Accounts that implement ISignature get extra
 * handling around the remote calls. Before an update, their signature image is uploaded through
 * the injected binary file service. After a load or update, each signature's server file is synced
 * into a local EmailSignature folder. The single-account Update skips both steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELDEBEX.Client.Global;
using PELDEBEX.ServerCluster.BinaryFile.Delegate;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public class AccountDBImpl : IAccountDB
    {
        private readonly ServerCluster.Client.IAccountDB _accountDB;
        private readonly IBinaryFileService _backgroundBinaryFileService;

        public AccountDBImpl(string baseUrl, IBinaryFileService binaryFileService)
        {
            _backgroundBinaryFileService = binaryFileService;
            var path = baseUrl + @"proxy/tcp/account.rem";
            _accountDB = (ServerCluster.Client.IAccountDB)Activator.GetObject(typeof(ServerCluster.Client.IAccountDB), path);
        }

        public IList<AccountBase> LoadAll(bool isIncludeDisabled)
        {
            // Uses the logged-in user's id from Global, so callers need not pass one.
            return LoadAll(Global.Global.LoginUserId, isIncludeDisabled);
        }
        
        public IList<AccountBase> LoadAll(Guid userId, bool isIncludeDisabled)
        {
            var accountBases = _accountDB.LoadAll(userId, isIncludeDisabled);
            // Local signature copies are refreshed before the list is returned, so callers receive
            // accounts whose signature files are already synced.
            HandleAccountSignature(accountBases);
            return accountBases;
        }

        public UpdateBag<AccountBase> Update(UpdateBag<AccountBase> accounts)
        {
            // Added and updated items are scanned together. An image is uploaded only when the
            // account is an ISignature and its signature file has a non-blank FileFullPath.
            foreach (var accountBase in accounts.AddList.Concat(accounts.UpdateList))
            {
                if (accountBase is ISignature signatureAccount && 
                    !string.IsNullOrWhiteSpace(signatureAccount.SignatureServerFile?.FileFullPath))
                {
                    // The entity carries only the Account type; no account id is set on it here.
                    var accountEntity = new Entity { EntityType = EntityType.Account };
                    _backgroundBinaryFileService.SaveOrUpdateBinaryFile(signatureAccount.SignatureServerFile, 
                        accountEntity, BinaryFileUploadType.SignatureImage);
                }
            }
            // ClearItems runs on the clone, not on the caller's bag, before it is sent to the
            // server.
            var clone = accounts.Clone();
            clone.ClearItems();
            var finalResult = _accountDB.Update(clone);
            // Signatures are synced from the server's returned ItemList, not from the items that
            // were sent.
            HandleAccountSignature(finalResult.ItemList);
            return finalResult;
        }

        public AccountBase Update(AccountBase account)
        {
            // Unlike the bag overload, this sends the account straight through, with no signature
            // upload or sync.
            return _accountDB.Update(account);
        }

        public bool HasAccount<TAccount>() where TAccount : AccountBase
        {
            return _accountDB.HasAccount<TAccount>();
        }
        private void HandleAccountSignature(IEnumerable<AccountBase> accounts)
        {
            // Every signature file is synced into the same EmailSignature folder under the user
            // path.
            var signingFilePath = Path.Combine(Global.Global.UserPath, @"EmailSignature");
            foreach (var signatureAccount in accounts.OfType<ISignature>())
            {
                _backgroundBinaryFileService.UpdateClientBinaryFile(signatureAccount.SignatureServerFile, 
                    signingFilePath, true);
            }
        }
    }
}
