using System;
using System.IO;
using System.Linq;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Property;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    /// <summary>The opportunity and invoice services of IClientImpl, through the stand-in.</summary>
    public class SalesServiceTests : IClassFixture<StandIn>
    {
        private readonly string _baseUrl;

        public SalesServiceTests(StandIn standIn)
        {
            _baseUrl = standIn.PointGlobalAtIt();
        }

        [Fact]
        public void OpportunitiesUploadNewAttachmentsOnlyAndAreListedAndDeleted()
        {
            // GetTempFileName creates an empty file, so the attachment has a real file for Save to
            // upload.
            var file = Path.GetTempFileName();
            IOpportunityDB opportunities = new OpportunityDBImpl(_baseUrl);
            var saved = opportunities.Save(new Opportunity { Attachments = { new OpportunityAttachment { TempLoc = file } } });
            // Deleted right after the save, since nothing below needs the local file.
            File.Delete(file);
            // A second opportunity, so that the list below totals 2.
            opportunities.Save(new Opportunity());
            var uploaded = saved.Attachments[0].BinaryFileId;
            Assert.NotEqual(Guid.Empty, uploaded);

            // This attachment has no TempLoc, so the update keeps the first id and leaves this one
            // at Guid.Empty.
            saved.Attachments.Add(new OpportunityAttachment());
            var updated = opportunities.Update(saved);
            Assert.Equal(uploaded, updated.Attachments[0].BinaryFileId);
            Assert.Equal(Guid.Empty, updated.Attachments[1].BinaryFileId);
            Assert.Equal(saved.Id, opportunities.Get(saved.Id).Id);

            var listed = opportunities.LoadAllListView(1);
            Assert.Equal(2, listed.Total);
            // Delete takes list views, so the saved opportunity is picked out of page 1.
            opportunities.Delete(listed.Data.Where(view => view.Id == saved.Id).ToList());
            Assert.Null(opportunities.Get(saved.Id));
        }

        [Fact]
        public void InvoicesAndTheirSettingsAreSavedReadUpdatedAndDeleted()
        {
            IInvoiceBaseDB invoices = new InvoiceBaseDBImpl(_baseUrl);
            IInvoiceStatusDB statuses = new InvoiceStatusDBImpl(_baseUrl);
            IInvoiceTemplateDB templates = new InvoiceTemplateDBImpl(_baseUrl);
            IInvoiceNumberDB numbers = new InvoiceNumberDBImpl(_baseUrl);
            // Invoices are counted by the Total of list page 1, the others by LoadAll. Statuses
            // and numbers are read back with Load, the rest with Get.
            ServiceRounds.SaveReadUpdateDelete<InvoiceBase>(invoices.Save, invoices.Get, invoices.Update, invoices.Delete, () => invoices.LoadAllListView(1).Total);
            ServiceRounds.SaveReadUpdateDelete<InvoiceStatus>(statuses.Save, statuses.Load, statuses.Update, statuses.Delete, () => statuses.LoadAll().Count);
            ServiceRounds.SaveReadUpdateDelete<InvoiceTemplate>(templates.Save, templates.Get, templates.Update, templates.Delete, () => templates.LoadAll().Count);
            ServiceRounds.SaveReadUpdateDelete<InvoiceNumber>(numbers.Save, numbers.Load, numbers.Update, numbers.Delete, () => numbers.LoadAll().Count);

            IInvoiceProductDB products = new InvoiceProductDBImpl(_baseUrl);
            products.Save(new InvoiceProduct());
            products.Save(new InvoiceProduct());
            // Passing saved: true skips the insert in UpdateBag, because the two products were
            // already saved one by one; it still expects exactly 2.
            ServiceRounds.UpdateBag(products.Update, products.LoadAll, saved: true);

            IInvoiceCompanyDB company = new InvoiceCompanyDBImpl(_baseUrl);
            // Get takes no id, so the single company saved here is what comes back.
            var issuer = new InvoiceCompany { Id = Guid.NewGuid() };
            company.SaveOrUpdate(issuer);
            Assert.Equal(issuer.Id, company.Get().Id);

            IInfoFloInvoiceDB infoFlo = new InfoFloInvoiceDBImpl(_baseUrl);
            var infoFloInvoice = infoFlo.Update(new InfoFloInvoice());
            // With all six filters null and the flag true, only the InfoFlo invoice created by
            // Update is expected.
            Assert.Equal(infoFloInvoice.Id, infoFlo.LoadAll(null, null, null, null, null, null, true).Single().Id);
        }

        [Fact]
        public void SalesListsAreKeptInUpdateBags()
        {
            IOpportunityStageDB stages = new OpportunityStageDBImpl(_baseUrl);
            IOpportunityTypeDB types = new OpportunityTypeDBImpl(_baseUrl);
            IOpportunityMetaDB metas = new OpportunityMetaDBImpl(_baseUrl);
            IInvoiceTermDB terms = new InvoiceTermDBImpl(_baseUrl);
            IInvoicePaymentMethodDB paymentMethods = new InvoicePaymentMethodDBImpl(_baseUrl);
            IInvoiceDiscountDB discounts = new InvoiceDiscountDBImpl(_baseUrl);
            ITaxDB taxes = new TaxDBImpl(_baseUrl);
            ICurrencyDB currencies = new CurrencyDBImpl(_baseUrl);
            ServiceRounds.UpdateBag<OpportunityStage>(stages.Update, stages.LoadAll);
            ServiceRounds.UpdateBag<OpportunityType>(types.Update, types.LoadAll);
            ServiceRounds.UpdateBag<OpportunityMeta>(metas.Update, metas.LoadAll);
            ServiceRounds.UpdateBag<InvoiceTerm>(terms.Update, terms.LoadAll);
            ServiceRounds.UpdateBag<InvoicePaymentMethod>(paymentMethods.Update, paymentMethods.LoadAll);
            ServiceRounds.UpdateBag<InvoiceDiscount>(discounts.Update, discounts.LoadAll);
            ServiceRounds.UpdateBag<Tax>(taxes.Update, taxes.LoadAll);
            ServiceRounds.UpdateBag<Currency>(currencies.Update, currencies.LoadAll);
            // An id that no opportunity uses gives false.
            Assert.False(stages.IsUsed(Guid.NewGuid()));
        }
    }
}
