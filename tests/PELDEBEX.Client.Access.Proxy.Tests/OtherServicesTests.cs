/*
 * Calls a range of proxies against the StandIn fixture: messages, bandwidth tests, auto-update,
 * reporting, e-mail capture, system alerts and IM accounts. Most calls are checked only to
 * complete. Where data comes back, its size or content is tied to what was sent or placed in the
 * server's FilesFolder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Core;
using PELDEBEX.ServerCluster.Email.Capture;
using PELDEBEX.ServerCluster.IM;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Reporting;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    public class OtherServicesTests : IClassFixture<StandIn>
    {
        private readonly StandIn _standIn;
        private readonly string _baseUrl;

        public OtherServicesTests(StandIn standIn)
        {
            _standIn = standIn;
            _baseUrl = standIn.PointGlobalAtIt();
        }

        [Fact]
        public void MessagesBandwidthUpdatesAndReportsReachTheServer()
        {
            new MessageProxyImpl(_baseUrl).SendMessageToClientMSMQ(new MessageEventArgs());
            var bandwidth = new BandwidthTestImpl(_baseUrl);
            bandwidth.PingTest();
            bandwidth.UploadTest(new byte[1024]);
            // DownloadTest returns as many bytes as were asked for, as in the update proxy's test
            // below.
            Assert.Equal(1024, bandwidth.DownloadTest(1024).Length);
            var update = new AutoUpdateDBImpl(_baseUrl);
            update.CheckVersionInfo(new VersionInfo());
            // The package is written straight into the server's FilesFolder so DownloadPackage can
            // fetch it by name. A name with no file gives null.
            File.WriteAllBytes(Path.Combine(_standIn.FilesFolder, "client.zip"), new byte[] { 1, 2, 3 });
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(update.DownloadPackage("client.zip")));
            Assert.Null(update.DownloadPackage("missing.zip"));
            Assert.Equal(2048, update.DownloadTest(2048).Length);

            var reports = new ReportingDBImpl(_baseUrl);
            var first = reports.Save(new Reporting());
            var second = reports.Save(new Reporting());
            Assert.Equal(second.Id, reports.Update(reports.Read(second.Id)).Id);
            // The count of two holds only while no other test on this fixture saves reports.
            Assert.Equal(2, reports.ReadAll().Count);
            reports.Delete(first.Id);
            // The deleted id reads as null, and the second report is left as the only one.
            Assert.Null(reports.Read(first.Id));
            Assert.Equal(second.Id, reports.ReadAll().Single().Id);
        }

        [Fact]
        public void ServicesOutsideTheClientImplWorkWhenCreatedDirectly()
        {
            var captures = new EmailCaptureDBImpl(_baseUrl);
            captures.Sync(Enumerable.Range(0, 6).Select(i => new EmailCapture { UIDL = "uidl" + i }).ToList());
            // Only keys starting with "uidl" are counted, so captures kept by other tests do not
            // change the count of six.
            Assert.Equal(6, captures.LoadAll(Guid.NewGuid()).Keys.Count(uidl => uidl.StartsWith("uidl")));
            captures.LoadEmailCaptureFolder("crm@example.com", "Inbox");

            Assert.NotEqual(Guid.Empty, new SystemAlertDBImpl(_baseUrl).Save(new SystemAlert()).Id);

            var accounts = new IMAccountDBImpl(_baseUrl);
            var contacts = new[] { new Entity(EntityType.Contact, Guid.NewGuid()), new Entity(EntityType.Contact, Guid.NewGuid()) };
            // Each IM account takes its contact's id, which is what Read by entity matches below.
            accounts.Insert(new IMAccount { Id = contacts[0].Id });
            accounts.Insert(new IMAccount { Id = contacts[1].Id });
            accounts.Update(accounts.Read(contacts[0]));
            accounts.Delete(contacts[0]);
            Assert.Null(accounts.Read(contacts[0]));
            Assert.Equal(contacts[1].Id, accounts.Read(contacts[1]).Id);
        }
    }
}
