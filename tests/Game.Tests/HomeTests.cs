/*
 * Home-screen tests. One calls a car in from its spot and parks it again; the other upgrades the
 * gold bag. The car object is read from the server's account, and its flags are read again under
 * the server lock after each step, so they show what the server applied.
 */
using GameServer;
using Xunit;

namespace Game.Tests
{
    public class HomeTests
    {
        [Fact]
        public void ACarCalledInFromItsSpotCanBeParkedAgain()
        {
            using (PlayerRun run = LoginTests.Login("demo123"))
            {
                // The first car of the demo account is the one called in and parked again.
                GameServer.Car car = run.Server.Accounts.Find(Accounts.DemoLoginName).Cars[0];
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
                run.Send("click PlayerInfoUIBtn ShowRoleInfoBtn", "click RoleInfoUIBtn ChangPanelPartBtn Part_3",
                    "click RoleInfoUIBtn CallInCarrBtn " + car.UserCarID);
                // Text 100163, call in, turns into the park button.
                Assert.True(run.ShowUntil("RoleInfoUIManager", "BtnLabel: 停放", 10), run.Output);
                lock (run.Server)
                    Assert.False(car.IsShow);
                run.Send("click OperationPanelBtn BackLastPanelBtn", "click PlatformCarTouchBtn Sound_click Park1",
                    "click RoleInfoUIBtn ReleaseCarBtn " + car.UserCarID);
                // The touched spot is asked for; the second reply parks the car there.
                Assert.True(run.ShowUntil("RoleInfoUIManager", "Park1:OnTouch:1", 10), run.Output);
                // Waits up to 10 seconds for the show-and-unshow OK reply to appear twice: Split
                // gives one more part than there are matches, so fewer than 3 parts means fewer
                // than two replies.
                for (int i = 0; i < 10 && run.Output.Split("On_LS2C_ShowAndUnShowCarOK").Length < 3; i++)
                    System.Threading.Thread.Sleep(1000);
                lock (run.Server)
                {
                    Assert.True(car.IsShow);
                    // Touching spot Park1 parks the car with ParkingID 1.
                    Assert.Equal(1, car.ParkingID);
                }
            }
        }

        [Fact]
        public void UpgradingTheGoldBagTakesItsPrice()
        {
            // 600000 gold is set on the server before login, enough to cover the upgrade.
            using (PlayerRun run = LoginTests.Login("demo123", server => server.Accounts.Find(Accounts.DemoLoginName).Gold = 600000))
            {
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
                run.Send("click PlatformCarTouchBtn Sound_click ChestTF", "click MessageBoxUIBtn YesBtn");
                // The gold label drops from 600000 to 100000, so the upgrade cost 500000.
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "label: 100000", 10), run.Output);
                lock (run.Server)
                    Assert.Equal(2, run.Server.Accounts.Find(Accounts.DemoLoginName).GoldBagLvl);
            }
        }
    }
}
