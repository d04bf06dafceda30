/*
 * Tests raids and duels against the rival's home. Each test starts a PlayerRun, may change the
 * server's player records directly, drives the client with scripted commands through VisitRival,
 * then checks both the client's output and the server's records. Server values are read or written
 * inside lock (run.Server) once the client is running.
 */
using System;
using GameServer;
using Xunit;

namespace Game.Tests
{
    public class PvpTests
    {
        // Logs in as the demo player and visits the rival's home, where the raid starts: the friends
        // screen's search finds the rival, whose portrait opens the info with its visit button.
        static PlayerRun VisitRival(PlayerRun run)
        {
            // The login starts on the notice panel, so the back button closes it before the
            // account fields are filled.
            Assert.True(run.ShowUntil("LoginUIManager", "UIMain: NoticePanel", 20), run.Output);
            run.Send("click OperationPanelBtn BackLastPanelBtn",
                "input LoginUIManager.AccountInput " + Accounts.DemoLoginName, "input LoginUIManager.PasswordInput " + Accounts.DemoPassword,
                "click LoginUIBtn LoginByAccountBtn");
            Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
            // The rival's UserID comes from the server's account, so the search input and the
            // later button commands all use the same id.
            string id = Rival(run).UserID.ToString();
            run.Send("click MainUIBtn OpenFriendsPanelBtn", "wait 2", "click FriendsUIBtn ChangeToSearchPartBtn",
                "input FriendsUIManager.FriendApplyID " + id, "click FriendsUIBtn SearchPlayerInfoBtn");
            // The id must show in the search result before the portrait button for that id can be
            // clicked.
            Assert.True(run.ShowUntil("FriendsUIManager", "UserID: (" + id + ")", 20), run.Output);
            run.Send("click PlayerInfoUIBtn ShowOtherInfoBtn " + id);
            Assert.True(run.ShowUntil("RoleInfoUIManager", "UserName: Rival", 20), run.Output);
            run.Send("click FriendsUIBtn VisitFriendBtn " + id);
            Assert.True(run.ShowUntil("MainUIManager", "part OtherHomeBtns open", 10), run.Output);
            return run;
        }

        static void Raid(PlayerRun run)
        {
            // The raid button opens a confirmation box; the one-second wait lets it appear before
            // yes is clicked.
            run.Send("click MainUIBtn RobWithOwnerBtn", "wait 1", "click MessageBoxUIBtn YesBtn");
        }

        /// <summary>
        /// Looks the rival up again on each call, so every assertion reads the server's current
        /// record.
        /// </summary>
        static GameServer.Player Rival(PlayerRun run)
        {
            return run.Server.Accounts.Find(Pvp.RivalLoginName);
        }

        [Fact]
        public void WonRaidMovesGoldFromTheRivalsGoldBag()
        {
            using (PlayerRun run = new PlayerRun())
            {
                GameServer.Player demo = run.Server.Accounts.Find(Accounts.DemoLoginName);
                // A car of many stars destroys the rival's car with its first attack.
                demo.Cars[0].StarLevel = 20;
                // Level title 2 adds 2 to the demo's defence only.
                demo.HasCarLevelTitle = 2;
                Raid(VisitRival(run));
                Assert.True(run.ShowUntil("PVPUIManager", "UIMain: PVPPanel", 10), run.Output);
                Assert.True(run.ShowUntil("PVPUIManager", "DefendNumLabel: 7\n  NameLable: Rival", 10), run.Output);
                Assert.Contains("AttackNumLabel: 5\n  DefendNumLabel: 5", run.Output);
                // Text 110201: the raid is won; the box shows the gold taken.
                Assert.True(run.ShowUntil("MessageBoxUIManager", "GetGoodsLabel: 抢夺成功！", 60), run.Output);
                Assert.Contains("Num: x400", run.Output);
                // The lock keeps these reads from mixing with changes made under the same lock.
                lock (run.Server)
                {
                    // Worked numbers: the demo starts with 56000 gold and the rival's bag with 800
                    // (as the refused raid shows). Half of the bag moves: 56000 + 400 = 56400,
                    // leaving 400. One free fight is used, so 5 becomes 4.
                    Assert.Equal(56400, demo.Gold);
                    Assert.Equal(400, Rival(run).GoldBag);
                    Assert.True(Rival(run).ProtectEndTime > DateTime.Now);
                    Assert.Equal(4, demo.FightFreeTimes);
                }
                run.Send("click MessageBoxUIBtn CenterYesBtn");
                Assert.True(run.ShowUntil("MessageBoxUIManager", "UIMain: MainPanel; MessageBoxUIManager closed", 10), run.Output);
                // After the box closes, the player bar shows the new gold.
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "label: 56400", 5), run.Output);
            }
        }

        [Fact]
        public void ADuelWithTheOnlyCarCalledInAsksToParkOne()
        {
            using (PlayerRun run = new PlayerRun())
            {
                // With the demo's car hidden, the duel request has no shown car to use.
                run.Server.Accounts.Find(Accounts.DemoLoginName).Cars[0].IsShow = false;
                VisitRival(run).Send("click MainUIBtn PremierFreindsBtn", "wait 1", "click MessageBoxUIBtn YesBtn");
                // Text 100458.
                Assert.True(run.ShowUntil("UIReference", "Label: 请先停放一辆赛车。", 10), run.Output);
                Assert.DoesNotContain("UIMain: PVPPanel", run.Output);
            }
        }

        [Fact]
        public void RaidOnAProtectedHomeIsRefused()
        {
            using (PlayerRun run = new PlayerRun())
            {
                GameServer.Player demo = run.Server.Accounts.Find(Accounts.DemoLoginName);
                VisitRival(run);
                // The rival's protection begins after the visit, as when another player raids it.
                lock (run.Server)
                {
                    // Set after the visit so the rival's home still opens normally. The lock is
                    // needed because the server is already running.
                    Rival(run).ProtectEndTime = DateTime.Now.AddHours(1);
                }
                Raid(run);
                Assert.True(run.ShowUntil("MainUIManager", "On_LS2C_AskRobFail " + Pvp.ERR_PROTECTED, 10), run.Output);
                Assert.DoesNotContain("UIMain: PVPPanel", run.Output);
                lock (run.Server)
                {
                    // The starting values are unchanged: no gold moved and no free fight was used.
                    Assert.Equal(56000, demo.Gold);
                    Assert.Equal(800, Rival(run).GoldBag);
                    Assert.Equal(5, demo.FightFreeTimes);
                }
            }
        }
    }
}
