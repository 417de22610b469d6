/*
 * Runs one round on any IObjectDB: two saves, reads by id, an update, a listing, then the caller's
 * delete of the first item, and returns both items. listIds is called again after the delete so it
 * reflects the server as it is then. Only a subset is checked because other records may already be
 * listed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Object;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    /// <summary>The job that most data services share: keep two items, read them back, update one, list them, delete one.</summary>
    internal static class Jobs
    {
        public static T[] SaveReadUpdateListDelete<T>(IObjectDB<T> db, Func<IEnumerable<Guid>> listIds, Action<T> delete)
            where T : IObjectBase, new()
        {
            var items = new[] { db.Save(new T()), db.Save(new T()) };
            Assert.All(items, item => Assert.Equal(item.Id, db.Get(item.Id).Id));
            Assert.Equal(items[1].Id, db.Update(items[1]).Id);
            Assert.Subset(new HashSet<Guid>(listIds()), new HashSet<Guid>(items.Select(item => item.Id)));

            delete(items[0]);
            Assert.Null(db.Get(items[0].Id));
            Assert.DoesNotContain(items[0].Id, listIds());
            Assert.Contains(items[1].Id, listIds());
            return items;
        }
    }
}
