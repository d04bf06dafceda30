using System.Linq;
using System.Text.RegularExpressions;
using GameServer;
using Xunit;

namespace Game.Tests
{
    public class ShopTests
    {
        static PlayerRun OpenShop(System.Action<Server> setUp = null)
        {
            return GarageTests.Open("click MainUIBtn OpenShopPanelBtn", "ShopUIManager", "ShopPanel", setUp);
        }

        [Fact]
        public void BuyingGoodsPutsThemInTheBagForTheirCash()
        {
            using (PlayerRun run = OpenShop(server => server.Accounts.Find(Accounts.DemoLoginName).MemberExpireTime = System.DateTime.Now.AddDays(1)))
            {
                // Two car rename cards at 5 cash each, from the goods part that lists them.
                run.Send("click ShopUIBtn ChangPanelPartBtn Part_1", "click ShopUIBtn BuyGoodsBtn 99003", "click MessageBoxUIBtn AddSellGoodsBtn");
                Assert.True(run.ShowUntil("MessageBoxUIManager", "SellPrice: 10", 10), run.Output);
                run.Send("click MessageBoxUIBtn YesBtn");
                Assert.True(run.ShowUntil("UIReference", "Label: 购买成功。", 10), run.Output);
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "label: 1190", 5), run.Output);
                // A member's chest: 80% of 100 gold, as the box shows it.
                run.Send("click ShopUIBtn BuyGoodsBtn 91001");
                Assert.True(run.ShowUntil("MessageBoxUIManager", "SellPrice: 80", 5), run.Output);
                run.Send("click MessageBoxUIBtn YesBtn");
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "label: 55920", 10), run.Output);
                lock (run.Server)
                {
                    GameServer.Player demo = run.Server.Accounts.Find(Accounts.DemoLoginName);
                    Assert.Equal(2, demo.GoodsBag.Find(g => g.GoodsID == 99003).Num);
                    Assert.Equal(1190, demo.Cash);
                }
            }
        }

        [Fact]
        public void APaidDrawShowsItsAwardAndCountsTowardsAPart()
        {
            using (PlayerRun run = OpenShop(server => server.Accounts.Find(Accounts.DemoLoginName).Cash = 50))
            {
                // The super draw (2) has no free draws and costs 50 cash.
                run.Send("click ShopUIBtn DailyDrawBtn 2");
                Assert.True(run.ShowUntil("MessageBoxUIManager", "GetGoodsLabel: 获得：", 10), run.Output);
                // The award is random; the box shows the goods the reply names ({0} is a card's or fragment's car).
                string award = Regex.Match(run.Output, @"On_LS2C_DailyDrawOK2\|(\S+)").Groups[1].Value;
                Assert.NotEmpty(award);
                Assert.Matches("Name: " + Regex.Escape(award).Replace(@"\{0}", @"\S+"), run.Output);
                run.Send("click MessageBoxUIBtn CenterYesBtn");
                Assert.True(run.ShowUntil("ShopUIManager", "Progress: 1/15", 5), run.Output);
                // Without the cash the client asks to buy some (text 100061).
                run.Send("click ShopUIBtn DailyDrawBtn 2");
                Assert.True(run.ShowUntil("MessageBoxUIManager", "MesTextLabel: 钻石不足，去购买吗？", 5), run.Output);
                lock (run.Server)
                {
                    GameServer.Player demo = run.Server.Accounts.Find(Accounts.DemoLoginName);
                    Assert.Equal(0, demo.Cash);
                    // One goods beside the demo's six fragments and one car: into the bag, or an exchange
                    // goods; a car chest is opened by the client as it comes, into the car the demo lacks.
                    Assert.Equal(8, demo.GoodsBag.Sum(g => g.Num) + demo.ExchangeGoods.Values.Sum() + demo.Cars.Count);
                }
            }
        }
    }
}
