using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Game.Tests
{
    // Runs examples/Player as its own process against a server stand-in started in the test.
    public class PlayerRun : IDisposable
    {
        public GameServer.Server Server;
        bool ownServer;
        Process player;
        StringBuilder output = new StringBuilder();
        public string PrefsFile;

        // settings: more "NAME=value" environment settings for the player, or "--option value"
        // start options for the server (e.g. "--level 99").
        public PlayerRun(params string[] settings) : this(null, settings)
        {
        }

        // With another run given, this player joins that run's server.
        public PlayerRun(PlayerRun other, params string[] settings)
        {
            ownServer = other == null;
            List<string> options = new List<string> { "--http", "0", "--policy", "0", "--agent", "0", "--gateway", "0" };
            foreach (string setting in settings.Where(s => s.StartsWith("--")))
                options.AddRange(setting.Split(' '));
            Server = ownServer ? new GameServer.Server(GameServer.Settings.Parse(options.ToArray())) : other.Server;
            if (ownServer)
                Server.Start();
            ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"));
            start.WorkingDirectory = Directory.CreateTempSubdirectory().FullName;
            start.Environment["GAME_HOSTS"] = Server.HostSettingRules();
            start.Environment["GAME_BROADCAST"] = "127.0.0.1";
            PrefsFile = Path.Combine(start.WorkingDirectory, "PlayerPrefs.txt");
            start.Environment["UNITY_PLAYERPREFS"] = PrefsFile;
            foreach (string setting in settings.Where(s => !s.StartsWith("--")))
                start.Environment[setting.Substring(0, setting.IndexOf('='))] = setting.Substring(setting.IndexOf('=') + 1);
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            player = Process.Start(start);
            player.OutputDataReceived += (sender, line) => { lock (output) output.AppendLine(line.Data); };
            player.BeginOutputReadLine();
        }

        public string Output
        {
            get { lock (output) return output.ToString(); }
        }

        public void Send(params string[] lines)
        {
            foreach (string line in lines)
                player.StandardInput.WriteLine(line);
        }

        // Shows the manager's screen once a second until its output holds the text.
        public bool ShowUntil(string manager, string text, int seconds)
        {
            for (int i = 0; i < seconds && !Output.Contains(text); i++)
            {
                Send("show " + manager);
                Thread.Sleep(1000);
            }
            return Output.Contains(text);
        }

        // Closes the login notice, then logs in with the account, or as a new device (guest) without one.
        public void Login(string account, string password)
        {
            if (!ShowUntil("LoginUIManager", "UIMain: NoticePanel", 30))
                throw new Exception(Output);
            Send("click OperationPanelBtn BackLastPanelBtn");
            if (account == null)
                Send("click LoginUIBtn LoginByLocalBtn");
            else
                Send("input LoginUIManager.AccountInput " + account, "input LoginUIManager.PasswordInput " + password,
                    "click LoginUIBtn LoginByAccountBtn");
            // A new role's first day opens the daily award before the main screen; it is taken.
            bool taken = false;
            for (int i = 0; i < 40 && !Output.Contains("UIMain: MainPanel"); i++)
            {
                if (!taken && Output.Contains("UIMain: DailyAwardPanel"))
                {
                    Send("click DailyAwardBtn TakeDailyAward");
                    taken = true;
                }
                Send("show PlayerInfoUIManager");
                Thread.Sleep(1000);
            }
            if (!Output.Contains("UIMain: MainPanel"))
                throw new Exception(Output);
        }

        // A second account with a role, a friend of the demo player.
        public GameServer.Player AddDemosFriend()
        {
            GameServer.Player demo = Server.Accounts.Find("demo@example.com");
            GameServer.Player friend = Server.Accounts.Create("racer@example.com", "racer123", "racer@example.com", string.Empty);
            protocol.PtUserRoleCreateInfo role = new protocol.PtUserRoleCreateInfo();
            role.RoleName = "Racer";
            role.RacingCarID = 1001;
            role.RacingRoleID = 2001;
            Server.Accounts.CreateRole(friend, role);
            demo.Friends[friend.UserID] = DateTime.Now;
            friend.Friends[demo.UserID] = DateTime.Now;
            return friend;
        }

        public void Dispose()
        {
            Send("quit");
            if (!player.WaitForExit(10000))
                player.Kill();
            if (ownServer)
                Server.Stop();
        }
    }
}
