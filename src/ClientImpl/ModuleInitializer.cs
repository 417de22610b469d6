/*
 * Holds a static flag and an Initialize method whose body is empty, so calling it has no effect.
 */
namespace PELDEBEX.Client.Access.Proxy.Startup;

internal class ModuleInitializer {
	private static bool isInitialized;

	internal static void Initialize()
	{
	}
}
