using System.Diagnostics;
using System.Threading;
using Xunit;

namespace Game.Tests
{
    public class RaceTests
    {
        [Fact]
        public void CareerRaceIsCommittedAndItsSettlementShown()
        {
            using (PlayerRun run = LoginTests.Login("demo123"))
            {
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
                run.Send("click MainUIBtn OpenRaceCenterBtn");
                Assert.True(run.ShowUntil("RaceCenterUIManager", "UIMain: RaceCenterPanel", 10), run.Output);
                // Level 1000|0 (table TuituInfo): 2 laps against 3 AI cars, stars by rank 3|2|1.
                run.Send("click RaceCenterUIBtn OpenCarLittleLevelBtn 1000|0", "click RaceCenterUIBtn RequestRacingBtn");

                GameServer.Player demo = run.Server.Accounts.Find("demo@example.com");
                Stopwatch clock = Stopwatch.StartNew();
                while (!(demo.LevelScores[0].TotalPlayTimes == 1 && demo.RacingLevel == null) && clock.Elapsed.TotalSeconds < 150)
                    Thread.Sleep(500);
                Assert.True(demo.RacingLevel == null && demo.LevelScores[0].IsComplete == 1, run.Output);
                Assert.Equal(98, demo.ActionForce);
                // The auto-driven player finishes in the first three: at least one star and its gold.
                int stars = demo.LevelScores[0].CurrStarNum;
                Assert.InRange(stars, 1, 3);
                Assert.Equal(56000 + 100 * stars, demo.Gold);
                Assert.Equal(2, demo.LevelScores.Count);
                Assert.True(run.ShowUntil("InGameUIManager", "Num: " + 100 * stars, 20), run.Output);
                Assert.Contains("Num: " + 10 * stars, run.Output);
            }
        }
    }
}
