// Stand-in for the game's servers: one program on 127.0.0.1 with the HTTP pages, the policy port,
// the agent and the gateway that carries the game messages. Settings come from the command line.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
    public class Settings
    {
        // The ports the client names: URLs without a port, GameDefine.POLICY_PORT, the default
        // GameDefine.GAME_NETWORK_PORT, and the gateway this stand-in hands out in 1032.
        public const int NamedHttpPort = 80;
        public const int NamedPolicyPort = 10843;
        public const int NamedAgentPort = 18100;
        public const int NamedGatewayPort = 18101;
        // The fixed hosts the client's code names.
        public static readonly string[] NamedHosts = { "203.0.113.10", "203.0.113.4", "127.0.0.1" };

        public string Host = "127.0.0.1";
        public int HttpPort = NamedHttpPort;
        public int PolicyPort = NamedPolicyPort;
        public int AgentPort = NamedAgentPort;
        public int GatewayPort = NamedGatewayPort;
        // Current client version reported in 1032; a client below it gets the update prompt.
        public string Version = "1.0.14";
        // Oldest client version the server list page serves; older ones get "0".
        public string MinVersion = "1.0.0";
        public string ServerName = "China:本地服|English:Local";
        public string NoticeCn = "欢迎来到本地服务器。";
        public string NoticeEn = "Welcome to the local server.";
        // The demo account's level (the endless race opens at 99).
        public byte DemoLevel = 12;

        public static Settings Parse(string[] args)
        {
            Settings s = new Settings();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string v = args[i + 1];
                switch (args[i])
                {
                    case "--http": s.HttpPort = int.Parse(v); break;
                    case "--policy": s.PolicyPort = int.Parse(v); break;
                    case "--agent": s.AgentPort = int.Parse(v); break;
                    case "--gateway": s.GatewayPort = int.Parse(v); break;
                    case "--version": s.Version = v; break;
                    case "--min-version": s.MinVersion = v; break;
                    case "--name": s.ServerName = v; break;
                    case "--notice": s.NoticeCn = v; s.NoticeEn = v; break;
                    case "--level": s.DemoLevel = byte.Parse(v); break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            return s;
        }
    }

    /// <summary>
    /// All servers of the stand-in. Listening port 0 picks a free port; the ports actually used are
    /// in Settings after Start.
    /// </summary>
    public class Server
    {
        public readonly Settings Settings;
        public readonly Accounts Accounts = new Accounts();
        // Posts on the public board (the Broad family), oldest first.
        public readonly List<protocol.PtCntUserBroadInfo> Broads = new List<protocol.PtCntUserBroadInfo>();
        // Diamond orders made on the trade pages; the order id is the position plus one. None is paid.
        public readonly List<Order> Orders = new List<Order>();
        public readonly Gateway Gateway;
        private readonly List<TcpListener> m_Listeners = new List<TcpListener>();
        private readonly HttpPages m_Http;

        public Server(Settings settings)
        {
            Settings = settings;
            Accounts.Find(Accounts.DemoLoginName).Level = settings.DemoLevel;
            Gateway = new Gateway(this);
            m_Http = new HttpPages(this);
        }

        public void Start()
        {
            Settings.HttpPort = Listen(Settings.HttpPort, m_Http.Serve);
            Settings.PolicyPort = Listen(Settings.PolicyPort, Gateway.ServePolicy);
            Settings.AgentPort = Listen(Settings.AgentPort, Gateway.ServeAgent);
            Settings.GatewayPort = Listen(Settings.GatewayPort, Gateway.ServeGateway);
        }

        public void Stop()
        {
            foreach (TcpListener listener in m_Listeners)
            {
                listener.Stop();
            }
            Gateway.DropLinks();
        }

        private int Listen(int port, Action<TcpClient> serve)
        {
            TcpListener listener = new TcpListener(IPAddress.Parse(Settings.Host), port);
            listener.Start();
            m_Listeners.Add(listener);
            Thread thread = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = listener.AcceptTcpClient();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    Thread worker = new Thread(() => serve(client));
                    worker.IsBackground = true;
                    worker.Start();
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>
        /// The GAME_HOSTS value that sends the client to the ports in use, when they are not the
        /// ones the client names; empty when they all are.
        /// </summary>
        public string HostSettingRules()
        {
            List<string> rules = new List<string>();
            AddRules(rules, Settings.NamedHttpPort, Settings.HttpPort);
            AddRules(rules, Settings.NamedPolicyPort, Settings.PolicyPort);
            AddRules(rules, Settings.NamedAgentPort, Settings.AgentPort);
            AddRules(rules, Settings.NamedGatewayPort, Settings.GatewayPort);
            if (rules.Count == 0)
            {
                return string.Empty;
            }
            rules.Add("*=" + Settings.Host);
            return string.Join(";", rules);
        }

        private void AddRules(List<string> rules, int named, int actual)
        {
            if (named == actual)
            {
                return;
            }
            foreach (string host in Settings.NamedHosts)
            {
                rules.Add(host + ":" + named + "=" + Settings.Host + ":" + actual);
            }
        }

        public static void Log(string text)
        {
            Console.WriteLine("[server] " + text);
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.OutputEncoding = Encoding.UTF8;
            Settings settings = Settings.Parse(args);
            Server server = new Server(settings);
            server.Start();

            Console.WriteLine("Game server stand-in on " + settings.Host);
            Console.WriteLine("  http     " + settings.HttpPort);
            Console.WriteLine("  policy   " + settings.PolicyPort);
            Console.WriteLine("  agent    " + settings.AgentPort);
            Console.WriteLine("  gateway  " + settings.GatewayPort);
            Console.WriteLine("  version  " + settings.Version + " (server list accepts clients from " + settings.MinVersion + ")");
            Console.WriteLine("  demo account " + Accounts.DemoLoginName + " / " + Accounts.DemoPassword + ", level " + settings.DemoLevel);
            string rules = server.HostSettingRules();
            if (rules.Length > 0)
            {
                Console.WriteLine("  GAME_HOSTS=" + rules);
            }
            Console.WriteLine("Commands: drop (close every game link, sessions stay), quit");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "quit")
                {
                    break;
                }
                if (line == "drop")
                {
                    server.Gateway.DropLinks();
                }
            }
            if (line == null)
            {
                // Standard input closed: keep serving until the process is stopped.
                Thread.Sleep(Timeout.Infinite);
            }
            server.Stop();
            return 0;
        }
    }
}
