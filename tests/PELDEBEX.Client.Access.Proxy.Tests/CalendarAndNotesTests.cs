/*
 * Runs round trips for calendar entries with an attached body file, calendar categories, note
 * settings, note types and notes, each through its DB proxy class at the base URL that the StandIn
 * fixture returns from PointGlobalAtIt.
 */
using System;
using System.IO;
using System.Linq;
using PELDEBEX.ServerCluster.Calendar;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    public class CalendarAndNotesTests : IClassFixture<StandIn>
    {
        private readonly string _baseUrl;

        public CalendarAndNotesTests(StandIn fixture)
        {
            _baseUrl = fixture.PointGlobalAtIt();
        }

        [Fact]
        public void CalendarEntriesAreSavedWithTheirBodyListedUpdatedAndDeleted()
        {
            var calendar = new CalendarDBImpl(_baseUrl);
            // GetTempFileName creates an empty file; "agenda" is written into it and uploaded with
            // the first entry only, while the second entry goes in with no upload and a null
            // ItemNew.
            var body = Path.GetTempFileName();
            File.WriteAllText(body, "agenda");
            var upload = new FileUploadArgs(new Entity(EntityType.Calendar, Guid.NewGuid()), default(BinaryFileUploadType), body);
            var first = calendar.Insert(new CalendarLong { Calendar = new Calendar(), FileUploadArgs = upload }, new ItemNew());
            var second = calendar.Insert(new CalendarLong { Calendar = new Calendar() }, null);

            // Reading with true is expected to give a TempLoc holding the uploaded text.
            Assert.Equal("agenda", File.ReadAllText(calendar.Read(first.Id, true).TempLoc));
            // The range MinValue to MaxValue admits every entry, so the count is exactly the two
            // inserted above.
            Assert.Equal(2, calendar.ReadAllCalendarItemLong(Guid.Empty, DateTime.MinValue, DateTime.MaxValue).Count);
            calendar.Update(first);
            calendar.Delete(second.Id);
            Assert.Null(calendar.Read(second.Id, true));

            var categories = new CalendarCategoryDBImpl(_baseUrl);
            var category = categories.Insert(new CalendarCategory());
            // Inserts a second category, reads it, updates it and deletes it in one chain, leaving
            // only the first; Insert returns an id, which is why category is compared with the Id
            // in the list.
            categories.Delete(categories.Update(categories.Read(categories.Insert(new CalendarCategory()))));
            Assert.Equal(category, categories.ReadAll().Single().Id);
        }

        [Fact]
        public void NotesKeepTheirHtmlTypesAndSettings()
        {
            var settings = new NoteSettingsDBImpl(_baseUrl);
            settings.SaveOrUpdate(new NoteSettings { NewNoteOnTop = true });
            Assert.True(settings.Get().NewNoteOnTop);
            var types = new NoteTypeDBImpl(_baseUrl);
            // Hands NoteTypeDBImpl's Update and LoadAll to the shared ServiceRounds.UpdateBag
            // helper.
            ServiceRounds.UpdateBag<NoteType>(types.Update, types.LoadAll);

            var notes = new NoteDBImpl(_baseUrl);
            var first = notes.SaveOrUpdate(new Note { NewHtml = "<html><body>first call</body></html>" });
            var second = notes.SaveOrUpdate(new Note { NewHtml = "<html><body>second call</body></html>" });
            var read = notes.Get(first.Id);
            // Either html property may hold the text, so the check accepts whichever one the read
            // fills.
            Assert.Contains("first call", read.NewHtml ?? read.OriginalHtml);
            var listed = notes.LoadAllListView(1).Data;
            Assert.Equal(2, listed.Count);
            // Delete takes list view items, so the second note is picked out of the listed data by
            // Id.
            notes.Delete(listed.Where(view => view.Id == second.Id).ToList());
            Assert.Null(notes.Get(second.Id));
        }
    }
}
