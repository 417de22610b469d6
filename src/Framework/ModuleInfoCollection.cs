/*
 * Hands out one shared ModuleInfo, so events raised on it reach every subscriber.
 */
namespace PELDEBEX.Client.Framework
{
    /// <summary>The client's modules.</summary>
    public static class ModuleInfoCollection
    {
        public static ModuleInfo DefaultModule { get; } = new ModuleInfo();
    }
}
