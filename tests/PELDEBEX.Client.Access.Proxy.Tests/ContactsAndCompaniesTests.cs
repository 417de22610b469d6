/*
 * Runs round trips for contacts with photos, companies, contact and company metadata, phone
 * numbers, post addresses, email addresses, contact-to-company date ranges, categories, catalog
 * entries and relations, each through its DB proxy class at the StandIn fixture's base URL. Most
 * tests key their data on _contact, so the counts they assert include only what that test added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;
using PELDEBEX.ServerCluster.Relation;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    public class ContactsAndCompaniesTests : IClassFixture<StandIn>
    {
        private readonly string _baseUrl;
        /// <summary>
        /// An instance field, so each test gets its own new contact id from the new class instance
        /// xUnit makes per test.
        /// </summary>
        private readonly Entity _contact = new Entity(EntityType.Contact, Guid.NewGuid());

        public ContactsAndCompaniesTests(StandIn fixture)
        {
            _baseUrl = fixture.PointGlobalAtIt();
        }

        [Fact]
        public void ContactsAreSavedWithTheirPhotosReadListedUpdatedAndDeleted()
        {
            var contacts = new ContactDBImpl(_baseUrl);
            var first = new ContactLong { Contact = new Contact { Id = _contact.Id } };
            first.Photos.Add(new PhotoLong { Photo = new Photo(), PictureStream = new byte[] { 1, 2 } });
            // Insert returns the saved ContactLong, and later calls use its Id.
            first = contacts.Insert(first);
            var second = contacts.Insert(new ContactLong { Contact = new Contact() });

            var read = contacts.Read(first.Id);
            Assert.Equal(new byte[] { 1, 2 }, read.Photos.Single().PictureStream);
            Assert.Equal(2, contacts.ContactFromIds(new List<Guid> { first.Id, second.Id }).Count);
            // The new bytes go in together with PictureChangeType set to Update; the following
            // Read expects { 3 } in place of { 1, 2 }.
            read.Photos[0].PictureStream = new byte[] { 3 };
            read.Photos[0].PictureChangeType = ChangeType.Update;
            contacts.Update(read);
            Assert.Equal(new byte[] { 3 }, contacts.Read(first.Id).Photos[0].PictureStream);
            contacts.Delete(second.Id);
            Assert.Null(contacts.Read(second.Id));
        }

        [Fact]
        public void CompaniesAndCustomFieldsAreSavedListedUpdatedAndDeleted()
        {
            var companies = new CompanyDBImpl(_baseUrl);
            var first = companies.Insert(new CompanyLong());
            var second = companies.Insert(new CompanyLong());
            Assert.Equal(first.Id, companies.Read(first.Id).Id);
            // Guid.Empty as the user id is expected to list both companies, then only one after
            // the delete.
            Assert.Equal(2, companies.LoadAllCompaniesByUserId(Guid.Empty).Count);
            companies.Update(first);
            companies.Delete(second.Id);
            Assert.Single(companies.LoadAllCompaniesByUserId(Guid.Empty));

            var contactMetas = new ContactMetaDBImpl(_baseUrl);
            // Both metadata kinds go through the shared ServiceRounds.UpdateBag helper with their
            // Update and LoadAll methods.
            ServiceRounds.UpdateBag<ContactMeta>(contactMetas.Update, contactMetas.LoadAll);
            var companyMetas = new CompanyMetaDBImpl(_baseUrl);
            ServiceRounds.UpdateBag<CompanyMeta>(companyMetas.Update, companyMetas.LoadAll);
        }

        [Fact]
        public void NumbersAddressesAndDateRangesOfAContactComeBack()
        {
            // Phone numbers are added through ContactDBImpl but read back through
            // PhoneNumberDBImpl for the same entity; no post address was added, so that list must
            // be empty.
            new ContactDBImpl(_baseUrl).AddPhoneNumbers(_contact.Id, new List<PhoneNumber> { new PhoneNumber(), new PhoneNumber() });
            Assert.Equal(2, new PhoneNumberDBImpl(_baseUrl).ReadAll(_contact).Count);
            Assert.Empty(new PostAddressDBImpl(_baseUrl).ReadAll(_contact));

            var emailAddresses = new EmailAddressDBImpl(_baseUrl);
            // Insert returns the new address id, which Read then resolves.
            var emailAddressId = emailAddresses.Insert(_contact, new EmailAddress());
            Assert.Equal(emailAddressId, emailAddresses.Read(emailAddressId).Id);
            Assert.Single(emailAddresses.ReadAll(_contact));

            var dateRanges = new ContactToCompanyDateRangeDBImpl(_baseUrl);
            // Refresh takes the contact id, a random company id and two ranges, and
            // LoadAllByContactId must then return both.
            dateRanges.Refresh(_contact.Id, Guid.NewGuid(), new List<ContactToCompanyDateRange> { new ContactToCompanyDateRange(), new ContactToCompanyDateRange() });
            Assert.Equal(2, dateRanges.LoadAllByContactId(_contact.Id).Count);
        }

        [Fact]
        public void CategoriesCatalogEntriesAndRelationsAreKeptAndRemoved()
        {
            var categories = new CategoryDBImpl(_baseUrl);
            // Category Insert returns a Guid, so Read, Update and Delete work on ids; after the
            // delete only the second category is listed.
            var first = categories.Insert(new CategoryLong());
            var second = categories.Insert(new CategoryLong());
            Assert.Equal(first, categories.Read(first).Id);
            categories.Update(new CategoryLong { Id = second });
            categories.Delete(first, _contact);
            Assert.Equal(second, categories.LoadAllCategoriesByUserId(Guid.Empty).Single().Id);

            var catalog = new CatalogStoreImpl(_baseUrl);
            var value = Guid.NewGuid();
            // Catalog entries are keyed by type and entity id; after Delete, Retrieve is expected
            // to give null.
            catalog.Store(default(CatalogType), _contact.Id, value);
            Assert.Equal(value, catalog.Retrieve(default(CatalogType), _contact.Id));
            catalog.Delete(default(CatalogType), _contact.Id);
            Assert.Null(catalog.Retrieve(default(CatalogType), _contact.Id));

            var entityRelations = new EntityRelationDBImpl(_baseUrl);
            entityRelations.Insert(new EntityRelation());
            entityRelations.Insert(new EntityRelation());
            // The count is exactly the two default relations inserted just above.
            Assert.Equal(2, entityRelations.ListAllRelations(EntityType.Contact, EntityType.Company, default(EntityRelationType)).Count);
            var itemRelations = new ItemRelationDBImpl(_baseUrl);
            itemRelations.Insert(new ItemRelation());
            itemRelations.Insert(new ItemRelation());
            // Deletes the first listed item relation, so exactly one must remain.
            itemRelations.Delete(itemRelations.ListAll(default(ItemType), Guid.Empty).Take(1).ToList());
            Assert.Single(itemRelations.ListAll(default(ItemType), Guid.Empty));
            // Save is only checked for returning without an error.
            new RelationDBImpl(_baseUrl).Save(_contact, default(ItemType), new List<Guid> { Guid.NewGuid() });
        }
    }
}
