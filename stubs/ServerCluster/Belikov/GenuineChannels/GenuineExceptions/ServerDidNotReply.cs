// Stand-in for the Belikov Genuine Channels remoting library (Belikov.GenuineChannels), which no registry serves.
using System;
using System.Runtime.Serialization;

namespace Belikov.GenuineChannels.GenuineExceptions
{
    /// <summary>The server did not answer a call.</summary>
    [Serializable]
    public class ServerDidNotReply : Exception
    {
        public ServerDidNotReply()
        {
        }

        protected ServerDidNotReply(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
