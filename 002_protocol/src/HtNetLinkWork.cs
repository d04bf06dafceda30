using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using protocol;

using ClientSend2 = protocol.ServerCommunit_PS6C.ClientCallback.SendCallback;

/// <summary>
/// The client's TCP links. Each link has a session id (sid) handed out by Connect.
///
/// Framing on the socket: every message is a 4-byte big-endian length, then that many bytes of
/// message ([short cmd][fields], as the protocol classes build it). The server stand-in frames the
/// same way.
///
/// Events: OnConnect and OnConnectFail are called on the link's own thread as soon as the connect
/// ends, because NetControl calls NetLinkUpdate only while IsNetConnect is true and IsNetConnect
/// becomes true only inside OnConnect; OnConnectFail only raises flags that NetControl.Update
/// polls. Received messages and closes are queued and delivered on the main thread from
/// NetLinkUpdate. Callbacks never run at the same time.
/// </summary>
public class HtNetLinkWork
{
    /// <summary>
    /// Client messages are wrapped in C2PS_CommunitToServer with this server type, the one the
    /// client names for its own wrapped account requests (Netbase.StartLogin).
    /// </summary>
    private const short COMMUNIT_SVRTYPE = 1;

    private class NetLink
    {
        public int Sid;
        public TcpClient Client;
        public NetworkStream Stream;
        // Set once the link is closed (by either side): it reports nothing more.
        public bool Closed;
        public readonly object SendLock = new object();
        // Client message number at the last raw send of each gateway command on this link.
        public readonly Dictionary<short, long> CmdCntMsgNo = new Dictionary<short, long>();
    }

    private class NetEvent
    {
        public int Sid;
        public byte[] Data;     // null for a close
        public string Reason;
    }

    private class SendedMsg
    {
        public long CntMsgNo;
        public byte[] Data;
    }

    private readonly object m_Lock = new object();
    private readonly object m_CallbackLock = new object();
    private readonly Dictionary<int, NetLink> m_Links = new Dictionary<int, NetLink>();
    private readonly List<int> m_Connecting = new List<int>();
    private readonly Queue<NetEvent> m_Events = new Queue<NetEvent>();
    private int m_NextSid = 0;
    private int m_Generation = 0;

    private bool m_KeepSendedMsg = false;
    private long m_CntMsgNo = 0;
    private readonly List<SendedMsg> m_SendedMsgs = new List<SendedMsg>();

    /// <summary>
    /// Starts a fresh link work: no links, client message numbers from 0. keepSendedMsg keeps each
    /// counted message so that ResendSendedMsg can send it again after a resume.
    /// </summary>
    public void Create(bool keepSendedMsg)
    {
        lock (m_Lock)
        {
            m_KeepSendedMsg = keepSendedMsg;
            m_CntMsgNo = 0;
            m_SendedMsgs.Clear();
        }
    }

    /// <summary>
    /// Closes every link and forgets every queued event and pending connect; nothing is reported
    /// for them afterwards.
    /// </summary>
    public void NetLinkDestroy()
    {
        List<NetLink> links;
        lock (m_Lock)
        {
            m_Generation++;
            links = new List<NetLink>(m_Links.Values);
            foreach (NetLink link in links)
            {
                link.Closed = true;
            }
            m_Links.Clear();
            m_Connecting.Clear();
            m_Events.Clear();
            m_SendedMsgs.Clear();
        }
        foreach (NetLink link in links)
        {
            CloseSocket(link);
        }
    }

    /// <summary>
    /// Connects on a background thread to host:port after the host setting has mapped them, then
    /// calls OnConnect(sid, refId) or OnConnectFail(refId, reason).
    /// </summary>
    public void Connect(string host, short port, int refId)
    {
        int sid;
        int generation;
        lock (m_Lock)
        {
            sid = ++m_NextSid;
            generation = m_Generation;
            m_Connecting.Add(sid);
        }
        Thread thread = new Thread(() => LinkProc(sid, host, port, refId, generation));
        thread.IsBackground = true;
        thread.Name = "NetLink" + sid;
        thread.Start();
    }

