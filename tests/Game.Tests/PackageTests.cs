/*
 * Package tests: fitting a part onto a car, selling a part, and opening a chest. OpenWith puts one
 * goods into the demo's bag through setUp before login, and then opens a panel through
 * GarageTests.Open. OpenPartsView builds on it with wheel 3001, whose unique id is wheel, and
 * clicks from the race centre through the car choice to the package's wheel part. The two part
 * tests start from that view, and the server state is then read under the server lock.
 */
using GameServer;
using protocol;
using Xunit;

namespace Game.Tests
{
    public class PackageTests
    {
        // Logs in with one goods in the bag and opens a panel with the click.
        static PlayerRun OpenWith(int goodsid, string uniqueid, string click, string manager, string panel)
        {
            // Each goods is made with a count of 1, so using or fitting it empties the bag of it.
            GameServer.Goods goods = new GameServer.Goods();
            goods.GoodsID = goodsid;
            goods.UniqueID = uniqueid;
            goods.Num = 1;
            return GarageTests.Open(click, manager, panel, server => server.Accounts.Find(Accounts.DemoLoginName).GoodsBag.Add(goods));
        }

        // With wheel 3001 in the bag: level 1000|0's info opens the garage's car choice, whose wheel hole
        // opens the package's wheel part.
        static PlayerRun OpenPartsView()
        {
            // The race centre panel has to open first, because the clicks that follow work from
            // it.
            PlayerRun run = OpenWith(3001, "wheel", "click MainUIBtn OpenRaceCenterBtn", "RaceCenterUIManager", "RaceCenterPanel");
            run.Send("click RaceCenterUIBtn OpenPart_2_LittleLevelBtn 1000", "wait 1", "click RaceCenterUIBtn OpenLittleLevelInfoBtn 0",
                "wait 1", "click GarageUIBtn OpenPart_5ChoseCarBtn", "wait 1", "click GarageUIBtn OpenEquipPartBtn EEP_Wheel");
            // The wheel part is open only once PanelPart_3 shows, and the fit and sell clicks need
            // it.
            Assert.True(run.ShowUntil("PackageUIManager", "part PanelPart_3 open", 10), run.Output);
            return run;
        }

        [Fact]
        public void FittingAPartMovesItFromTheBagOntoTheCar()
        {
            using (PlayerRun run = OpenPartsView())
            {
                GameServer.Player demo = run.Server.Accounts.Find(Accounts.DemoLoginName);
                run.Send("click PackageUIBtn CarAssembleEquipBtn wheel");
                Assert.True(run.ShowUntil("PackageUIManager", "On_LS2C_CarAssembleEquipOK", 10), run.Output);
                lock (run.Server)
                {
                    // The bag is empty because its only goods, the wheel, is now on the car.
                    Assert.Empty(demo.GoodsBag);
                    // The wheel shows up as the first equip on the demo's first car, matched by
                    // its unique id.
                    Assert.Equal("wheel", demo.Cars[0].Equips[0].UniqueID);
                }
            }
        }

        [Fact]
        public void APartIsSoldInThePartsView()
        {
            using (PlayerRun run = OpenPartsView())
            {
                run.Send("click PackageUIBtn EnterSellModeBtn", "click PackageUIBtn RecoveryEquipBtn wheel");
                // The confirm box names the sell price of 50 gold before anything is sold.
                Assert.True(run.ShowUntil("MessageBoxUIManager", "MesTextLabel: 以50金币出售赛车轮胎吗？", 10), run.Output);
                run.Send("click MessageBoxUIBtn YesBtn");
                Assert.True(run.ShowUntil("UIReference", "Label: 已出售。", 10), run.Output);
                run.Send("click OperationPanelBtn BackLastPanelBtn");
                // 56000 gold plus the 50 from the sale makes 56050, shown once back in the garage.
                Assert.True(run.ShowUntil("GarageUIManager", "GoldNum: 56050", 10), run.Output);
            }
        }

        [Fact]
        public void OpeningAChestShowsItsGoldAndPart()
        {
            // The chest 91001 is the only goods in the bag, and it is used from the package panel.
            using (PlayerRun run = OpenWith(91001, "chest", "click MainUIBtn OpenPackagePanelBtn", "PackageUIManager", "PackagePanel"))
            {
                run.Send("click PackageUIBtn UseGoodsBtn 91001");
                Assert.True(run.ShowUntil("MessageBoxUIManager", "GetGoodsLabel: 获得：", 10), run.Output);
                lock (run.Server)
                {
                    GameServer.Player demo = run.Server.Accounts.Find(Accounts.DemoLoginName);
                    // Ten times the chest's sell price of 10.
                    Assert.Equal(56100, demo.Gold);
                    // Assert.Single shows that the chest was used up, leaving exactly one goods,
                    // and that goods is an equip part.
                    Assert.Equal(EnumGoodsClass.EGC_EquipParts, Mall.GoodsInfo(Assert.Single(demo.GoodsBag)).C_GoodsClass);
                }
            }
        }
    }
}
