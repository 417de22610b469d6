// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>A contact with all its details, photos and business cards.</summary>
    [Serializable]
    public class ContactLong : ObjectBase
    {
        public Entity.Contact Contact { get; set; }

        public IList<PhotoLong> Photos { get; set; } = new List<PhotoLong>();

        public IList<BusinessCardLong> BusinessCards { get; set; } = new List<BusinessCardLong>();
    }
}
