using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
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
                WaitCommitted(demo, 0);
                Assert.True(demo.RacingLevel == null && demo.LevelScores[0].IsComplete == 1, run.Output);
                Assert.Equal(98, demo.ActionForce);
                // The auto-driven player finishes in the first three: at least one star and its gold.
                int stars = demo.LevelScores[0].CurrStarNum;
                Assert.InRange(stars, 1, 3);
                Assert.Equal(56000 + 100 * stars, demo.Gold);
                Assert.Contains(demo.LevelScores, level => level.LittleLevelID == 1);
                Assert.True(run.ShowUntil("InGameUIManager", "Num: " + 100 * stars, 20), run.Output);
                Assert.Contains("Num: " + 10 * stars, run.Output);
            }
        }

        [Fact]
        public void ItemsHitOtherCarsAndARaceOutOfTimeIsLost()
        {
            PlayerRun run = new PlayerRun();
            GameServer.Player demo = run.Server.Accounts.Find("demo@example.com");
            // Level 1000|1 (TuituInfo), opened as a won first level opens it: item boxes on the
            // loop, and the stars only for 2 laps within 20 s, which the karts here cannot do.
            lock (run.Server)
                GameServer.Race.Open(demo, 1000, 1, 1);
            using (LoginTests.Login(run, "demo123"))
            {
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
                run.Send("click MainUIBtn OpenRaceCenterBtn");
                Assert.True(run.ShowUntil("RaceCenterUIManager", "UIMain: RaceCenterPanel", 10), run.Output);
                run.Send("click RaceCenterUIBtn OpenCarLittleLevelBtn 1000|1", "click RaceCenterUIBtn RequestRacingBtn");
                WaitCommitted(demo, 1);

                // A box was picked up, and an attack item one car fired hit another car.
                Assert.Contains("被获得", run.Output);
                var fired = Regex.Matches(run.Output, @"^(\w+)释放了:(\w+)", RegexOptions.Multiline).Cast<Match>();
                var hits = Regex.Matches(run.Output, @"^(\w+)受到了(\w+)攻击", RegexOptions.Multiline).Cast<Match>();
                Assert.Contains(hits, hit => hit.Groups[2].Value != "Shield" && hit.Groups[2].Value != "Nitro"
                    && fired.Any(f => f.Groups[2].Value == hit.Groups[2].Value && f.Groups[1].Value != hit.Groups[1].Value));
                // Lost: committed as not complete, no stars, no awards.
                Assert.True(demo.RacingLevel == null && demo.LevelScores[1].IsComplete == 0, run.Output);
                Assert.Equal(0, demo.LevelScores[1].CurrStarNum);
                Assert.Equal(56000, demo.Gold);
            }
        }

        [Fact]
        public void BombRaceKnocksOutTheLastCars()
        {
            PlayerRun run = new PlayerRun();
            GameServer.Player demo = run.Server.Accounts.Find("demo@example.com");
            // Level 1000|4 (TuituInfo): a bomb race; every 6 s the last car's bomb goes off.
            lock (run.Server)
                GameServer.Race.Open(demo, 1000, 4, 1);
            using (LoginTests.Login(run, "demo123"))
            {
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
                run.Send("click MainUIBtn OpenRaceCenterBtn");
                Assert.True(run.ShowUntil("RaceCenterUIManager", "UIMain: RaceCenterPanel", 10), run.Output);
                run.Send("click RaceCenterUIBtn OpenCarLittleLevelBtn 1000|4", "click RaceCenterUIBtn RequestRacingBtn");
                WaitCommitted(demo, 1);

                // A knocked-out AI car, and the race still committed.
                Assert.Matches(@"AICar_\d+ 被淘汰", run.Output);
                Assert.True(demo.RacingLevel == null && demo.LevelScores[1].TotalPlayTimes == 1, run.Output);
            }
        }

        static void WaitCommitted(GameServer.Player p, int level)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!(p.LevelScores[level].TotalPlayTimes == 1 && p.RacingLevel == null) && clock.Elapsed.TotalSeconds < 150)
                Thread.Sleep(500);
        }
    }
}
