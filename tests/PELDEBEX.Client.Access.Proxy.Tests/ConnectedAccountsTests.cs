/*
 * Saves a GoogleAccount and a Microsoft365Account with the same email address through
 * AccountDBImpl and checks that each provider's DB class finds its own account by that address.
 * The other Google, Microsoft 365, QuickBooks Online and WordPress calls are only expected to
 * return without throwing, apart from the folder lists, which must be empty.
 */
using PELDEBEX.ServerCluster.Module;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    public class ConnectedAccountsTests : IClassFixture<StandIn>
    {
        private readonly string _baseUrl;

        public ConnectedAccountsTests(StandIn standIn)
        {
            _baseUrl = standIn.PointGlobalAtIt();
        }

        [Fact]
        public void ConnectedAccountServicesAnswerAndFindKeptAccountsByEmailAddress()
        {
            var accounts = new AccountDBImpl(_baseUrl, new BinaryFileService(new BinaryFileCacheService()));
            // Both accounts share one address, so a lookup that returned the other provider's
            // account would fail the Id checks below.
            var google = accounts.Update(new GoogleAccount { EmailAddress = "crm@example.com" });
            var microsoft = accounts.Update(new Microsoft365Account { EmailAddress = "crm@example.com" });

            var googleDB = new GoogleAccountDBImpl(_baseUrl);
            Assert.Equal(google.Id, googleDB.GetAccountByEmailAddress("crm@example.com").Id);
            googleDB.Test("token");
            Assert.Empty(googleDB.LoadCalendarFolders("token"));
            Assert.Empty(googleDB.LoadEmailFolders("token"));
            googleDB.GetClientId();
            googleDB.GetClientSecret();

            var microsoftDB = new Microsoft365AccountDBImpl(_baseUrl);
            var auth = new Microsoft365AuthDBImpl(_baseUrl);
            // GetToken may give null, in which case a new Microsoft365Token is used so the later
            // calls still get an argument.
            var token = auth.GetToken(auth.GetAuthenticationUrl("state")) ?? new Microsoft365Token();
            Assert.Equal(microsoft.Id, microsoftDB.GetAccountByEmailAddress("crm@example.com").Id);
            microsoftDB.Test(token);
            microsoftDB.GetUser(token);
            Assert.Empty(microsoftDB.LoadAllCalendarFolders(token));
            Assert.Empty(microsoftDB.LoadAllEmailFolders(token));

            var quickBooks = new QuickBooksOnlineAccountDBImpl(_baseUrl);
            quickBooks.GetConsumerKey();
            quickBooks.GetConsumerSecret();
            quickBooks.Test(new QuickBooksOnlineAccount());
            var wordPress = new WordPressAccountDBImpl(_baseUrl);
            // When Get gives null, a new WordPressAccount is verified instead.
            wordPress.Verify(wordPress.Get() ?? new WordPressAccount());
        }
    }
}
