// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>The objects to insert, update and delete in one call.</summary>
    [Serializable]
    public class UpdateBag<T>
    {
        public IList<T> Inserted { get; set; } = new List<T>();

        public IList<T> Updated { get; set; } = new List<T>();

        public IList<T> Deleted { get; set; } = new List<T>();

        public IList<T> AddList { get => Inserted; set => Inserted = value; }

        public IList<T> UpdateList { get => Updated; set => Updated = value; }

        public IList<T> ItemList { get; set; } = new List<T>();

        public UpdateBag<T> Clone()
        {
            return (UpdateBag<T>)MemberwiseClone();
        }

        public void ClearItems()
        {
            ItemList = new List<T>();
        }
    }
}
