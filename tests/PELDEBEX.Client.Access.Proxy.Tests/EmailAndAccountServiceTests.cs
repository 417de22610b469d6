/*
 * Drives the client proxies for new items, e-mails, accounts, account templates and several
 * services that keep nothing to read back, all on one StandIn fixture shared by the class. Every
 * proxy is built on the base URL the fixture returns, so all tests here write to the same server.
 * E-mail reads are checked by the text of the local file each read hands back. That file was first
 * uploaded through the binary file transfer proxy. Exact counts hold only while no other test on
 * this fixture stores records of the same kind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Email;
using PELDEBEX.ServerCluster.IM;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    /// <summary>The e-mail and account services (and the e-mail capture, IM account and system alert classes) through the stand-in.</summary>
    public class EmailAndAccountServiceTests : IClassFixture<StandIn>
    {
        private readonly string _baseUrl;

        public EmailAndAccountServiceTests(StandIn standIn)
        {
            // PointGlobalAtIt returns the base URL that every proxy in this class is built on.
            _baseUrl = standIn.PointGlobalAtIt();
        }

        [Fact]
        public void EmailsAreReadWithTheirFileOrPreviewAndTheirNewItemsAreKept()
        {
            IItemNewDB itemNews = new ItemNewDBImpl(_baseUrl);
            // Insert returns the new id, which Read must give back. The second insert is what
            // makes the later count two.
            var itemNew = itemNews.Insert(new ItemNew());
            itemNews.Insert(new ItemNew());
            Assert.Equal(itemNew, itemNews.Read(itemNew, default, Guid.Empty, default).Id);
            // An update carrying only the id must not add a record, since LoadAll still finds two
            // afterwards.
            itemNews.Update(new ItemNew { Id = itemNew });
            Assert.Equal(2, itemNews.LoadAll(Guid.Empty, default, DateTime.MinValue, false).Count);

            // The upload reads this temp file, so the file is deleted only after
            // UploadFromClientToServer has returned the server file id.
            var file = Path.GetTempFileName();
            File.WriteAllText(file, "message");
            var fileId = new BinaryFileTransferImpl(_baseUrl).UploadFromClientToServer(new FileUploadArgs(null, BinaryFileUploadType.Note, file));
            File.Delete(file);
            IEmailDB emails = new EmailDBImpl(_baseUrl);
            // Both e-mails point at the same uploaded file, one as its body file and one as its
            // preview. Each read variant below can then be checked against the same text.
            var email = emails.Update(new Email { BinaryFileId = fileId }, new ItemNew());
            var previewed = emails.Update(new Email { PreviewFileId = fileId }, new ItemNew());
            var entity = new Entity(EntityType.Contact, Guid.NewGuid());
            // ReadAll is given a freshly made contact yet must return both e-mails.
            Assert.Equal(2, emails.ReadAll(entity, entity, default, default, DateTime.Today, DateTime.Today).Count);
            Assert.Equal("message", File.ReadAllText(emails.Read(email.Id, true).BinaryFilePath));
            // The arguments (false, true) fetch the preview. This e-mail has no body file, so its
            // BinaryFilePath stays null.
            var preview = emails.Read(previewed.Id, false, true);
            Assert.Equal("message", File.ReadAllText(preview.PreviewFilePath));
            Assert.Null(preview.BinaryFilePath);
            // The same arguments on the first e-mail still fetch its body file.
            Assert.Equal("message", File.ReadAllText(emails.Read(email.Id, false, true).BinaryFilePath));
            // An id the server never stored reads as null rather than throwing.
            Assert.Null(emails.Read(Guid.NewGuid(), true));
        }

        [Fact]
        public void AccountsAndTemplatesAreUpdatedInBagsAndListed()
        {
            IAccountDB accounts = new AccountDBImpl(_baseUrl, new BinaryFileService(new BinaryFileCacheService()));
            // The bag comes back with the saved accounts in AddList. The first one is kept for the
            // single update and the delete.
            var account = accounts.Update(new UpdateBag<AccountBase> { AddList = new List<AccountBase> { new EmailAccount(), new EmailAccount() } }).AddList[0];
            Assert.Equal(2, accounts.LoadAll(Guid.Empty, true).Count);
            Assert.Equal(account.Id, accounts.Update(account).Id);
            accounts.Update(new UpdateBag<AccountBase> { Deleted = new List<AccountBase> { account } });
            // Of the two accounts one remains, yet HasAccount<EmailAccount> is still expected to
            // be false.
            Assert.Single(accounts.LoadAll(true));
            Assert.False(accounts.HasAccount<EmailAccount>());

            IEmailAccountTemplateDB templates = new EmailAccountTemplateDBImpl(_baseUrl);
            // The shared bag round gets the template proxy's Update and LoadAll as delegates.
            ServiceRounds.UpdateBag<EmailAccountTemplate>(templates.Update, templates.LoadAll);
            Assert.Single(new EmailAccountServerTemplateDBImpl(_baseUrl).LoadAll());
            Assert.Single(new AccountServerTemplateDBImpl(_baseUrl).LoadAll());
        }

        [Fact]
        public void ServicesThatKeepNothingToReadBackAnswer()
        {
            // Each call here is checked only for an answer. A lookup by address gives null and the
            // progress count, Item1 of the tuple, is zero.
            Assert.Null(new EmailAccountDBImpl(_baseUrl).FindByEmailAddress("someone@example.com"));

            IAccountSyncDB sync = new AccountSyncDBImpl(_baseUrl);
            sync.ForceSync(Guid.NewGuid());
            Assert.Equal(0L, sync.GetProgressList(Guid.NewGuid(), 0).Item1);

            IBulkEmailItemDB bulkEmails = new BulkEmailItemDBImpl(_baseUrl);
            Assert.Empty(bulkEmails.LoadAll());
            Assert.Null(bulkEmails.Read(Guid.NewGuid()));

            var imAccounts = new IMAccountDBImpl(_baseUrl);
            imAccounts.Insert(new IMAccount());
            // The IM account just inserted is not found for a new contact, so Read matches the
            // entity it is given.
            Assert.Null(imAccounts.Read(new Entity(EntityType.Contact, Guid.NewGuid())));
            Assert.Empty(new EmailCaptureDBImpl(_baseUrl).LoadAll(Guid.NewGuid()));
            // Save must return a record with an id assigned, and that is all this checks.
            Assert.NotEqual(Guid.Empty, new SystemAlertDBImpl(_baseUrl).Save(new SystemAlert()).Id);
        }
    }
}
