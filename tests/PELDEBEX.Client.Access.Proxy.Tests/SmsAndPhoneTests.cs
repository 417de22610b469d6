using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    public class SmsAndPhoneTests : IClassFixture<StandIn>
    {
        private readonly string _baseUrl;

        public SmsAndPhoneTests(StandIn standIn)
        {
            _baseUrl = standIn.PointGlobalAtIt();
        }

        [Fact]
        public void SmsAndPhoneServicesKeepListAndDelete()
        {
            var sms = new SMSMainDBImpl(_baseUrl);
            Jobs.SaveReadUpdateListDelete(sms, () => sms.LoadAllListView(1).Data.Select(view => view.Id),
                item => sms.Delete(new List<SMSMainListView> { new SMSMainListView { Id = item.Id } }));
            // One unread message is expected to remain after the round.
            Assert.Single(sms.LoadAllUnRead().Data);

            var templates = new SMSTemplateDBImpl(_baseUrl);
            Jobs.SaveReadUpdateListDelete(templates, () => templates.LoadAll().Select(t => t.Id), t => templates.Delete(t.Id));

            var phone = new PhoneDBImpl(_baseUrl);
            Jobs.SaveReadUpdateListDelete(phone, () => phone.LoadAllListView(1).Data.Select(view => view.Id),
                item => phone.Delete(new List<PhoneListView> { new PhoneListView { Id = item.Id } }));

            var stages = new PhoneStageDBImpl(_baseUrl);
            // The returned bag holds the inserted stages with their ids, which are used below to
            // update one and delete the other.
            var bag = stages.Update(new UpdateBag<PhoneStage> { Inserted = { new PhoneStage(), new PhoneStage() } });
            Assert.Equal(2, stages.LoadAll().Count);
            stages.Update(new UpdateBag<PhoneStage> { Updated = { bag.Inserted[1] }, Deleted = { bag.Inserted[0] } });
            Assert.Equal(bag.Inserted[1].Id, stages.LoadAll().Single().Id);
            Assert.False(stages.IsUsed(bag.Inserted[1].Id));

            var numbers = new UserSMSNumberDBImpl(_baseUrl);
            // Reads the first listed number if there is one, otherwise a random id.
            numbers.Read(numbers.LoadAll().FirstOrDefault()?.Id ?? Guid.NewGuid());
            new AudioVisualServerDBImpl(_baseUrl).GetAudioVisualConfiguration();
        }

        [Fact]
        public void ConversationReadWholePastTheLargeResultLimitKeepsThePagesOrder()
        {
            var details = new SMSDetailDBImpl(_baseUrl);
            details.MarkAsRead(Enumerable.Range(0, 6).Select(_ => details.Save(new SMSDetail()).Id).ToList());
            details.Send(new SMSSendDetailArgs());
            var smsMainId = Guid.NewGuid();

            // The six details are read as two pages of 3, page 2 first. A single read of 6 passes
            // the limit of 5 that StandIn() sets, and it must give the same order.
            var pages = details.LoadAll(smsMainId, 2, 3).Data.Concat(details.LoadAll(smsMainId, 1, 3).Data);

            Assert.Equal(pages.Select(detail => detail.Id), details.LoadAll(smsMainId, 1, 6).Data.Select(detail => detail.Id));
        }
    }
}
