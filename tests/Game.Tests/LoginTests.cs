/*
 * Login tests, and the two Login helpers that the other test classes build on. The first overload
 * makes a fresh run with its own server, applies any setUp under the server lock, and then calls
 * the second. The second closes the notice, fills in the demo account and the password, and clicks
 * login without waiting for the result, so each caller waits for the screen it expects. The tests
 * cover a normal login, a wrong password, a session resumed after dropped links, and a refusal
 * after the server is replaced.
 */
using Xunit;

namespace Game.Tests
{
    public class LoginTests
    {
        // setUp changes the server's state before the player logs in.
        internal static PlayerRun Login(string password, System.Action<GameServer.Server> setUp = null)
        {
            PlayerRun run = new PlayerRun();
            // setUp runs before any click is sent, so the client sees the changed server state
            // from its first login reply.
            if (setUp != null)
                lock (run.Server)
                    setUp(run.Server);
            return Login(run, password);
        }

        internal static PlayerRun Login(PlayerRun run, string password)
        {
            // After start, the notice panel has to appear and then be closed back to the login
            // panel before the account can be filled in.
            Assert.True(run.ShowUntil("LoginUIManager", "UIMain: NoticePanel", 20), run.Output);
            run.Send("click OperationPanelBtn BackLastPanelBtn");
            Assert.True(run.ShowUntil("LoginUIManager", "UIMain: LoginPanel", 5), run.Output);
            // The account is always the demo account; only the password differs between callers.
            run.Send("input LoginUIManager.AccountInput demo@example.com", "input LoginUIManager.PasswordInput " + password,
                "click LoginUIBtn LoginByAccountBtn");
            return run;
        }

        [Fact]
        public void AccountLoginReachesTheMainScreenWithTheMoney()
        {
            using (PlayerRun run = Login("demo123"))
            {
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
                // The demo account starts with 56000 gold, the base figure the garage and package
                // tests count from.
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "label: 56000", 5), run.Output);
            }
        }

        [Fact]
        public void WrongPasswordStaysOnTheLoginScreenWithItsText()
        {
            using (PlayerRun run = Login("wrong1"))
            {
                // Text 100459, the wrong account or password, floats over the login screen.
                Assert.True(run.ShowUntil("UIReference", "Label: 账号或密码错误。", 30), run.Output);
                // The login panel, with the message box shown over it, shows that the client
                // stayed at login.
                Assert.Contains("UIMain: LoginPanel; UIReference", run.Output);
            }
        }

        [Fact]
        public void DroppedLinkResumesTheSession()
        {
            using (PlayerRun run = Login("demo123"))
            {
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
                // Only the links are dropped while the server keeps running, so the client can
                // resume its session, which the reconnect OK reply shows.
                run.Server.Gateway.DropLinks();
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "On_PS2C_ReconnUseXcodeOK", 20), run.Output);
            }
        }

        [Fact]
        public void RestartedServerAsksToLogInAgain()
        {
            using (PlayerRun run = Login("demo123"))
            {
                Assert.True(run.ShowUntil("PlayerInfoUIManager", "UIMain: MainPanel", 30), run.Output);
                // A new server on the same ports knows no session, so the resume is refused.
                run.Server.Stop();
                // The new server is built from the same settings and put in run.Server, so Dispose
                // stops it instead of the old one.
                run.Server = new GameServer.Server(run.Server.Settings);
                run.Server.Start();
                // Text 100086, the link is lost, with log out and reconnect.
                Assert.True(run.ShowUntil("MessageBoxUIManager", "MesTextLabel: 网络连接已断开。", 20), run.Output);
            }
        }
    }
}
