/*
 * Drives a logged-in client through the settings screen and checks that the server and the saved
 * preferences agree with what the screens show. The first test redeems an unknown activation code
 * and then a valid one, reading the new gold on the server and in the player label, then changes
 * the control mode, music and sound and reads the preferences file the run writes. The second logs
 * in as a guest, tries to bind an address already in use and then a free one, and reads the
 * password the server now keeps for it.
 */
using System.IO;
using Xunit;

namespace Game.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ActivationCodeControlModeAndSoundAreKept()
        {
            using (PlayerRun run = LoginTests.Login("demo123"))
            {
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
                run.Send("click MainUIBtn OpenSetingPanelBtn", "wait 1", "click SettingUIBtn ExchangeActiveCardBtn",
                    "input MessageBoxUIManager.MesInputs[0] NOSUCHCODE", "click MessageBoxUIBtn YesBtn");
                Assert.True(run.ShowUntil("UIReference", "Label: 10083: 激活码无效", 10), run.Output);
                run.Send("click SettingUIBtn ExchangeActiveCardBtn", "input MessageBoxUIManager.MesInputs[0] RACER2026",
                    "click MessageBoxUIBtn YesBtn");
                // Text 100492 and the code's 1000 gold.
                Assert.True(run.ShowUntil("UIReference", "Label: 兑换成功。", 10), run.Output);
                GameServer.Player demo = run.Server.Accounts.Find(GameServer.Accounts.DemoLoginName);
                // 57000 is the demo's starting 56000 gold plus the code's 1000.
                Assert.Equal(57000, demo.Gold);
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "label: 57000", 10), run.Output);

                // The credits go back to the settings, whose buttons work again.
                run.Send("click MessageBoxUIBtn CenterYesBtn", "click SettingUIBtn OpenProducersPanelBtn", "wait 1",
                    "click OperationPanelBtn BackLastPanelBtn", "wait 1", "click SettingUIBtn ChangPanelPartBtn Part_2",
                    "click SettingUIBtn ChangeOperateModeBtn PlayerTouch", "click SettingUIBtn SetMusicBtn", "click SettingUIBtn SetSoundBtn");
                Assert.True(run.ShowUntil("SettingUIManager", "On_LS2C_SetGameOperTypeOK", 10), run.Output);
                // Choosing PlayerTouch is expected to leave the server's type at EGOT_PressKey,
                // while the preferences file below holds the client's mode as 3.
                Assert.Equal(protocol.EnumGameOperType.EGOT_PressKey, demo.OperType);
                // The next race reads the mode from GameData.PlayerControllMode, which a start loads
                // from PlayerPrefs, as it loads music and sound (1 on, 2 off).
                string prefs = File.ReadAllText(run.PrefsFile);
                // Each saved entry is a type, a key and a value separated by tabs, so every check
                // matches a whole entry.
                Assert.Contains("int\tOperateMode\t3", prefs);
                Assert.Contains("int\tLastOpenMusic\t2", prefs);
                Assert.Contains("int\tOpenSound\t2", prefs);
            }
        }

        [Fact]
        public void GuestBindsAFreeAccountOnly()
        {
            using (PlayerRun run = DailyAwardTests.GuestLogin(new PlayerRun()))
            {
                Assert.True(run.ShowUntil("DailyAwardUIManager", "UIMain: DailyAwardPanel", 30), run.Output);
                run.Send("click DailyAwardBtn TakeDailyAward", "wait 1", "click MessageBoxUIBtn CenterYesBtn",
                    "click MainUIBtn OpenSetingPanelBtn", "wait 1", "click SettingUIBtn BoundAccountBtn",
                    "input MessageBoxUIManager.MesInputs[0] demo@example.com", "input MessageBoxUIManager.MesInputs[1] secret1",
                    "click MessageBoxUIBtn YesBtn");
                // The first address already belongs to the demo account, so the server refuses the
                // bind with error 10011 and the guest stays unbound.
                Assert.True(run.ShowUntil("UIReference", "Label: 10011: 账号已被使用", 10), run.Output);
                run.Send("click SettingUIBtn BoundAccountBtn", "input MessageBoxUIManager.MesInputs[0] guest@example.com",
                    "input MessageBoxUIManager.MesInputs[1] secret1", "click MessageBoxUIBtn YesBtn");
                // Text 100140: bound; the account now logs in with them.
                Assert.True(run.ShowUntil("UIReference", "Label: 账号已绑定。", 10), run.Output);
                // The free address now maps to the password typed in the second box.
                Assert.Equal("secret1", run.Server.Accounts.PasswordOf("guest@example.com"));
            }
        }
    }
}
