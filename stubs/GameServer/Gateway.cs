// Stand-in for the game's connection servers: the policy port, the agent that hands out a gateway
// (1031 -> 1033, 1032) and the gateway (1023/1024 wrapping, ping 1025, xcode 1027, resume
// 1028 -> 1029/1030). Messages are framed as the client's HtNetLinkWork frames them: a 4-byte
// big-endian length, then the message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using protocol;
using VirtualWorld;

namespace GameServer
{
    /// <summary>
    /// One client connection.
    /// </summary>
    public class Link
    {
        public readonly TcpClient Client;
        public readonly NetworkStream Stream;
        public readonly string Name;
        private readonly object m_SendLock = new object();
        // The logged-in session this link carries, or null.
        public Session Session;

        public Link(TcpClient client, string name)
        {
            Client = client;
            Stream = client.GetStream();
            Name = name;
        }

        public void Send(byte[] msg)
        {
            byte[] frame = new byte[4 + msg.Length];
            frame[0] = (byte)(msg.Length >> 24);
            frame[1] = (byte)(msg.Length >> 16);
            frame[2] = (byte)(msg.Length >> 8);
            frame[3] = (byte)msg.Length;
            Buffer.BlockCopy(msg, 0, frame, 4, msg.Length);
            try
            {
                lock (m_SendLock)
                {
                    Stream.Write(frame, 0, frame.Length);
                }
            }
            catch (Exception)
            {
                // The receive loop sees the broken link.
            }
        }

