/*
 * Tests ContactDBImpl against the FileStandIn fixture: Insert sends photo and business card bytes,
 * and Read brings them back. A Read still returns the contact after the server's stored files are
 * deleted. Lists larger than the limit come back with their ids in the order they were seeded.
 * OnServer seeds objects through a second endpoint, so the lists exist without ContactDBImpl
 * inserting them.
 */
using System;
using System.IO;
using System.Linq;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Property;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    /// <summary>Contacts with their pictures, and lists larger than the stand-in's limit (5) that come back as files.</summary>
    public class ContactFileTests : IClassFixture<FileStandIn>
    {
        private readonly FileStandIn _standIn;
        private readonly string _baseUrl;
        private readonly ContactDBImpl _contacts;

        public ContactFileTests(FileStandIn standIn)
        {
            _standIn = standIn;
            _baseUrl = standIn.Use();
            _contacts = new ContactDBImpl(_baseUrl);
        }

        /// <summary>Puts objects on the server as if other clients had saved them; gives their ids.</summary>
        private Guid[] OnServer<T>(int count) where T : PELDEBEX.ServerCluster.Object.ObjectBase, new()
        {
            // Activator.GetObject only makes a remoting proxy for IObjectDB<T> at "/Seed"; nothing
            // is sent until Save is called. The ids are collected in insert order, and the asserts
            // compare against that order.
            var db = (IObjectDB<T>)Activator.GetObject(typeof(IObjectDB<T>), _baseUrl + "/Seed");
            return Enumerable.Range(0, count).Select(i => db.Save(new T()).Id).ToArray();
        }

        private ContactLong Insert()
        {
            var contact = new ContactLong { Contact = new Contact { Id = Guid.NewGuid() } };
            // Each picture gets distinct bytes, two bytes, one byte and three bytes, so the
            // read-back checks both the content and the order.
            contact.Photos.Add(new PhotoLong { Photo = new Photo(), PictureStream = new byte[] { 1, 2 } });
            contact.Photos.Add(new PhotoLong { Photo = new Photo(), PictureStream = new byte[] { 3 } });
            contact.BusinessCards.Add(new BusinessCardLong { BusinessCard = new BusinessCard(), PictureStream = new byte[] { 4, 5, 6 } });
            return _contacts.Insert(contact);
        }

        [Fact]
        public void PicturesAreUploadedAndReadBack()
        {
            var read = _contacts.Read(Insert().Id);

            Assert.Equal(new[] { new byte[] { 1, 2 }, new byte[] { 3 } }, read.Photos.Select(p => p.PictureStream));
            Assert.Equal(new byte[] { 4, 5, 6 }, read.BusinessCards.Single().PictureStream);
        }

        [Fact]
        public void MissingPicturesDoNotStopTheRead()
        {
            var contact = Insert();
            // Removes every stored file in the server's FilesFolder; the read must still return
            // the contact, with each PictureStream null.
            Array.ForEach(Directory.GetFiles(_standIn.Server.FilesFolder), File.Delete);

            var read = _contacts.Read(contact.Id);

            Assert.Equal(contact.Contact.Id, read.Contact.Id);
            Assert.All(read.Photos, p => Assert.Null(p.PictureStream));
            Assert.Null(read.BusinessCards.Single().PictureStream);
        }

        [Fact]
        public void LargeListsComeBackAsFilesInTheirLayout()
        {
            // Seven owners and six headers are both above the limit of 5; the three-id call below
            // stays under it, so both paths are checked.
            var owners = OnServer<ContactOwner>(7);
            var headers = OnServer<ContactSyncHeader>(6);

            Assert.Equal(owners, _contacts.ContactFromIds(owners).Select(c => c.Id));
            Assert.Equal(owners.Take(3), _contacts.ContactFromIds(owners.Take(3).ToList()).Select(c => c.Id));
            // A fresh random user id is still expected to return exactly the seven seeded owners,
            // in order.
            Assert.Equal(owners, _contacts.LoadAllContactsByUserId(Guid.NewGuid()).Select(c => c.Id));
            Assert.Equal(headers, _contacts.LoadAllContactHeaders(Guid.Empty, headers).Select(c => c.Id));
            // No *.lq file may be left in FilesFolder after these large reads.
            Assert.Empty(Directory.GetFiles(_standIn.Server.FilesFolder, "*.lq"));
        }
    }
}
