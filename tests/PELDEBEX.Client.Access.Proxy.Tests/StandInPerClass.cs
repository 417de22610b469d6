using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Object;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    /// <summary>One stand-in server for the facts of a test class (xunit builds class fixtures without arguments).</summary>
    public sealed class StandInPerClass : IDisposable
    {
        public StandIn Server { get; } = new StandIn();

        public void Dispose() => Server.Dispose();
    }

    /// <summary>The job of a service that takes update bags: insert two, list them, update one and delete the other.</summary>
    public static class UpdateBagJob
    {
        public static void Run<T>(Func<UpdateBag<T>, UpdateBag<T>> update, Func<IList<T>> loadAll)
            where T : ObjectBase, new()
        {
            var inserted = update(new UpdateBag<T> { Inserted = { new T(), new T() } }).Inserted;
            Assert.Equal(inserted.Select(item => item.Id).OrderBy(id => id), loadAll().Select(item => item.Id).OrderBy(id => id));
            update(new UpdateBag<T> { Updated = { inserted[0] }, Deleted = { inserted[1] } });
            Assert.Equal(inserted[0].Id, loadAll().Single().Id);
        }
    }
}
