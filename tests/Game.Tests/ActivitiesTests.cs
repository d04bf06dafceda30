using Xunit;

namespace Game.Tests
{
    public class ActivitiesTests
    {
        [Fact]
        public void TaskScreenClaimsEachActivityOnce()
        {
            using (PlayerRun run = LoginTests.Login("demo123"))
            using (PlayerRun guest = new PlayerRun(run))
            {
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
                // A new player takes the demo player's invite code (its user number).
                guest.Login(null, null);
                guest.Send("click MainUIBtn OpenFriendsPanelBtn", "wait 2", "click FriendsUIBtn ChangPanelPartBtn Part_5",
                    "input FriendsUIManager.CodeInput 10001", "click FriendsUIBtn SetInviteCodeBtn");
                Assert.True(guest.ShowUntil("FriendsUIManager", "On_LS2C_SetInviteCodeOK", 20), guest.Output);
                run.Send("click MainUIBtn OpenTaskPaneBtn", "wait 1", "click TaskUIBtn ChangPanelPartBtn Part_2");
                // The activity tab: the sign-in row (text 100143) before signing in.
                Assert.True(run.ShowUntil("TaskUIManager", "BtnLabel: 签到", 10), run.Output);
                // Each award opens its box, closed before the next touch.
                run.Send("click TaskUIBtn TakeDayPresent4ChargeAwardBtn 301");
                Assert.True(run.ShowUntil("MessageBoxUIManager", "Num: x10", 10), run.Output);
                run.Send("click MessageBoxUIBtn CenterYesBtn", "click TaskUIBtn GetOnlineTimeRewardBtn");
                Assert.True(run.ShowUntil("MessageBoxUIManager", "Num: x100", 10), run.Output);
                run.Send("click MessageBoxUIBtn CenterYesBtn", "click TaskUIBtn SignInBtn", "wait 1");
                Assert.True(run.ShowUntil("UIReference", "Label: 签到成功。", 10), run.Output);
                // Signed in today: the second try is refused on the screen (text 100252).
                run.Send("click TaskUIBtn SignInBtn");
                Assert.True(run.ShowUntil("UIReference", "Label: 暂不可用。", 10), run.Output);
                // The gift tab: the level gift, the days' login and the invite awards.
                run.Send("click TaskUIBtn ChangPanelPartBtn Part_3", "click TaskUIBtn GetActivityAwardBtn 205");
                Assert.True(run.ShowUntil("MessageBoxUIManager", "Num: x500", 10), run.Output);
                run.Send("click MessageBoxUIBtn CenterYesBtn", "click TaskUIBtn GetContinuousLoginAwardBtn 3");
                Assert.True(run.ShowUntil("MessageBoxUIManager", "Num: x300", 10), run.Output);
                run.Send("click MessageBoxUIBtn CenterYesBtn", "click TaskUIBtn ReceiveInviteAwardBtn 1");
                Assert.True(run.ShowUntil("MessageBoxUIManager", "On_LS2C_ClickReceiveInviteAwardOK", 10), run.Output);
                GameServer.Player demo = run.Server.Accounts.Find(GameServer.Accounts.DemoLoginName);
                // Level gift 500, online draw 100, sign-in 100, three days' login 300, one invite 500.
                Assert.Equal(57500, demo.Gold);
                // The charge present's 10 diamonds.
                Assert.Equal(1210, demo.Cash);
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "label: 57500", 10), run.Output);
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "label: 1210", 10), run.Output);
            }
        }
    }
}
