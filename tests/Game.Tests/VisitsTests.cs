using System.Linq;
using Xunit;

namespace Game.Tests
{
    public class VisitsTests
    {
        [Fact]
        public void VisitAHouseLikeItGetAGiftViewTheOwnerAndGoHome()
        {
            using (PlayerRun demo = new PlayerRun())
            using (PlayerRun guest = new PlayerRun(demo))
            {
                demo.Login("demo@example.com", "demo123");
                guest.Login(null, null);
                GameServer.Player racer = demo.Server.Accounts.All.Last();

                // The energy gift 6001 from the shop's goods tab, for 100 gold.
                demo.Send("click MainUIBtn OpenShopPanelBtn", "wait 2", "click ShopUIBtn ChangPanelPartBtn Part_1", "click ShopUIBtn BuyGoodsBtn 6001");
                Assert.True(demo.ShowUntil("MessageBoxUIManager", "SellPrice: 100", 20), demo.Output);
                demo.Send("click MessageBoxUIBtn YesBtn");
                Assert.True(demo.ShowUntil("UIReference", "Label: 购买成功。", 20), demo.Output);
                demo.Send("click OperationPanelBtn BackLastPanelBtn");

                // The guest visits the demo player's house from the active players' list.
                guest.Send("click MainUIBtn OpenFriendsPanelBtn", "wait 2", "click FriendsUIBtn ChangPanelPartBtn Part_2");
                Assert.True(guest.ShowUntil("FriendsUIManager", "Name: Demo", 20), guest.Output);
                guest.Send("click FriendsUIBtn VisitFriendBtn 10001");
                Assert.True(guest.ShowUntil("PlayerInfoUIManager", "PlayerName: Demo", 20), guest.Output);
                Assert.True(demo.ShowUntil("UIReference", "VisitText: " + racer.RoleName + "来访了。", 20), demo.Output);

                // A house is liked once a day.
                guest.Send("click MainUIBtn PraiseHouseBtn");
                Assert.True(guest.ShowUntil("UIReference", "Label: 已点赞。", 20), guest.Output);
                guest.Send("click MessageBoxUIBtn CenterYesBtn", "click MainUIBtn PraiseHouseBtn");
                Assert.True(guest.ShowUntil("UIReference", "Label: 已经点过赞。", 20), guest.Output);

                // The like is an event of the owner.
                demo.Send("click MainUIBtn OpenEventPanelBtn");
                Assert.True(demo.ShowUntil("EventUIManager", "Content: 赞了你的家。", 20), demo.Output);

                // The owner sees the visitor and gives it energy.
                demo.Send("click OperationPanelBtn BackLastPanelBtn", "click MainUIBtn OpenFriendsPanelBtn", "wait 2", "click FriendsUIBtn ChangPanelPartBtn Part_4");
                Assert.True(demo.ShowUntil("FriendsUIManager", "On_LS2C_GetVisitListInHouseOK1", 20), demo.Output);
                demo.Send("click FriendsUIBtn GiveActionForceToVisitorBtn " + racer.UserID);
                Assert.True(demo.ShowUntil("UIReference", "Label: 体力已赠送。", 20), demo.Output);
                Assert.True(guest.ShowUntil("UIReference", "Label: 收到礼物。", 20), guest.Output);
                // The only gift is given: a second is refused on the owner's screen (text 100247).
                demo.Send("click FriendsUIBtn GiveActionForceToVisitorBtn " + racer.UserID);
                Assert.True(demo.ShowUntil("UIReference", "Label: 需要体力礼物。", 20), demo.Output);

                // The owner's info, then home again.
                guest.Send("click PlayerInfoUIBtn ShowOtherInfoBtn 10001");
                Assert.True(guest.ShowUntil("RoleInfoUIManager", "UserName: Demo", 20), guest.Output);
                guest.Send("click OperationPanelBtn BackLastPanelBtn", "click MainUIBtn BackSelfHomeBtn");
                Assert.True(guest.ShowUntil("PlayerInfoUIManager", "part SelfInfo open", 20), guest.Output);
                // At home the visitor's own energy shows, 10 up.
                Assert.True(guest.ShowUntil("PlayerInfoUIManager", "label: 110/100", 20), guest.Output);
                Assert.DoesNotContain("Exception", guest.Output);
            }
        }
    }
}
