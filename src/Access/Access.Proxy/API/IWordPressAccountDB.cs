/*
 * Fetches the WordPress account and verifies a given account, returning a VerifyResult.
 */
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IWordPressAccountDB
    {
        WordPressAccount Get();

        VerifyResult Verify(WordPressAccount wordPressAccount);
    }
}
