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
                // Touch control: a tap on the nitro button starts it and the next tap stops it.
                GameServer.Player demo = run.Server.Accounts.Find("demo@example.com");
                demo.OperType = protocol.EnumGameOperType.EGOT_PressKey;
                LoginTests.Login(run, "demo123");
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
                run.Send("click MainUIBtn OpenRaceCenterBtn", "wait 1", "click RaceCenterUIBtn OpenPracticeRaceInfoBtn 3",
                    "click RaceCenterUIBtn RequestRacingBtn");
                Assert.True(run.ShowUntil("InGameUIManager", "RaceTypeMode=PracticeRacing3", 60), run.Output);
                // Each pass drifts, starts the nitro and stops it while drifting: the drift tip,
                // the drift-nitro tip and the nitro-over tip in turn.
                run.Send("press TouchControllCarUIBtn Right");
                for (int i = 0; i < 10; i++)
                    run.Send("press TouchControllCarUIBtn Drift", "wait 0.6", "click TouchControllCarUIBtn No2", "wait 0.5",
                        "click TouchControllCarUIBtn No2", "wait 0.3", "release TouchControllCarUIBtn Drift", "wait 1.5");

                Stopwatch clock = Stopwatch.StartNew();
                while (demo.Tasks.Any(t => t.TaskID == 1093) && clock.Elapsed.TotalSeconds < 150)
                    Thread.Sleep(500);
                Assert.DoesNotContain(demo.Tasks, t => t.TaskID == 1093);
                Assert.True(run.ShowUntil("InGameUIManager", "OverLabel: 练习完成！", 60), run.Output);
            }
        }
    }
}
