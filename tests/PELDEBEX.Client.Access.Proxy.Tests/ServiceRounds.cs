using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Object;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    /// <summary>The rounds that many services go through: save two items, read one back, update it, delete the other, list.</summary>
    internal static class ServiceRounds
    {
        /// <summary>
        /// The service must be empty at the start: two saves have to give a count of exactly 2.
        /// </summary>
        public static void SaveReadUpdateDelete<T>(Func<T, T> save, Func<Guid, T> read, Func<T, T> update, Action<Guid> delete, Func<int> count)
            where T : ObjectBase, new()
        {
            var first = save(new T());
            var second = save(new T());
            Assert.Equal(2, count());
            // Update must return the item with the same id it was given.
            Assert.Equal(first.Id, update(read(first.Id)).Id);
            delete(second.Id);
            Assert.Equal(1, count());
        }

        /// <summary>Inserts two items in a bag (or lists the two already <paramref name="saved"/>), then updates one and deletes the other.</summary>
        public static void UpdateBag<T>(Func<UpdateBag<T>, UpdateBag<T>> update, Func<IList<T>> loadAll, bool saved = false)
            where T : ObjectBase, new()
        {
            // When saved is true, the two items are already stored, and inserting two more would
            // break the count of 2.
            if (!saved)
            {
                update(new UpdateBag<T> { Inserted = new List<T> { new T(), new T() } });
            }

            var listed = loadAll();
            // Exactly two are expected, so the bag must hold nothing else beforehand.
            Assert.Equal(2, listed.Count);
            update(new UpdateBag<T> { Updated = new List<T> { listed[0] }, Deleted = new List<T> { listed[1] } });
            // Only the updated item may remain.
            Assert.Equal(new[] { listed[0].Id }, loadAll().Select(item => item.Id));
        }
    }
}
