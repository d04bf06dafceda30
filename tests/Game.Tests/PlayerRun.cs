using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace Game.Tests
{
    // Runs examples/Player as its own process against a server stand-in started in the test.
    public class PlayerRun : IDisposable
    {
        public GameServer.Server Server;
        Process player;
        StringBuilder output = new StringBuilder();
        bool ownServer;

        // A second player shares the first one's server.
        public PlayerRun(PlayerRun first = null)
        {
            ownServer = first == null;
            Server = ownServer ? new GameServer.Server(GameServer.Settings.Parse(
                new[] { "--http", "0", "--policy", "0", "--agent", "0", "--gateway", "0" })) : first.Server;
            if (ownServer)
                Server.Start();
            ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"));
            start.WorkingDirectory = Directory.CreateTempSubdirectory().FullName;
            start.Environment["GAME_HOSTS"] = Server.HostSettingRules();
            start.Environment["GAME_BROADCAST"] = "127.0.0.1";
            start.Environment["UNITY_PLAYERPREFS"] = Path.Combine(start.WorkingDirectory, "PlayerPrefs.txt");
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
