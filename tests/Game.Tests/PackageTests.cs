using GameServer;
using Xunit;

namespace Game.Tests
{
    public class PackageTests
    {
        [Fact]
        public void FittingAPartMovesItFromTheBagOntoTheCar()
        {
            GameServer.Goods wheel = new GameServer.Goods();
            wheel.GoodsID = 3001;
            wheel.UniqueID = "wheel";
            wheel.Num = 1;
            using (PlayerRun run = LoginTests.Login("demo123", server => server.Accounts.Find(Accounts.DemoLoginName).GoodsBag.Add(wheel)))
            {
                GameServer.Player demo = run.Server.Accounts.Find(Accounts.DemoLoginName);
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
                run.Send("click MainUIBtn OpenPackagePanelBtn");
                Assert.True(run.ShowUntil("PackageUIManager", "UIMain: PackagePanel", 5), run.Output);
                run.Send("click PackageUIBtn CarAssembleEquipBtn wheel");
                Assert.True(run.ShowUntil("PackageUIManager", "On_LS2C_CarAssembleEquipOK", 10), run.Output);
                lock (run.Server)
                {
                    Assert.Empty(demo.GoodsBag);
                    Assert.Equal("wheel", demo.Cars[0].Equips[0].UniqueID);
                }
            }
        }
    }
}
