/*
 * Runs the friend flow between the demo account and a new guest on one server: a failed search, a
 * successful one, a request, the accept, a refused second request and a delete. The guest works
 * from the search part, and the demo answers from its request list. Outcomes are checked on both
 * screens, because an accept or a delete on one client has to reach the other. The guest's id is
 * read from the server and used in the demo's clicks on its rows.
 */
using System.Linq;
using Xunit;

namespace Game.Tests
{
    public class FriendsTests
    {
        [Fact]
        public void SearchAskAcceptAndDeleteAFriendBetweenTwoPlayers()
        {
            using (PlayerRun demo = new PlayerRun())
            using (PlayerRun guest = new PlayerRun(demo))
            {
                demo.Login("demo@example.com", "demo123");
                // With a null account, Login takes the new-device path, which creates a new role
                // and takes its daily award on the way to the main screen.
                guest.Login(null, null);
                // The guest is read as the last account in the server's list; its UserID, as a
                // string, picks out its row in the demo's accept and delete clicks.
                GameServer.Player racer = demo.Server.Accounts.All.Last();
                string id = racer.UserID.ToString();

                // The guest looks for an unknown player, then for the demo player.
                guest.Send("click MainUIBtn OpenFriendsPanelBtn", "wait 2", "click FriendsUIBtn ChangeToSearchPartBtn",
                    "input FriendsUIManager.FriendApplyID 99999", "click FriendsUIBtn SearchPlayerInfoBtn");
                Assert.True(guest.ShowUntil("UIReference", "Label: 未找到玩家。", 20), guest.Output);
                // 10001 is the id searched and asked for here, and it is the same number the
                // guest's delete notice carries at the end.
                guest.Send("input FriendsUIManager.FriendApplyID 10001", "click FriendsUIBtn SearchPlayerInfoBtn");
                Assert.True(guest.ShowUntil("FriendsUIManager", "查找玩家成功:1", 20), guest.Output);
                guest.Send("click FriendsUIBtn ApplyFriendBtn 10001");
                Assert.True(guest.ShowUntil("UIReference", "Label: 请求已发送。", 20), guest.Output);

                // The request reaches the demo player's request list; accepting makes both friends.
                demo.Send("click MainUIBtn OpenFriendsPanelBtn", "wait 2", "click FriendsUIBtn ChangPanelPartBtn Part_3");
                Assert.True(demo.ShowUntil("FriendsUIManager", "Name: " + racer.RoleName, 20), demo.Output);
                // The request row must show its accept button before the click on it is sent.
                Assert.Contains("Button_1Label: 同意", demo.Output);
                demo.Send("click FriendsUIBtn AgreeFriendApplyBtn " + id);
                Assert.True(demo.ShowUntil("UIReference", "Label: " + racer.RoleName + "成为你的好友。", 20), demo.Output);
                Assert.True(guest.ShowUntil("UIReference", "Label: Demo成为你的好友。", 20), guest.Output);
                demo.Send("click FriendsUIBtn ChangPanelPartBtn Part_1");
                // Only the count of 1 before the slash is checked; the limit after it is not.
                Assert.True(demo.ShowUntil("FriendsUIManager", "Part_1CurNum: 好友：1/", 20), demo.Output);

                // A second request to a friend is refused before it is sent.
                guest.Send("click FriendsUIBtn ApplyFriendBtn 10001");
                // The request is turned down on the client with the already-friends text.
                Assert.True(guest.ShowUntil("UIReference", "Label: 已经是好友。", 20), guest.Output);

                // Deleting, in the list's delete mode, asks first; the other player loses the friend too.
                demo.Send("click FriendsUIBtn EnterDeleteModeBtn", "click FriendsUIBtn DeleteOneFriendBtn " + id, "wait 1", "click MessageBoxUIBtn YesBtn");
                // Delete mode must be on and the confirm box answered yes before the server
                // removes the friend.
                Assert.True(demo.ShowUntil("UIReference", "Label: 已删除好友。", 20), demo.Output);
                // The passive-delete handler name carries the deleting player's id, 10001,
                // appended.
                Assert.True(guest.ShowUntil("PlayerInfoUIManager", "On_BS2C_NotifyPassiveDelFriend10001", 20), guest.Output);
            }
        }
    }
}
