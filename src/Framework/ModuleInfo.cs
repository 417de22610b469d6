using System;

namespace PELDEBEX.Client.Framework
{
    /// <summary>A module of the client: screens subscribe to the events it raises by name.</summary>
    public class ModuleInfo
    {
        public event Action<string, object, EventArgs> SupportedEvent;

        public void RaiseSupportedEvent(string name, object sender, EventArgs args)
        {
            SupportedEvent?.Invoke(name, sender, args);
        }
    }
}
