using Xunit;

namespace Game.Tests
{
    public class RewardCenterTests
    {
        [Fact]
        public void ChampionshipAwardIsAcceptedOnce()
        {
            using (PlayerRun run = LoginTests.Login("demo123"))
            {
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
                run.Send("click MainUIBtn OpenRewardCenterPaneBtn");
                // The demo's award for first place in tournament 1000 (text 100185).
                Assert.True(run.ShowUntil("RewardCenterUIManager", "第1名", 10), run.Output);
                run.Send("click RewardCenterUIBtn AcceptChampionshipsAwardBtn 1000");
                Assert.True(run.ShowUntil("UIReference", "Label: 奖励已领取。", 10), run.Output);
                GameServer.Player demo = run.Server.Accounts.Find(GameServer.Accounts.DemoLoginName);
                // First place: the tournament table's first gold and experience awards.
                Assert.Equal(56100, demo.Gold);
                Assert.Equal(350, demo.Exp);
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "label: 56100", 10), run.Output);
                // Accepted: the award leaves the list, so it cannot be claimed twice.
                run.Send("click MessageBoxUIBtn CenterYesBtn");
                Assert.True(run.ShowUntil("RewardCenterUIManager", "Part_1Page: 1/0", 10), run.Output);
            }
        }
    }
}
