/*
 * Logs in the demo player, claims the first task's award from the task panel, and checks the
 * server's gold, experience and task list along with the gold label the client shows.
 */
using Xunit;

namespace Game.Tests
{
    public class TasksTests
    {
        [Fact]
        public void FinishedTaskGivesItsRewardAndLeavesTheList()
        {
            using (PlayerRun run = LoginTests.Login("demo123"))
            {
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
                run.Send("click MainUIBtn OpenTaskPaneBtn");
                // The demo's first task is finished: its row offers the claim (text 100079).
                Assert.True(run.ShowUntil("TaskUIManager", "BtnLabel: 领取", 10), run.Output);
                run.Send("click TaskUIBtn TakeTaskAwardBtn 1");
                // The shown total of 5 is waited for before the server is read, so the claim has
                // been handled by then.
                Assert.True(run.ShowUntil("TaskUIManager", "任务总数：5", 10), run.Output);
                GameServer.Player demo = run.Server.Accounts.Find(GameServer.Accounts.DemoLoginName);
                // Task 1 of the task award table: 500 gold and 50 experience.
                Assert.Equal(56500, demo.Gold);
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "label: 56500", 10), run.Output);
                // 390 is the demo's 340 experience plus the task's 50.
                Assert.Equal(390, demo.Exp);
                Assert.DoesNotContain(demo.Tasks, t => t.TaskID == 1);
            }
        }
    }
}
