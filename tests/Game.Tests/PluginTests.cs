/*
 * Each test starts the game client with the Android platform setting and logs in as the demo
 * account through EnterGame. It then scripts the shop or friends panel with PlayerRun.Send and
 * waits on ShowUntil for a log line. Last, it reads the server's copy of the demo player through
 * Demo. EnterGame must come first, because Send and Demo both act on the run it builds and logs
 * in. ShowUntil's 20 is the wait given for each expected line.
 */
using System.Threading;
using Xunit;

namespace Game.Tests
{
    // The Android plug-ins, through the Java side's stand-in.
    public class PluginTests
    {
        /// <summary>
        /// Passed as a setting to every PlayerRun here, so the client takes its Android plug-in
        /// paths rather than the desktop ones.
        /// </summary>
        const string Android = "UNITY_PLATFORM=Android";

        static PlayerRun EnterGame(params string[] settings)
        {
            PlayerRun run = new PlayerRun(settings);
            // Every test starts from the demo account's saved state, so the fixed numbers in the
            // assertions (1200 cash) hold.
            run.Login(GameServer.Accounts.DemoLoginName, GameServer.Accounts.DemoPassword);
            return run;
        }

        static GameServer.Player Demo(PlayerRun run)
        {
            // Demo is called anew at each use, so the polling loop below re-reads the account on
            // every pass.
            return run.Server.Accounts.Find(GameServer.Accounts.DemoLoginName);
        }

        [Fact]
        public void BuyingDiamondsIsRefusedAsUnpaid()
        {
            using (PlayerRun run = EnterGame(Android))
            {
                run.Send("click MainUIBtn OpenShopPanelBtn", "wait 2", "click ShopUIBtn ChangPanelPartBtn Part_3", "click ShopUIBtn BuyCashBtn 60");
                // The order is made, the pay plug-in answers unpaid and text 100082 floats over the shop.
                Assert.True(run.ShowUntil("UIReference", "Label: Payment failed.", 20), run.Output);
                Assert.Contains("IAPGooglePay: pay for {", run.Output);
                // The logged order carries the product code, its price and the order id, so a
                // wrong product or price fails here.
                Assert.Contains("productID=d60, productPrice=0.99, orderID=1}: unpaid", run.Output);
                // An unpaid order must leave the demo's cash at its 1200.
                Assert.Equal(1200, Demo(run).Cash);
            }
        }

        [Fact]
        public void OfferwallPointsAreCreditedOnce()
        {
            // The offerwall reports 50 points at login, and the test later expects cash of 1200 +
            // 50 = 1250.
            using (PlayerRun run = EnterGame(Android, "ANDROID_OFFERWALL_POINTS=50"))
            {
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "AdsTapjoy: points credited", 20), run.Output);
                // The free diamonds button opens the offerwall, which has nothing more to report.
                run.Send("click MainUIBtn OpenShopPanelBtn", "wait 2", "click ShopUIBtn FreeDiamondsBtn");
                // A second report of 0 points must add nothing, so the cash still shows a single
                // credit.
                Assert.True(run.ShowUntil("ShopUIManager", "AdsTapjoy: points 0", 20), run.Output);
                Assert.Equal(1250, Demo(run).Cash);
            }
        }

        [Fact]
        public void ASharedInviteReachesTheGame()
        {
            using (PlayerRun run = EnterGame(Android))
            {
                run.Send("click MainUIBtn OpenFriendsPanelBtn", "wait 2", "click FriendsUIBtn ChangPanelPartBtn Part_5", "click FriendsUIBtn InviteFriendsByWeiboBtn");
                // Text 130001, then NetBehavior.SharePhoto tells the server.
                Assert.True(run.ShowUntil("UIReference", "Label: Shared.", 20), run.Output);
                // The label can appear before the server records the share, so this polls up to 50
                // × 100 ms = 5 s.
                for (int i = 0; i < 50 && Demo(run).SharedPhotos == 0; i++)
                    Thread.Sleep(100);
                Assert.Equal(1, Demo(run).SharedPhotos);
            }
        }
    }
}
