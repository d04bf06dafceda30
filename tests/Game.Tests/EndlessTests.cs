using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Game.Tests
{
    public class EndlessTests
    {
        [Fact]
        public void EndlessRaceCountsItsGoldAndEndsWhenItsTimeIsOut()
        {
            // The endless race opens at level 99 (GameDefine.ENDLESSRACE_UNLOCK).
            PlayerRun run = new PlayerRun("--level 99");
            using (LoginTests.Login(run, "demo123"))
            {
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
                run.Send("click MainUIBtn OpenRaceCenterBtn", "wait 1", "click RaceCenterUIBtn OpenEndlessRacingBtn");
                // The auto-driven kart runs over a row of gold on the generated track (10 gold a piece);
                // a row of five can pass between two looks, so any count above 0 will do.
                for (int i = 0; i < 60 && !Regex.IsMatch(run.Output, @"GoldsCount: [1-9]"); i++)
                {
                    run.Send("show InGameUIManager");
                    Thread.Sleep(1000);
                }
                Assert.Matches(@"GoldsCount: [1-9]", run.Output);
                // Driven by hand and steered hard to one side (the tilt), it leaves the road and its
                // time runs out.
                run.Send("click InGameUIBtn AutoDrive", "tilt 1");
                Assert.True(run.ShowUntil("InGameUIManager", "被淘汰", 90), run.Output);
                Assert.True(run.ShowUntil("InGameUIManager", "PlayerName: Demo", 15), run.Output);
            }
        }
    }
}
