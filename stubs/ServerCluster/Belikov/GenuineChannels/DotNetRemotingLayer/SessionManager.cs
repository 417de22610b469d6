// Stand-in for the Belikov Genuine Channels remoting library (Belikov.GenuineChannels), which no registry serves.
using System;
using System.Collections.Concurrent;

namespace Belikov.GenuineChannels.DotNetRemotingLayer
{
    /// <summary>The client's sessions with its remote hosts, and which of their connections are broken.</summary>
    public class SessionManager
    {
        private readonly ConcurrentDictionary<string, Guid> _sessions = new ConcurrentDictionary<string, Guid>();
        private readonly ConcurrentDictionary<string, bool> _brokenHosts = new ConcurrentDictionary<string, bool>();

        public static SessionManager Instance { get; } = new SessionManager();

        /// <summary>While true, the Genuine client sink refuses every call.</summary>
        public bool IfRejectRequests { get; set; }

        public Guid GetSessionId(string urlHead)
        {
            return _sessions.GetOrAdd(urlHead, _ => Guid.NewGuid());
        }

        /// <summary>Ends the sessions with every host; nothing of them is reported afterwards.</summary>
        public void Close(bool connectionOK)
        {
            _sessions.Clear();
            _brokenHosts.Clear();
        }

        /// <summary>Marks the host's connection broken; true if it was not broken before.</summary>
        internal bool ReportBroken(string urlHead)
        {
            return _brokenHosts.TryAdd(urlHead, true);
        }

        /// <summary>Marks the host's connection working; true if it was broken before.</summary>
        internal bool ReportWorking(string urlHead)
        {
            return _brokenHosts.TryRemove(urlHead, out _);
        }
    }
}
