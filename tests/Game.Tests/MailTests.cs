/*
 * Mail between the demo account and its friend. The demo mails the friend from the friend's row
 * while the friend is offline. The friend then logs in, reads the mail, replies to it and deletes
 * it. Last, the demo tries to delete a mail that has been cleared on the server, and that delete
 * fails with an error shown on screen.
 */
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
                // The friendship is set on the server before login, so the demo's friend list
                // already shows the racer's row.
                GameServer.Player friend = racer.AddDemosFriend();
                // Only the demo logs in now; the racer logs in later, so the mail is sent while it
                // is offline.
                demo.Login("demo@example.com", "demo123");

                // An offline friend's row offers the mail; an empty mail is not sent.
                demo.Send("click MainUIBtn OpenFriendsPanelBtn", "wait 2", "click FriendsUIBtn SendMailToFriendBtn " + friend.UserID,
                    "wait 1", "click ChatUIBtn SendMailBtn");
                Assert.True(demo.ShowUntil("UIReference", "Label: 内容为空。", 20), demo.Output);
                demo.Send("input ChatUIManager.MailInput 明天见", "click ChatUIBtn SendMailBtn");
                // The send OK handler name carries the recipient's UserID appended.
                Assert.True(demo.ShowUntil("ChatUIManager", "On_BS2C_SendMailOK" + friend.UserID, 20), demo.Output);

                // The friend reads it, answers from it and deletes it.
                racer.Login("racer@example.com", "racer123");
                racer.Send("click MainUIBtn OpenChatPaneBtn", "wait 2", "click ChatUIBtn ChangPanelPartBtn Part_4");
                Assert.True(racer.ShowUntil("ChatUIManager", "Text: 明天见", 20), racer.Output);
                racer.Send("click ChatUIBtn OpenReadMailBtn 1");
                Assert.True(racer.ShowUntil("ChatUIManager", "ReadMailText: 明天见", 20), racer.Output);
                racer.Send("click ChatUIBtn ReplyMailBtn 1", "wait 1", "input ChatUIManager.MailInput 再见", "click ChatUIBtn SendMailBtn");
                // The reply goes back to the mail's sender, the demo player, whose id 10001 ends
                // the handler name.
                Assert.True(racer.ShowUntil("ChatUIManager", "On_BS2C_SendMailOK10001", 20), racer.Output);
                racer.Send("click ChatUIBtn DeleteMailBtn 1");
                Assert.True(racer.ShowUntil("ChatUIManager", "On_BS2C_DelMailOK1", 20), racer.Output);
                // After the delete, the friend's mail list on the server is empty.
                Assert.Empty(friend.Mails);

                // A mail the server no longer keeps cannot be deleted, and the screen says so.
                demo.Send("click ChatUIBtn ChangPanelPartBtn Part_4");
                Assert.True(demo.ShowUntil("ChatUIManager", "Text: 再见", 20), demo.Output);
                // The mails are cleared on the server while the client still lists them, so
                // deleting mail 2 refers to a mail the server no longer holds.
                demo.Server.Accounts.Find("demo@example.com").Mails.Clear();
                demo.Send("click ChatUIBtn DeleteMailBtn 2");
                // The error code 10042 and its text are shown together.
                Assert.True(demo.ShowUntil("UIReference", "Label: 10042: 邮件不存在", 20), demo.Output);
            }
        }
    }
}
