// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the phone numbers of entities.</summary>
    public interface IPhoneNumberDB
    {
        IList<PhoneNumber> ReadAll(Object.Entity entity);

        PhoneNumber ReadDefault(Object.Entity entity);

        IList<Object.Entity> FindCallers(Guid userId, PhoneNumber phoneNumber);
    }
}
