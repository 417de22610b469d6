/*
 * Tests document types, Word fields, folders, document templates, Word templates and scans through
 * their interfaces at the StandIn fixture's base URL. Each DB is held as its interface, so only
 * interface members are used. The template and scan tests upload a temp file and check the bytes
 * that come back.
 */
using System;
using System.IO;
using System.Linq;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Document;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;
using PELDEBEX.ServerCluster.Scan;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    /// <summary>The document services of IClientImpl, through the stand-in.</summary>
    public class DocumentServiceTests : IClassFixture<StandIn>
    {
        private readonly string _baseUrl;

        public DocumentServiceTests(StandIn standIn)
        {
            _baseUrl = standIn.PointGlobalAtIt();
        }

        [Fact]
        public void DocumentTypesWordFieldsAndFoldersAreKeptListedUpdatedAndDeleted()
        {
            // Insert returns the new id, which Read, Update and Delete take.
            IDocumentTypeDB types = new DocumentTypeDBImpl(_baseUrl);
            var first = types.Insert(new DocumentType());
            var second = types.Insert(new DocumentType());
            Assert.Equal(second, types.Read(second).Id);
            types.Update(types.Read(first));
            types.Delete(first);
            Assert.Equal(new[] { second }, types.ReadAll().Select(t => t.Id));

            IMSWordFieldDB fields = new MSWordFieldDBImpl(_baseUrl);
            var field = fields.Insert(new MSWordField());
            fields.Insert(new MSWordField());
            fields.Delete(field);
            Assert.DoesNotContain(field, fields.LoadAll().Select(f => f.Id));

            IFolderDB folders = new FolderDBImpl(_baseUrl);
            var owner = new Entity(EntityType.Contact, Guid.NewGuid());
            var folder = folders.Insert(new Folder(), owner);
            folders.Insert(new Folder(), owner);
            // Only the folder count is checked after the rename, not the new name.
            folders.Rename(folder, "Letters");
            Assert.Equal(2, folders.ReadAll(owner).Count);
            folders.Delete(folder, owner);
            Assert.DoesNotContain(folder, folders.ReadAll(owner).Select(f => f.Id));
            // Deleting with an empty id and ".dotx" is only checked for returning without an
            // error.
            new DocumentTemplateDBImpl(_baseUrl).Delete(Guid.Empty, ".dotx");
        }

        [Fact]
        public void WordTemplatesAndScansUploadTheirFileAndReadItBack()
        {
            // GetTempFileName creates an empty file; it is filled once and serves as TempLoc for
            // both templates and for the scan.
            var file = Path.GetTempFileName();
            File.WriteAllText(file, "template body");
            IMSWordTemplateDB templates = new MSWordTemplateDBImpl(_baseUrl);
            var id = templates.Insert(new MSWordTemplateLong { Template = new MSWordTemplate(), TempLoc = file });
            templates.Insert(new MSWordTemplateLong { Template = new MSWordTemplate(), TempLoc = file });
            var read = templates.Read(id);
            Assert.Equal(id, read.Template.Id);
            Assert.Equal("template body", File.ReadAllText(read.TempLoc));
            // The new text goes into the downloaded copy, and UpdateWithFile uploads it; the next
            // Read must return "new body".
            File.WriteAllText(read.TempLoc, "new body");
            templates.UpdateWithFile(read);
            Assert.Equal("new body", File.ReadAllText(templates.Read(id).TempLoc));
            // Both templates were inserted with the default type, so listing that type gives 2
            // before the delete and 1 after.
            Assert.Equal(2, templates.ReadAll(default(MSWordTemplateType)).Count);
            templates.Delete(id);
            Assert.Single(templates.ReadAll(default(MSWordTemplateType)));

            IScanDB scans = new ScanDBImpl(_baseUrl);
            var scanId = scans.Insert(new ScanLong { Scan = new Scan { FileName = Path.Combine(Path.GetTempPath(), "a.pdf") }, TempLoc = file }, new ItemNew[0]);
            // The scan is saved with a full temp path, but Read is expected to give back only
            // "a.pdf".
            Assert.Equal("a.pdf", scans.Read(scanId).FileName);
            // The original file still holds "template body", because the edit above went to the
            // template's downloaded copy.
            Assert.Equal("template body", File.ReadAllText(scans.ReadPath(scanId)));
            File.Delete(file);
        }
    }
}
