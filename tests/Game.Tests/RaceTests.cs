using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Game.Tests
{
    // Races of base level 1000 (table TuituInfo) on map 1: 2 laps against 3 cars (the other players
    // first, AI cars in the slots left), the player's kart on auto-drive.
    public class RaceTests
    {
        [Fact]
        public void CareerRaceIsCommittedAndItsSettlementShown()
        {
            GameServer.Player demo;
            // Level 1000|0, stars by rank 3|2|1.
            using (PlayerRun run = Race(0, out demo))
            {
                Assert.True(demo.LevelScores[0].IsComplete == 1, run.Output);
                Assert.Equal(98, demo.ActionForce);
                // The auto-driven player finishes in the first three: at least one star and its gold.
                int stars = demo.LevelScores[0].CurrStarNum;
                Assert.InRange(stars, 1, 3);
                Assert.Equal(56000 + 100 * stars, demo.Gold);
                Assert.Contains(demo.LevelScores, level => level.LittleLevelID == 1);
                Assert.True(run.ShowUntil("InGameUIManager", "Num: " + 100 * stars, 20), run.Output);
                Assert.Contains("Num: " + 10 * stars, run.Output);
                // The rival (user 10002) races in one slot, AI cars in the rest; the settlement names it.
                Assert.Contains("Ranklist Add Rival", run.Output);
                Assert.Contains("没有匹配到玩家赛车", run.Output);
                Assert.True(run.ShowUntil("InGameUIManager", "PlayerName: Rival", 60), run.Output);
                Assert.Contains("UserID: (10002)", run.Output);
                // Back in the race centre, the rank of the opened level 1000|2 (average speed on map 1) holds the player.
                run.Send("click InGameUIBtn BackGame");
                Assert.True(run.ShowUntil("RaceCenterUIManager", "CareerLevelTotalStars: " + stars, 30), run.Output);
                run.Send("click RaceCenterUIBtn OpenPart_2_LittleLevelBtn 1000", "wait 1", "click RaceCenterUIBtn OpenLittleLevelInfoBtn 2",
                    "wait 1", "click RaceCenterUIBtn ChangRaceInfoPartBtn Part_2");
                Assert.True(run.ShowUntil("RaceCenterUIManager", "Km/h" + System.Environment.NewLine + "  RankNum: No.1", 10), run.Output);
                Assert.Matches(@"PlayerName: Demo\s+RankGrade: \d+Km/h\s+RankNum: No\.1\s+UserID: \(10001\)", run.Output);
            }
        }

        [Fact]
        public void ItemsHitOtherCarsAndARaceOutOfTimeIsLost()
        {
            GameServer.Player demo;
            // Level 1000|1: item boxes on the loop, and the stars only for 2 laps within 20 s,
            // which the karts here cannot do.
            using (PlayerRun run = Race(1, out demo))
            {
                // A box was picked up, and an attack item one car fired hit another car.
                Assert.Contains("被获得", run.Output);
                var fired = Regex.Matches(run.Output, @"^(\w+)释放了:(\w+)", RegexOptions.Multiline).Cast<Match>();
                var hits = Regex.Matches(run.Output, @"^(\w+)受到了(\w+)攻击", RegexOptions.Multiline).Cast<Match>();
                Assert.Contains(hits, hit => hit.Groups[2].Value != "Shield" && hit.Groups[2].Value != "Nitro"
                    && fired.Any(f => f.Groups[2].Value == hit.Groups[2].Value && f.Groups[1].Value != hit.Groups[1].Value));
                // Lost: committed as not complete, no stars, no awards.
                Assert.True(demo.LevelScores[1].IsComplete == 0, run.Output);
                Assert.Equal(0, demo.LevelScores[1].CurrStarNum);
                Assert.Equal(56000, demo.Gold);
            }
        }

        [Fact]
        public void RaceExperienceRaisesThePlayersLevel()
        {
            GameServer.Player demo;
            // At level 3 the demo's 340 experience is past the 300 that raises it; the race's
            // experience (10 to 30) raises it to 4.
            using (PlayerRun run = Race(0, out demo, "--level 3"))
            {
                // Back from the settlement, the player's bar shows the new level.
                run.Send("click InGameUIBtn BackGame");
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "PlayerLevel: 4", 20), run.Output);
            }
        }

        [Fact]
        public void BombRaceKnocksOutTheLastCars()
        {
            GameServer.Player demo;
            // Level 1000|4: a bomb race; every 6 s the last car's bomb goes off.
            using (PlayerRun run = Race(4, out demo))
                Assert.Matches(@"AICar_\d+ 被淘汰", run.Output);
        }

        [Fact]
        public void TimeAttackKnocksOutTheCarsOutOfTime()
        {
            GameServer.Player demo;
            // Level 1000|5: 14 s to start with and 14 s more per lap, which only the player's
            // faster kart makes.
            using (PlayerRun run = Race(5, out demo))
                Assert.Matches(@"AICar_\d+ 被淘汰", run.Output);
        }

        // Logs in with the levels 1000|1 to 1000|little open (as won levels open them in turn),
        // races the last from the race centre (base level 1000, its level row, the level's race
        // button) and waits until the result is committed. settings: PlayerRun's.
        internal static PlayerRun Race(int little, out GameServer.Player demo, params string[] settings)
        {
            PlayerRun run = new PlayerRun(settings);
            demo = run.Server.Accounts.Find("demo@example.com");
            try
            {
                lock (run.Server)
                {
                    for (int i = 1; i <= little; i++)
                        GameServer.Race.Open(demo, 1000, i, 1);
                }
                LoginTests.Login(run, "demo123");
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
                run.Send("click MainUIBtn OpenRaceCenterBtn");
                Assert.True(run.ShowUntil("RaceCenterUIManager", "UIMain: RaceCenterPanel", 10), run.Output);
                run.Send("click RaceCenterUIBtn OpenPart_2_LittleLevelBtn 1000", "wait 1", "click RaceCenterUIBtn OpenLittleLevelInfoBtn " + little,
                    "wait 1", "click RaceCenterUIBtn RequestRacingBtn");
                GameServer.Player p = demo;
                int level = p.LevelScores.Count - 1;
                Stopwatch clock = Stopwatch.StartNew();
                while (!(p.LevelScores[level].TotalPlayTimes == 1 && p.RacingLevel == null) && clock.Elapsed.TotalSeconds < 150)
                    Thread.Sleep(500);
                Assert.True(p.RacingLevel == null && p.LevelScores[level].TotalPlayTimes == 1, run.Output);
                return run;
            }
            catch
            {
                run.Dispose();
                throw;
            }
        }
    }
}
