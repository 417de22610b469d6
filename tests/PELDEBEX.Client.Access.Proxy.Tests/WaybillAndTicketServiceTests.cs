using System;
using System.IO;
using PELDEBEX.ServerCluster.Module;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    /// <summary>The waybill and ticket services of IClientImpl, through the stand-in.</summary>
    public class WaybillAndTicketServiceTests : IClassFixture<StandIn>
    {
        private readonly string _baseUrl;

        public WaybillAndTicketServiceTests(StandIn standIn)
        {
            _baseUrl = standIn.PointGlobalAtIt();
        }

        [Fact]
        public void WaybillsAndTicketsAreSavedListedAndDeleted()
        {
            IWaybillDB waybills = new WaybillDBImpl(_baseUrl);
            ITicketDB tickets = new TicketDBImpl(_baseUrl);
            // Waybills use SaveOrUpdate as the update step and are counted by the rows of page 1,
            // while tickets below are counted by Total.
            ServiceRounds.SaveReadUpdateDelete<Waybill>(waybills.Save, waybills.Get, waybills.SaveOrUpdate, id => waybills.Delete(waybills.LoadAllListView(new[] { id })), () => waybills.LoadAllListView(1).Data.Count);
            ServiceRounds.SaveReadUpdateDelete<Ticket>(tickets.Save, tickets.Get, tickets.Update, id => tickets.Delete(tickets.LoadAllListView(new[] { id })), () => tickets.LoadAllListView(1).Total);
        }

        [Fact]
        public void TicketRepliesUploadTheirAttachmentWhenTheFileIsThere()
        {
            var file = Path.GetTempFileName();
            // The reply service is also given a contact service.
            ITicketReplyDB replies = new TicketReplyDBImpl(_baseUrl, new ContactDBImpl(_baseUrl));
            // Save takes the file path separately and uploads the file while it still exists.
            var withFile = replies.Save(new TicketReply(), file);
            File.Delete(file);
            Assert.NotEqual(Guid.Empty, withFile.BinaryFileId);
            // AttachmentName is the file's name without its folder.
            Assert.Equal(Path.GetFileName(file), withFile.AttachmentName);
            // The file was deleted above, so this save has nothing to upload and BinaryFileId
            // stays empty.
            Assert.Equal(Guid.Empty, replies.SaveOrUpdate(new TicketReply { AttachPath = file }).BinaryFileId);
            Assert.Equal(withFile.Id, replies.Get(withFile.Id).Id);
        }

        [Fact]
        public void WaybillAndTicketListsAreKeptInUpdateBags()
        {
            IWaybillStatusDB statuses = new WaybillStatusDBImpl(_baseUrl);
            IWaybillServiceTypeDB serviceTypes = new WaybillServiceTypeDBImpl(_baseUrl);
            IWaybillPackageTypeDB packageTypes = new WaybillPackageTypeDBImpl(_baseUrl);
            IWaybillDiscountDB discounts = new WaybillDiscountDBImpl(_baseUrl);
            ITicketStatusDB ticketStatuses = new TicketStatusDBImpl(_baseUrl);
            ITicketCategoryDB ticketCategories = new TicketCategoryDBImpl(_baseUrl);
            ServiceRounds.UpdateBag<WaybillStatus>(statuses.Update, statuses.LoadAll);
            ServiceRounds.UpdateBag<WaybillServiceType>(serviceTypes.Update, serviceTypes.LoadAll);
            ServiceRounds.UpdateBag<WaybillPackageType>(packageTypes.Update, packageTypes.LoadAll);
            ServiceRounds.UpdateBag<WaybillDiscount>(discounts.Update, discounts.LoadAll);
            ServiceRounds.UpdateBag<TicketStatus>(ticketStatuses.Update, ticketStatuses.LoadAll);
            ServiceRounds.UpdateBag<TicketCategory>(ticketCategories.Update, ticketCategories.LoadAll);
        }
    }
}
