using Xunit;

namespace Game.Tests
{
    public class AccountTests
    {
        [Fact]
        public void RegisterThenGuestLoginCreatesTheRole()
        {
            using (PlayerRun run = new PlayerRun())
            {
                Assert.True(run.ShowUntil("LoginUIManager", "UIMain: NoticePanel", 20), run.Output);
                run.Send("click OperationPanelBtn BackLastPanelBtn");
                Assert.True(run.ShowUntil("LoginUIManager", "UIMain: LoginPanel", 5), run.Output);
                run.Send("click LoginUIBtn ChangPanelPartBtn Part_6", "input LoginUIManager.AccountInput new@example.com",
                    "input LoginUIManager.PasswordInput secret1", "click LoginUIBtn RegisterBtn");
                // Text 100447, the account was created.
                Assert.True(run.ShowUntil("UIReference", "Label: 注册成功。", 20), run.Output);

                // The device is new to this server: its account asks for a role (1834) first.
                run.Send("click LoginUIBtn LoginByLocalBtn");
                // The main screen opens with the new role's daily login award over it.
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: DailyAwardPanel", 30), run.Output);
                Assert.Contains("On_LS2C_UserCreateRoleOK_SendOver", run.Output);
            }
        }
    }
}
