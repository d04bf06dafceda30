using GameServer;
using Xunit;

namespace Game.Tests
{
    public class ExchangeTests
    {
        [Fact]
        public void ExchangingTakesTheFragmentsAndGivesTheStarCard()
        {
            using (PlayerRun run = GarageTests.Open("click MainUIBtn OpenExchangePanelBtn", "ExchangeUIManager", "ExchangPanel"))
            {
                // Star card 10001 for five of the demo's six fragments 7001.
                run.Send("click ExchangeUIBtn GoodsExchangeBtn 10001");
                Assert.True(run.ShowUntil("UIReference", "Label: 兑换成功。", 10), run.Output);
                lock (run.Server)
                {
                    GameServer.Player demo = run.Server.Accounts.Find(Accounts.DemoLoginName);
                    Assert.Equal(1, demo.ExchangeGoods[7001]);
                    Assert.Equal(1, demo.GoodsBag.Find(g => g.GoodsID == 10001).Num);
                }
            }
        }
    }
}
