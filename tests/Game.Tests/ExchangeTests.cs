/*
 * Tests the exchange panel twice: once with enough fragments for star card 10001, and once short
 * of them, where the missing fragments are paid in cash after a confirm box. Both tests reach the
 * panel through GarageTests.Open, and the second one uses its setUp to lower the fragment count
 * before login. The server's account state is read only while the lock on the server object is
 * held.
 */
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
                // The account data is read under the same lock that the setUp action runs under in
                // LoginTests.Login.
                lock (run.Server)
                {
                    GameServer.Player demo = run.Server.Accounts.Find(Accounts.DemoLoginName);
                    // Six fragments less the five spent leaves 1.
                    Assert.Equal(1, demo.ExchangeGoods[7001]);
                    Assert.Equal(1, demo.GoodsBag.Find(g => g.GoodsID == 10001).Num);
                }
                // The card and 500 gold raise car 1001 a star; the garage shows the gold left.
                run.Send("click OperationPanelBtn BackLastPanelBtn", "click PlatformCarTouchBtn Sound_click CarTouch", "wait 1", "click GarageUIBtn ChangPanelPartBtn Part_7");
                Assert.True(run.ShowUntil("GarageUIManager", "part PanelPart_7 open", 10), run.Output);
                run.Send("click GarageUIBtn UpKartStarBtn", "click GarageUIBtn ExitUpKartStarPartBtn");
                // The demo's 56000 gold, less the 500 for the star, leaves 55500.
                Assert.True(run.ShowUntil("GarageUIManager", "GoldNum: 55500", 5), run.Output);
            }
        }

        [Fact]
        public void AnExchangeShortOfFragmentsIsPaidInCashAfterTheConfirm()
        {
            using (PlayerRun run = GarageTests.Open("click MainUIBtn OpenExchangePanelBtn", "ExchangeUIManager", "ExchangPanel",
                server => server.Accounts.Find(Accounts.DemoLoginName).ExchangeGoods[7001] = 2))
            {
                // Two of the five fragments: the three missing ones cost 2 cash each, asked first (text 100195).
                run.Send("click ExchangeUIBtn GoodsExchangeBtn 10001");
                Assert.True(run.ShowUntil("MessageBoxUIManager", "MesTextLabel: 用钻石补足缺少的碎片吗？", 10), run.Output);
                run.Send("click MessageBoxUIBtn YesBtn");
                Assert.True(run.ShowUntil("UIReference", "Label: 兑换成功。", 10), run.Output);
                lock (run.Server)
                {
                    GameServer.Player demo = run.Server.Accounts.Find(Accounts.DemoLoginName);
                    // Three missing fragments at 2 cash each cost 6, so the demo's cash before the
                    // exchange was 1194 + 6 = 1200.
                    Assert.Equal(1194, demo.Cash);
                    // Both owned fragments are spent, and the three missing ones are covered by
                    // the cash.
                    Assert.Equal(0, demo.ExchangeGoods[7001]);
                    Assert.Equal(1, demo.GoodsBag.Find(g => g.GoodsID == 10001).Num);
                }
            }
        }
    }
}
