using System.Threading;
using PELDEBEX.Client.Access.Proxy.Startup;

namespace PELDEBEX.Client.Library.Util
{
    /// <summary>Runs the client's one-time initialisation once, whichever proxy that needs it is made first.</summary>
    public static class AdditionInitializer
    {
        private static int _initialized;

        public static void InitializeAll()
        {
            if (Interlocked.Exchange(ref _initialized, 1) == 0)
            {
                ModuleInitializer.Initialize();
            }
        }
    }
}