        /// <summary>
        /// The next whole message, or null when the link has ended.
        /// </summary>
        public byte[] Receive()
        {
            try
            {
                byte[] head = new byte[4];
                if (!ReadFull(head))
                {
                    return null;
                }
                byte[] msg = new byte[(head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3]];
                return ReadFull(msg) ? msg : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private bool ReadFull(byte[] buffer)
        {
            int got = 0;
            while (got < buffer.Length)
            {
                int n = Stream.Read(buffer, got, buffer.Length - got);
                if (n <= 0)
                {
                    return false;
                }
                got += n;
            }
            return true;
        }

        public void Close()
        {
            Client.Close();
        }
    }

    /// <summary>
    /// A logged-in player's session. It outlives its link so that the client can resume with the
    /// xcode: server messages are numbered (svrmsgno) and kept, client messages are counted.
    /// </summary>
    public class Session
    {
        public string Xcode;
        public Player Player;
        public Link Link;
        public long SvrMsgNo;
        public long CntMsgNo;
        public readonly List<KeyValuePair<long, byte[]>> Sent = new List<KeyValuePair<long, byte[]>>();
    }

    public class Gateway
    {
        // Server type written in 1024, the one the client uses for its wrapped requests.
        private const short SVRTYPE = 1;

        private readonly Server m_Server;
        private readonly Dictionary<string, Session> m_Sessions = new Dictionary<string, Session>();
        private readonly List<Link> m_Links = new List<Link>();
        public readonly Login Login;
        public readonly Data Data;
        public readonly Awards Awards;
        public readonly Social Social;
        public readonly Pvp Pvp;
        public readonly Mall Mall;
        public readonly Plugins Plugins;
        public readonly Race Race;
        public readonly WiFi WiFi = new WiFi();
        public readonly Tournament Tournament;

        public Gateway(Server server)
        {
            m_Server = server;
            Login = new Login(server, this);
            Data = new Data(server, this);
            Awards = new Awards(server, this);
            Social = new Social(server, this);
            Pvp = new Pvp(server, this);
            Mall = new Mall(server, this);
            Plugins = new Plugins(this);
            Race = new Race(server, this);
            Tournament = new Tournament(server, this);
        }

        /// <summary>
        /// The policy port only accepts; the client closes it once its next link is up.
        /// </summary>
        public void ServePolicy(TcpClient client)
        {
            Link link = new Link(client, "policy");
            while (link.Receive() != null)
            {
            }
            link.Close();
        }

        public void ServeAgent(TcpClient client)
        {
            Link link = new Link(client, "agent");
            byte[] msg;
            while ((msg = link.Receive()) != null)
            {
                OutStream os = new OutStream(msg);
                short cmd = os.ReadShort();
                if (cmd == 1031)
                {
                    // PAS2C_NotifyGameZoneInfo {gameID, zoneID}, then PAS2C_AllocEntryPSResult
                    // {name, gateway address, gateway port, current version}.
                    InStream zone = new InStream();
                    zone.WriteShort(1033);
                    zone.WriteString("Rac");
                    zone.WriteString("1");
                    link.Send(zone.GetByteStream());

                    InStream alloc = new InStream();
                    alloc.WriteShort(1032);
                    alloc.WriteString("Gateway1");
                    alloc.WriteString(m_Server.Settings.Host);
                    alloc.WriteShort(Settings.NamedGatewayPort);
                    alloc.WriteString(m_Server.Settings.Version);
                    link.Send(alloc.GetByteStream());
                    Server.Log("agent: gateway " + m_Server.Settings.Host + ":" + Settings.NamedGatewayPort + ", version " + m_Server.Settings.Version);
                }
                else
                {
                    Server.Log("agent: unanswered message " + cmd);
                }
            }
            link.Close();
        }

        public void ServeGateway(TcpClient client)
        {
            Link link = new Link(client, "gateway");
            lock (m_Server)
            {
                m_Links.Add(link);
            }
            byte[] msg;
            while ((msg = link.Receive()) != null)
            {
                lock (m_Server)
                {
                    try
                    {
                        OnGatewayMessage(link, msg);
                    }
                    catch (Exception e)
                    {
                        Server.Log("gateway: bad message: " + e);
                    }
                }
            }
            lock (m_Server)
            {
                m_Links.Remove(link);
                if (link.Session != null && link.Session.Link == link)
                {
                    // The session stays for a resume.
                    link.Session.Link = null;
                    Server.Log("gateway: link of " + link.Session.Player.LoginName + " ended, session kept");
                }
            }
            link.Close();
        }

        private void OnGatewayMessage(Link link, byte[] msg)
        {
            OutStream os = new OutStream(msg);
            short cmd = os.ReadShort();
            switch (cmd)
            {
                case 1023:
                    {
                        os.ReadShort();
                        PtByteList msgdata;
                        METHODS.PtByteList_Read(os, out msgdata);
                        if (link.Session != null)
                        {
                            link.Session.CntMsgNo++;
                        }
                        byte[] inner = new byte[msgdata.Count];
                        for (int i = 0; i < inner.Length; i++)
                        {
                            inner[i] = (byte)msgdata[i];
                        }
                        OutStream request = new OutStream(inner);
                        short innerCmd = request.ReadShort();
                        if (!Login.Handle(link, innerCmd, request) && !Data.Handle(link, innerCmd, request)
                            && !Awards.Handle(link, innerCmd, request)
                            && !Social.Handle(link, innerCmd, request)
                            && !Pvp.Handle(link, innerCmd, request)
                            && !Mall.Handle(link, innerCmd, request)
                            && !Plugins.Handle(link, innerCmd, request)
                            && !Race.Handle(link, innerCmd, request)
                            && !Tournament.Handle(link, innerCmd, request)
                            && !WiFi.Handle(link, innerCmd, request))
                        {
                            Server.Log("gateway: unanswered request " + innerCmd);
                        }
                    }
                    break;
                case 1025:
                    // Ping: the link is alive; nothing to answer.
                    break;
                case 1028:
                    Resume(link, os.ReadInt(), os.ReadString(), os.ReadLong());
                    break;
                default:
                    Server.Log("gateway: unanswered message " + cmd);
                    break;
            }
        }

        /// <summary>
        /// C2PS_ReconnUseXcode: puts the session on this link, answers 1029 with the number of client
        /// messages the session got (the client resends the rest), then sends again the server
        /// messages after lastsvrmsgno. An unknown xcode gets 1030.
        /// </summary>
        private void Resume(Link link, int userid, string xcode, long lastsvrmsgno)
        {
            Session session;
            if (!m_Sessions.TryGetValue(xcode, out session) || session.Player.UserID != userid)
            {
                InStream fail = new InStream();
                fail.WriteShort(1030);
                METHODS.PtKeyValueInfo_Write(fail, Error("xcode", Login.ERR_RESUME));
                fail.WriteInt(userid);
                fail.WriteString(xcode);
                fail.WriteLong(lastsvrmsgno);
                link.Send(fail.GetByteStream());
                Server.Log("gateway: resume with unknown xcode refused");
                return;
            }

            if (session.Link != null && session.Link != link)
            {
                session.Link.Session = null;
                session.Link.Close();
            }
            session.Link = link;
            link.Session = session;

            InStream ok = new InStream();
            ok.WriteShort(1029);
            ok.WriteInt(userid);
            ok.WriteString(xcode);
            ok.WriteLong(lastsvrmsgno);
            ok.WriteLong(session.CntMsgNo);
            link.Send(ok.GetByteStream());

            session.Sent.RemoveAll(m => m.Key <= lastsvrmsgno);
            foreach (KeyValuePair<long, byte[]> m in session.Sent)
            {
                link.Send(m.Value);
            }
            Server.Log("gateway: " + session.Player.LoginName + " resumed after server message " + lastsvrmsgno
                + " (resent " + session.Sent.Count + "), client messages so far " + session.CntMsgNo);
        }

        /// <summary>
        /// Starts the session of a player who has logged in on link and sends the client its xcode
        /// (1027). An older session of the same player ends; its link is told 1853 DuplicateLogin.
        /// </summary>
        public void StartSession(Link link, Player player)
        {
            foreach (Session old in new List<Session>(m_Sessions.Values))
            {
                if (old.Player == player)
                {
                    if (old.Link != null && old.Link != link)
                    {
                        InStream dup = new InStream();
                        dup.WriteShort(1853);
                        dup.WriteByte((byte)EnumLogoutReason.ELR_DuplicateLogin);
                        dup.WriteString("Logged in elsewhere");
                        Reply(old.Link, dup.GetByteStream());
                        old.Link.Session = null;
                    }
                    EndSession(old);
                }
            }

            Session session = new Session();
            session.Xcode = Guid.NewGuid().ToString("N");
            session.Player = player;
            session.Link = link;
            link.Session = session;
            m_Sessions[session.Xcode] = session;

            InStream xcode = new InStream();
            xcode.WriteShort(1027);
            xcode.WriteString(session.Xcode);
            link.Send(xcode.GetByteStream());
        }

        public List<Player> OnlinePlayers()
        {
            List<Player> players = new List<Player>();
            foreach (Session session in m_Sessions.Values)
            {
                if (session.Link != null)
                {
                    players.Add(session.Player);
                }
            }
            return players;
        }

        /// <summary>
        /// The link of the player's session, or null when the player is offline.
        /// </summary>
        public Link LinkOf(Player player)
        {
            foreach (Session session in m_Sessions.Values)
            {
                if (session.Player == player && session.Link != null)
                {
                    return session.Link;
                }
            }
            return null;
        }

        public void EndSession(Session session)
        {
            m_Sessions.Remove(session.Xcode);
            if (session.Link != null && session.Link.Session == session)
            {
                session.Link.Session = null;
            }
        }

        /// <summary>
        /// Sends a game message in PS2C_CommunitToClient. Within a session it is numbered and kept
        /// for a resume, and goes to the session's current link (if any).
        /// </summary>
        public void Reply(Link link, byte[] inner)
        {
            Session session = link.Session;
            long svrmsgno = 0;
            if (session != null)
            {
                svrmsgno = ++session.SvrMsgNo;
            }
            PtByteList msgdata = new PtByteList();
            foreach (byte b in inner)
            {
                msgdata.Add(b);
            }
            InStream wrapped = new InStream();
            wrapped.WriteShort(1024);
            wrapped.WriteShort(SVRTYPE);
            wrapped.WriteLong(svrmsgno);
            METHODS.PtByteList_Write(wrapped, msgdata);
            byte[] msg = wrapped.GetByteStream();

            if (session != null)
            {
                session.Sent.Add(new KeyValuePair<long, byte[]>(svrmsgno, msg));
                if (session.Link != null)
                {
                    session.Link.Send(msg);
                }
            }
            else
            {
                link.Send(msg);
            }
        }

        /// <summary>
        /// Closes every gateway link; the sessions stay, so the clients can resume.
        /// </summary>
        public void DropLinks()
        {
            lock (m_Server)
            {
                foreach (Link link in m_Links)
                {
                    link.Close();
                }
                Server.Log("gateway: dropped " + m_Links.Count + " link(s)");
            }
        }

        public static PtKeyValueInfo Error(string key, string code)
        {
            PtKeyValueInfo info = new PtKeyValueInfo();
            info.Key = key;
            info.Value = code;
            return info;
        }
    }
}