    private void LinkProc(int sid, string host, short port, int refId, int generation)
    {
        string mappedHost;
        int mappedPort;
        UnityEngine.HostSetting.Map(host, port, out mappedHost, out mappedPort);

        NetLink link = new NetLink();
        link.Sid = sid;
        string failReason = null;
        try
        {
            link.Client = new TcpClient();
            link.Client.NoDelay = true;
            link.Client.Connect(mappedHost, mappedPort);
            link.Stream = link.Client.GetStream();
        }
        catch (Exception e)
        {
            failReason = e.Message;
        }

        lock (m_CallbackLock)
        {
            bool wanted;
            lock (m_Lock)
            {
                wanted = generation == m_Generation && m_Connecting.Remove(sid);
                if (wanted && failReason == null)
                {
                    m_Links[sid] = link;
                }
            }
            if (!wanted)
            {
                // Closed or destroyed while connecting.
                CloseSocket(link);
                return;
            }
            // An exception thrown by a callback on this thread is logged, as the engine logs an
            // exception of a thread, and the link goes on.
            try
            {
                if (failReason != null)
                {
                    CloseSocket(link);
                    OnConnectFail(refId, failReason);
                }
                else
                {
                    OnConnect(sid, refId);
                }
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogException(e);
            }
        }

        if (failReason == null)
        {
            ReceiveProc(link);
        }
    }

    private void ReceiveProc(NetLink link)
    {
        string reason;
        try
        {
            byte[] head = new byte[4];
            while (true)
            {
                if (!ReadFull(link.Stream, head))
                {
                    reason = "RemoteClose";
                    break;
                }
                int length = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
                byte[] data = new byte[length];
                if (!ReadFull(link.Stream, data))
                {
                    reason = "RemoteClose";
                    break;
                }
                lock (m_Lock)
                {
                    if (link.Closed)
                    {
                        return;
                    }
                    m_Events.Enqueue(new NetEvent { Sid = link.Sid, Data = data });
                }
            }
        }
        catch (Exception e)
        {
            reason = e.Message;
        }

        lock (m_Lock)
        {
            if (link.Closed)
            {
                return;
            }
            link.Closed = true;
            m_Links.Remove(link.Sid);
            m_Events.Enqueue(new NetEvent { Sid = link.Sid, Reason = reason });
        }
        CloseSocket(link);
    }

    private static bool ReadFull(NetworkStream stream, byte[] buffer)
    {
        int got = 0;
        while (got < buffer.Length)
        {
            int n = stream.Read(buffer, got, buffer.Length - got);
            if (n <= 0)
            {
                return false;
            }
            got += n;
        }
        return true;
    }

    private static void CloseSocket(NetLink link)
    {
        if (link.Client == null)
        {
            return;
        }
        try
        {
            if (link.Client.Connected)
            {
                link.Client.Client.Shutdown(SocketShutdown.Both);
            }
        }
        catch (Exception)
        {
        }
        link.Client.Close();
    }

    /// <summary>
    /// Delivers the queued messages and closes, in arrival order, on the calling (main) thread.
    /// </summary>
    public void NetLinkUpdate()
    {
        lock (m_CallbackLock)
        {
            int count;
            lock (m_Lock)
            {
                count = m_Events.Count;
            }
            for (int i = 0; i < count; i++)
            {
                NetEvent ev;
                lock (m_Lock)
                {
                    // A CloseLink or NetLinkDestroy in an earlier callback may have taken events
                    // out of the queue.
                    if (m_Events.Count == 0)
                    {
                        break;
                    }
                    ev = m_Events.Dequeue();
                }
                if (ev.Data != null)
                {
                    OnReceive(ev.Sid, ev.Data);
                }
                else
                {
                    OnClose(ev.Sid, ev.Reason);
                }
            }
        }
    }

    public void CloseLink(int sid)
    {
        CloseLink(sid, "CloseLink");
    }

    /// <summary>
    /// Closes a link the client no longer wants. Its undelivered messages are dropped and its close
    /// is reported later from NetLinkUpdate with this reason, never from inside CloseLink.
    /// </summary>
    public void CloseLink(int sid, string reason)
    {
        NetLink link;
        lock (m_Lock)
        {
            if (m_Connecting.Remove(sid))
            {
                return;
            }
            if (!m_Links.TryGetValue(sid, out link))
            {
                return;
            }
            m_Links.Remove(sid);
            link.Closed = true;

            Queue<NetEvent> rest = new Queue<NetEvent>();
            foreach (NetEvent ev in m_Events)
            {
                if (ev.Sid != sid)
                {
                    rest.Enqueue(ev);
                }
            }
            m_Events.Clear();
            foreach (NetEvent ev in rest)
            {
                m_Events.Enqueue(ev);
            }
            m_Events.Enqueue(new NetEvent { Sid = sid, Reason = reason });
        }
        CloseSocket(link);
    }

