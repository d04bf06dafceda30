using System.Diagnostics;
using System.Threading;
using Xunit;

namespace Game.Tests
{
    public class TournamentTests
    {
        [Fact]
        public void TournamentEntryBuysActionForceAndPlaysThenIsCommitted()
        {
            PlayerRun run = new PlayerRun();
            // Before the login: too little action force, and tournament 1000's three plays used.
            GameServer.Player demo = run.Server.Accounts.Find("demo@example.com");
            demo.ActionForce = 1;
            demo.ChampionshipsRacedTimes[1000] = 3;
            using (LoginTests.Login(run, "demo123"))
            {
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
                run.Send("click MainUIBtn OpenRaceCenterBtn", "wait 1", "click RaceCenterUIBtn ChangPanelPartBtn Part_3", "wait 1",
                    "click RaceCenterUIBtn OpenTournamentInfoBtn 1000", "wait 1");
                // Each refusal opens its message box (cancel and yes); yes buys, then the next request goes on.
                run.Send("click RaceCenterUIBtn RequestRacingBtn");
                Assert.True(run.ShowUntil("MessageBoxUIManager", "MesTextLabel: 体力不足", 10), run.Output);
                run.Send("click MessageBoxUIBtn YesBtn");
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "label: 100/100", 10), run.Output);
                run.Send("click RaceCenterUIBtn RequestRacingBtn");
                Assert.True(run.ShowUntil("MessageBoxUIManager", "MesTextLabel: 次数已用完", 10), run.Output);
                run.Send("click MessageBoxUIBtn YesBtn");
                // The race centre shows the cash both purchases left.
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "label: 1196", 20), run.Output);
                run.Send("click RaceCenterUIBtn RequestRacingBtn");

                Stopwatch clock = Stopwatch.StartNew();
                while (!demo.ChampionshipsBest.ContainsKey(1000) && clock.Elapsed.TotalSeconds < 150)
                    Thread.Sleep(500);
                // Action force filled to 100 less the race's 2; the plays reset, one used; 2 + 2 cash.
                Assert.True(demo.ChampionshipsBest.ContainsKey(1000), run.Output);
                Assert.Equal(98, demo.ActionForce);
                Assert.Equal(1, demo.ChampionshipsRacedTimes[1000]);
                Assert.Equal(1196, demo.Cash);
                Assert.Null(demo.RacingEntry);
                // PtTournamentInfo 1000: stars by rank 3|2|1, 100 gold a star.
                int gold = demo.Gold - 56000;
                Assert.InRange(gold, 100, 300);
                Assert.True(run.ShowUntil("InGameUIManager", "Num: " + gold, 20), run.Output);
            }
        }
    }
}
