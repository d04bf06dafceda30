using Xunit;

namespace Game.Tests
{
    public class BossTests
    {
        [Fact]
        public void TheLockedBossIsHitAndItsDestructionWinsTheRace()
        {
            GameServer.Player demo;
            // Level 1000|8: the player alone against boss 1 (life 20, lightning and bombs back);
            // the auto-driven kart fires its missiles once the lock-on completes.
            using (PlayerRun run = RaceTests.Race(8, out demo))
            {
                Assert.Matches(@"CarRun_0受到了(Bomb|Lightning)攻击", run.Output);
                Assert.Matches(@"Boss_1\(Clone\)受到了(Missile|Rocket)攻击", run.Output);
                Assert.True(run.ShowUntil("InGameUIManager", "Boss_1(Clone)1 被淘汰", 20), run.Output);
                // Won before the laps ran out: complete, with stars by life left.
                GameServer.Player p = demo;
                Assert.True(p.LevelScores.Find(s => s.LittleLevelID == 8).IsComplete == 1, run.Output);
                Assert.InRange(p.LevelScores.Find(s => s.LittleLevelID == 8).CurrStarNum, 1, 3);
            }
        }
    }
}
