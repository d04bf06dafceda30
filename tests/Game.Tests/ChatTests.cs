/*
 * Drives two player processes on one server through private chat, a broadcast and a comment on
 * that broadcast. The racer account is made the demo account's friend, and a single horn goods is
 * put in the demo account's bag, all on the server before either player logs in. Each step sends
 * clicks and inputs to one player, then polls that player's screens until the expected text
 * appears. Later steps rely on what earlier ones sent: the racer reads the demo's message and
 * broadcast, and the demo's board then shows the racer's comment.
 */
using Xunit;

namespace Game.Tests
{
    public class ChatTests
    {
        [Fact]
        public void PrivateChatFromTheFriendListAndABroadcastWithAComment()
        {
            using (PlayerRun demo = new PlayerRun())
            using (PlayerRun racer = new PlayerRun(demo))
            {
                // The friendship is written on the server before either player logs in, so both
                // friend lists already hold it when the clients load them.
                GameServer.Player friend = racer.AddDemosFriend();
                GameServer.Goods horn = new GameServer.Goods();
                horn.GoodsID = 99001;
                horn.UniqueID = "99001-1";
                horn.Num = 1;
                // The horn goes straight into the server's copy of the demo account before login,
                // and it is the only one added, which the later failed broadcast relies on.
                demo.Server.Accounts.Find("demo@example.com").GoodsBag.Add(horn);
                demo.Login("demo@example.com", "demo123");
                racer.Login("racer@example.com", "racer123");

                // An empty message is not sent; a message reaches the friend's contacts.
                demo.Send("click MainUIBtn OpenFriendsPanelBtn", "wait 2", "click FriendsUIBtn PrivateChatWithFriendBtn " + friend.UserID,
                    "wait 1", "click ChatUIBtn SendPrivateChatBtn");
                Assert.True(demo.ShowUntil("UIReference", "Label: 内容为空。", 20), demo.Output);
                demo.Send("input ChatUIManager.PrivateChatInput 你好Racer", "click ChatUIBtn SendPrivateChatBtn");
                Assert.True(demo.ShowUntil("ChatUIManager", "PrivateChatName: Racer", 20), demo.Output);
                racer.Send("click MainUIBtn OpenChatPaneBtn", "wait 2", "click ChatUIBtn ChangPanelPartBtn Part_2");
                Assert.True(racer.ShowUntil("ChatUIManager", "Text: 你好Racer", 20), racer.Output);

                // A broadcast takes the demo player's horn and reaches the board of the other.
                demo.Send("click ChatUIBtn ChangPanelPartBtn Part_1", "input ChatUIManager.BroadInput 大家好", "click ChatUIBtn SendUserBroadBtn");
                Assert.True(demo.ShowUntil("ChatUIManager", "Text: 大家好", 20), demo.Output);
                racer.Send("click ChatUIBtn ChangPanelPartBtn Part_1");
                Assert.True(racer.ShowUntil("ChatUIManager", "Text: 大家好", 20), racer.Output);
                // The demo player's client knows its only horn is used up.
                demo.Send("input ChatUIManager.BroadInput 再来", "click ChatUIBtn SendUserBroadBtn");
                // With its only horn spent on the first broadcast, the second is refused in the
                // client, before anything reaches the other player.
                Assert.True(demo.ShowUntil("UIReference", "Label: 需要喇叭。", 20), demo.Output);

                // A comment on the broadcast; the author's board counts it.
                racer.Send("click ChatUIBtn OpenPart_3Btn 1", "wait 1", "input ChatUIManager.CommentInput 欢迎", "click ChatUIBtn CommentUserBroadBtn",
                    "wait 1", "click ChatUIBtn ChangPanelPartBtn Part_1", "click ChatUIBtn OpenPart_3Btn 1");
                Assert.True(racer.ShowUntil("ChatUIManager", "Text: 欢迎", 20), racer.Output);
                demo.Send("click ChatUIBtn ChangPanelPartBtn Part_2", "click ChatUIBtn ChangPanelPartBtn Part_1");
                // The demo's board is switched away and back so it is shown again, and it then
                // counts the racer's one comment.
                Assert.True(demo.ShowUntil("ChatUIManager", "CommentCount: 1", 20), demo.Output);
            }
        }
    }
}
