/*
 * Garage tests: buying a car and moving its paint sliders, and a rename that fails because another
 * account's car already has the name. Open is the shared entry point that ExchangeTests and
 * PackageTests use as well. It logs in as the demo account, runs any setUp on the server first,
 * waits for the main screen, sends one click and waits for the named panel. Demo re-reads the demo
 * account from the run's server, and the tests lock the server around reads of that account's
 * state.
 */
using GameServer;
using Xunit;

namespace Game.Tests
{
    public class GarageTests
    {
        /// <summary>
        /// The account is looked up by DemoLoginName on each call, not cached.
        /// </summary>
        static GameServer.Player Demo(PlayerRun run)
        {
            return run.Server.Accounts.Find(Accounts.DemoLoginName);
        }

        // Logs in (after setUp, if any), then opens a panel from the main screen with the click.
        internal static PlayerRun Open(string click, string manager, string panel, System.Action<Server> setUp = null)
        {
            // LoginTests.Login only sends the login clicks, so the main-screen wait that follows
            // is what confirms the login succeeded.
            PlayerRun run = LoginTests.Login("demo123", setUp);
            Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
            run.Send(click);
            // A panel has 5 seconds to open after the click, because the player is already past
            // login by this point.
            Assert.True(run.ShowUntil(manager, "UIMain: " + panel, 5), run.Output);
            return run;
        }

        static PlayerRun OpenGarage(System.Action<Server> setUp = null)
        {
            // Touching the car on the platform opens the garage.
            return Open("click PlatformCarTouchBtn Sound_click CarTouch", "GarageUIManager", "GaragePanel", setUp);
        }

        [Fact]
        public void BuyingACarPutsItInTheGarageForItsGold()
        {
            using (PlayerRun run = OpenGarage())
            {
                // The buy applies to the car shown after the switch to the next car, which is car
                // 1002.
                run.Send("click GarageUIBtn ChangNextCarBtn", "click GarageUIBtn BuyCarBtn");
                // Text 100019, bought; car 1002 costs 20000 gold of the demo's 56000.
                Assert.True(run.ShowUntil("UIReference", "Label: 购买成功。", 10), run.Output);
                // 56000 gold less the 20000 price leaves 36000, on the screen and on the server.
                Assert.True(run.ShowUntil("GarageUIManager", "GoldNum: 36000", 5), run.Output);
                lock (run.Server)
                {
                    Assert.True(Demo(run).Cars.Exists(c => c.RacingCarItemID == 1002));
                    Assert.Equal(36000, Demo(run).Gold);
                }
                // The paint part's sliders follow a drag over their width of 100; the reset centres them. Before
                // the paint part first opens, their labels are empty.
                string nl = System.Environment.NewLine + "  ";
                run.Send("click GarageUIBtn ChangPanelPartBtn Part_4", "wait 1", "drag GarageUIBtn ChangeCarColor_HBtn 20 0");
                Assert.True(run.ShowUntil("GarageUIManager", "Slider_H_Value: 71", 5), run.Output);
                // Dragged 20 again, H goes from 71 to 143; S, dragged by -20 from its label's
                // first value, shows the negative of that.
                run.Send("drag GarageUIBtn ChangeCarColor_HBtn 20 0", "drag GarageUIBtn ChangeCarColor_SBtn -20 0", "drag GarageUIBtn ChangeCarColor_LBtn 20 0");
                Assert.True(run.ShowUntil("GarageUIManager", "Slider_H_Value: 143" + nl + "Slider_S_Value: -143" + nl + "Slider_L_Value: 143", 5), run.Output);
                run.Send("click GarageUIBtn ResetKartColorBtn");
                Assert.True(run.ShowUntil("GarageUIManager", "Slider_H_Value: 0" + nl + "Slider_S_Value: 0" + nl + "Slider_L_Value: 0", 5), run.Output);
            }
        }

        [Fact]
        public void ANameAnotherCarHasFailsOnTheScreenAndKeepsTheCard()
        {
            using (PlayerRun run = OpenGarage(server =>
            {
                GameServer.Goods card = new GameServer.Goods();
                card.GoodsID = 99003;
                card.UniqueID = "rename";
                card.Num = 1;
                server.Accounts.Find(Accounts.DemoLoginName).GoodsBag.Add(card);
                GameServer.Car car = new GameServer.Car();
                car.NickName = "Bolt";
                // An account made before login owns a car named Bolt, so renaming the demo's car
                // to Bolt clashes across accounts.
                server.Accounts.Create("other@example.com", "other123", "other@example.com", string.Empty).Cars.Add(car);
            }))
            {
                run.Send("click GarageUIBtn ChangeCarNameBtn", "input MessageBoxUIManager.MesInputs[0] Bolt", "click MessageBoxUIBtn YesBtn");
                // The stand-in refuses with 10074, name taken; the garage shows text 100254.
                Assert.True(run.ShowUntil("UIReference", "Label: 改名失败。", 10), run.Output);
                // The fail handler's name carries the error code 10074 appended.
                Assert.Contains("On_LS2C_ChangeRacingCarNickNameFail10074", run.Output);
                lock (run.Server)
                {
                    // The failed rename leaves the rename card 99003 in the bag, still with a
                    // count of 1.
                    Assert.Equal(1, Demo(run).GoodsBag.Find(g => g.GoodsID == 99003).Num);
                }
            }
        }
    }
}
