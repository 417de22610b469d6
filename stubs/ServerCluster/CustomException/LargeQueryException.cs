// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.CustomException
{
    /// <summary>Thrown by the server when a result is too large to send back: its Message is the name of the file that holds it.</summary>
    [Serializable]
    public class LargeQueryException : Exception
    {
        public LargeQueryException(string fileName)
            : base(fileName)
        {
        }

        protected LargeQueryException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