    /// <summary>
    /// A game request: wrapped for the gateway and counted.
    /// </summary>
    public void SendMsg(int sid, byte[] d)
    {
        SendMsg(sid, d, true, true);
    }

    /// <summary>
    /// communit false sends d as it is and does not count it (the gateway's own commands).
    /// </summary>
    public void SendMsg(int sid, byte[] d, bool communit)
    {
        SendMsg(sid, d, communit, communit);
    }

    /// <summary>
    /// communit wraps d in C2PS_CommunitToServer; count gives the message the next client message
    /// number (the gateway counts the wrapped messages it gets from a logged-in client the same way)
    /// and keeps it for ResendSendedMsg. A counted message is numbered and kept even when the link
    /// is down, so that a resume sends it.
    /// </summary>
    public void SendMsg(int sid, byte[] d, bool communit, bool count)
    {
        byte[] msg = d;
        if (communit)
        {
            PtByteList msgdata = new PtByteList();
            ConvertByteArr2PtByteListForProtocol(d, msgdata);
            msg = ClientSend2.C2PS_CommunitToServer(COMMUNIT_SVRTYPE, msgdata);
        }

        NetLink link;
        lock (m_Lock)
        {
            m_Links.TryGetValue(sid, out link);
            if (count)
            {
                m_CntMsgNo++;
                if (m_KeepSendedMsg)
                {
                    m_SendedMsgs.Add(new SendedMsg { CntMsgNo = m_CntMsgNo, Data = msg });
                }
            }
            else if (link != null && msg.Length >= 2)
            {
                link.CmdCntMsgNo[(short)((msg[0] << 8) | msg[1])] = m_CntMsgNo;
            }
        }
        if (link != null)
        {
            WriteMsg(link, msg);
        }
    }

    /// <summary>
    /// After a resume on sid: sends again, in order, each kept message numbered above lastcntmsgno
    /// (the last one the server got) and not above the number reached when the gateway command cmd
    /// (the resume request) went out on sid; later ones were sent on sid already. Messages the
    /// server has are no longer kept.
    /// </summary>
    public void ResendSendedMsg(int sid, long lastcntmsgno, int cmd)
    {
        NetLink link;
        List<byte[]> resend = new List<byte[]>();
        lock (m_Lock)
        {
            m_SendedMsgs.RemoveAll(m => m.CntMsgNo <= lastcntmsgno);
            if (!m_Links.TryGetValue(sid, out link))
            {
                return;
            }
            long upto;
            if (!link.CmdCntMsgNo.TryGetValue((short)cmd, out upto))
            {
                upto = m_CntMsgNo;
            }
            foreach (SendedMsg m in m_SendedMsgs)
            {
                if (m.CntMsgNo <= upto)
                {
                    resend.Add(m.Data);
                }
            }
        }
        foreach (byte[] msg in resend)
        {
            WriteMsg(link, msg);
        }
    }

    private void WriteMsg(NetLink link, byte[] msg)
    {
        byte[] frame = new byte[4 + msg.Length];
        frame[0] = (byte)(msg.Length >> 24);
        frame[1] = (byte)(msg.Length >> 16);
        frame[2] = (byte)(msg.Length >> 8);
        frame[3] = (byte)msg.Length;
        Buffer.BlockCopy(msg, 0, frame, 4, msg.Length);
        try
        {
            lock (link.SendLock)
            {
                link.Stream.Write(frame, 0, frame.Length);
            }
        }
        catch (Exception)
        {
            // A broken link is reported by its receive thread.
        }
    }

    public void ConvertByteArr2PtByteListForProtocol(byte[] d, PtByteList bytelist)
    {
        foreach (byte b in d)
        {
            bytelist.Add(b);
        }
    }

    public byte[] ConvertPtByteList2ArrForProtocol(PtByteList bytelist)
    {
        byte[] d = new byte[bytelist.Count];
        for (int i = 0; i < d.Length; i++)
        {
            d[i] = (byte)bytelist[i];
        }
        return d;
    }

    public virtual void OnConnect(int sid, int refId)
    {
    }

    public virtual void OnConnectFail(int refId, string reason)
    {
    }

    public virtual void OnReceive(int sid, byte[] data)
    {
    }

    public virtual void OnClose(int sid, string reason)
    {
    }
}
