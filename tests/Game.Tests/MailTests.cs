using Xunit;

namespace Game.Tests
{
    public class MailTests
    {
        [Fact]
        public void MailAFriendThenReadAndDeleteIt()
        {
            using (PlayerRun demo = new PlayerRun())
            using (PlayerRun racer = new PlayerRun(demo))
            {
                GameServer.Player friend = racer.AddDemosFriend();
                demo.Login("demo@example.com", "demo123");
                racer.Login("racer@example.com", "racer123");

                // From the friend list; an empty mail is not sent.
                demo.Send("click MainUIBtn OpenFriendsPanelBtn", "wait 2", "click FriendsUIBtn SendMailToFriendBtn 10002",
                    "wait 1", "click ChatUIBtn SendMailBtn");
                Assert.True(demo.ShowUntil("UIReference", "Label: 内容为空。", 20), demo.Output);
                demo.Send("input ChatUIManager.MailInput 明天见", "click ChatUIBtn SendMailBtn");
                Assert.True(demo.ShowUntil("ChatUIManager", "On_BS2C_SendMailOK10002", 20), demo.Output);

                racer.Send("click MainUIBtn OpenChatPaneBtn", "wait 2", "click ChatUIBtn ChangPanelPartBtn Part_4");
                Assert.True(racer.ShowUntil("ChatUIManager", "Text: 明天见", 20), racer.Output);
                racer.Send("click ChatUIBtn OpenReadMailBtn 1");
                Assert.True(racer.ShowUntil("ChatUIManager", "ReadMailText: 明天见", 20), racer.Output);
                racer.Send("click ChatUIBtn DeleteMailBtn 1");
                Assert.True(racer.ShowUntil("ChatUIManager", "On_BS2C_DelMailOK1", 20), racer.Output);
                Assert.Empty(friend.Mails);

                // A mail the server no longer keeps cannot be deleted, and the screen says so.
                demo.Send("input ChatUIManager.MailInput 再见", "click ChatUIBtn SendMailBtn");
                Assert.True(racer.ShowUntil("ChatUIManager", "Text: 再见", 20), racer.Output);
                friend.Mails.Clear();
                racer.Send("click ChatUIBtn DeleteMailBtn 2");
                Assert.True(racer.ShowUntil("UIReference", "Label: 10042: 邮件不存在", 20), racer.Output);
            }
        }
    }
}
