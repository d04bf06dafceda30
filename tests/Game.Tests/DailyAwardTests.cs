/*
 * Checks the first-day award for a new guest role: the player logs in as a new device, takes the
 * award, and the gold is checked both on the server and on the main screen.
 */
using System.Linq;
using Xunit;

namespace Game.Tests
{
    public class DailyAwardTests
    {
        // A new device's guest login; its new role's first day brings the daily award.
        internal static PlayerRun GuestLogin(PlayerRun run)
        {
            // The notice panel shows first after start, and it must be closed back to the login
            // panel before the local login click can land.
            Assert.True(run.ShowUntil("LoginUIManager", "UIMain: NoticePanel", 20), run.Output);
            run.Send("click OperationPanelBtn BackLastPanelBtn");
            Assert.True(run.ShowUntil("LoginUIManager", "UIMain: LoginPanel", 5), run.Output);
            run.Send("click LoginUIBtn LoginByLocalBtn");
            // The run is returned for use in a using block; the helper does not wait for the login
            // to finish.
            return run;
        }

        [Fact]
        public void DailyAwardOpensAfterLoginAndIsPaid()
        {
            using (PlayerRun run = GuestLogin(new PlayerRun()))
            {
                Assert.True(run.ShowUntil("DailyAwardUIManager", "UIMain: DailyAwardPanel; DailyAwardUIManager open", 30), run.Output);
                run.Send("click DailyAwardBtn TakeDailyAward");
                // The award box over the main screen: 100 gold for the first day.
                Assert.True(run.ShowUntil("MessageBoxUIManager", "Num: x100", 10), run.Output);
                Assert.Contains("UIMain: MainPanel; MessageBoxUIManager open", run.Output);
                // The guest is read as the last account in the server's list.
                GameServer.Player guest = run.Server.Accounts.All.Last();
                // The award box shows 100 gold, so the new role had 2000 gold before the award:
                // 2000 + 100 = 2100.
                Assert.Equal(2100, guest.Gold);
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "label: 2100", 10), run.Output);
            }
        }
    }
}
