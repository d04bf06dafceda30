// Stand-in for the Unity engine: the host setting that maps the hosts the code names.
// GAME_HOSTS, read at each use, holds ';'-separated rules "from=to" ("from" is host, host:port
// or *; "to" is host or host:port); the most specific rule wins (host:port, then host, then *).
// With no rule for a host (or the variable unset or empty) it maps to 127.0.0.1 with its port
// unchanged. GAME_BROADCAST, read at each use, is where a broadcast goes (e.g. 127.0.0.1); unset
// or empty, it goes to the address the code names.
using System;
using System.Net;

namespace UnityEngine
{
    public static class HostSetting
    {
        public static IPAddress Broadcast(IPAddress address)
        {
            string to = Environment.GetEnvironmentVariable("GAME_BROADCAST");
            return string.IsNullOrEmpty(to) ? address : IPAddress.Parse(to);
        }

        public static void Map(string host, int port, out string mappedHost, out int mappedPort)
        {
            mappedHost = "127.0.0.1";
            mappedPort = port;
            string rules = Environment.GetEnvironmentVariable("GAME_HOSTS");
            if (string.IsNullOrEmpty(rules)) return;
            string best = null;
            int bestRank = -1;
            foreach (string raw in rules.Split(';'))
            {
                int eq = raw.IndexOf('=');
                if (eq < 0) continue;
                string from = raw.Substring(0, eq).Trim();
                string to = raw.Substring(eq + 1).Trim();
                int rank = -1;
                if (from == "*") rank = 0;
                else if (string.Equals(from, host, StringComparison.OrdinalIgnoreCase)) rank = 1;
                else if (string.Equals(from, host + ":" + port, StringComparison.OrdinalIgnoreCase)) rank = 2;
                if (rank > bestRank && to.Length > 0)
                {
                    bestRank = rank;
                    best = to;
                }
            }
            if (best == null) return;
            int colon = best.LastIndexOf(':');
            int p;
            if (colon > 0 && int.TryParse(best.Substring(colon + 1), out p))
            {
                mappedHost = best.Substring(0, colon);
                mappedPort = p;
            }
            else
            {
                mappedHost = best;
            }
        }
    }
}
