using System.Diagnostics;
using System.Linq;
using System.Threading;
using Xunit;

namespace Game.Tests
{
    public class PracticeTests
    {
        [Fact]
        public void PracticeRace3RunsThroughItsTipsAndFinishesItsTask()
        {
            using (PlayerRun run = new PlayerRun())
            {
                // The practice races drive by the device's tilt (ScenceMain.GetCurRaceInfo), with
                // the gravity panel's buttons.
                GameServer.Player demo = run.Server.Accounts.Find("demo@example.com");
                LoginTests.Login(run, "demo123");
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
                run.Send("click MainUIBtn OpenRaceCenterBtn");
                Assert.True(run.ShowUntil("RaceCenterUIManager", "UIMain: RaceCenterPanel", 10), run.Output);
                run.Send("click RaceCenterUIBtn ChangPanelPartBtn Part_8", "click RaceCenterUIBtn OpenPracticeRaceInfoBtn 3",
                    "click RaceCenterUIBtn RequestRacingBtn");
                Assert.True(run.ShowUntil("InGameUIManager", "RaceTypeMode=PracticeRacing3", 60), run.Output);
                // Each pass drifts, starts the nitro and stops it (a swipe down on the back button)
                // while drifting: the drift tip, the drift-nitro tip and the nitro-over tip in turn.
                run.Send("tilt 1");
                for (int i = 0; i < 10; i++)
                    run.Send("press GravityControllCarUIBtn Drift", "wait 1.5", "press GravityControllCarUIBtn No2", "wait 1",
                        "drag GravityControllCarUIBtn MoveBack 0 -100", "wait 0.3", "release GravityControllCarUIBtn Drift", "wait 2");

                Stopwatch clock = Stopwatch.StartNew();
                while (demo.Tasks.Any(t => t.TaskID == 1093) && clock.Elapsed.TotalSeconds < 150)
                    Thread.Sleep(500);
                Assert.DoesNotContain(demo.Tasks, t => t.TaskID == 1093);
                Assert.True(run.ShowUntil("InGameUIManager", "OverLabel: 练习完成！", 60), run.Output);
            }
        }
    }
}
