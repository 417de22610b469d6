/*
 * Thin remoting proxy to the account service at its .rem endpoint under baseUrl. Get and Verify
 * are forwarded unchanged and return whatever the server returns.
 */
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;


namespace PELDEBEX.Client.Access.Proxy
{
    public class WordPressAccountDBImpl : IWordPressAccountDB
    {
        private readonly IWordPressAccountDB real;

        public WordPressAccountDBImpl(string baseUrl)
        {
            this.real = (IWordPressAccountDB)System.Activator.GetObject(typeof(IWordPressAccountDB), baseUrl + @"/WordPressAccount.rem");
        }

        public WordPressAccount Get()
        {
            return this.real.Get();
        }

        public VerifyResult Verify(WordPressAccount wordPressAccount)
        {
            return this.real.Verify(wordPressAccount);
        }
    }
}
