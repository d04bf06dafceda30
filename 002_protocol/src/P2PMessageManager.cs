/*
 * Sits between the socket and the protocol handlers and adds delivery tracking for important
 * protocols. The receive callback queues datagrams under a lock, and Update handles them; Update
 * also resends the oldest unacknowledged important message for each endpoint about once per
 * second. An important message carries an id after its protocol number. The receiver always
 * answers with RecvImportantMessage and that id, and remembers ids per sender so a retried copy is
 * acknowledged but not handled twice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;

public class P2PMessageManager : Singleton<P2PMessageManager> {
    static readonly float RESEND_TIME = 1.0f;
    /// <summary>
    /// Shared by every important stream; the counter pre-increments, so ids start at 1 and never
    /// equal NOT_IMPORTANT (0), and Clear restarts them.
    /// </summary>
    int mImportantMessageId = 0;

    Queue<Message> mMessages = new Queue<Message>();
    /// <summary>
    /// Per-endpoint FIFO of important messages awaiting an ack. Only the head is ever sent, so
    /// later ones do not go out at all until the earlier ones are acknowledged.
    /// </summary>
    Dictionary<IPEndPoint, Queue<ImportantMessage>> mImportantMessages = new Dictionary<IPEndPoint, Queue<ImportantMessage>>();
    Dictionary<IPEndPoint, HashSet<int>> mRecievedImportantMessages = new Dictionary<IPEndPoint, HashSet<int>>();

    public void Init() { }
    public void Clear()
    {
        mImportantMessages.Clear();
        mRecievedImportantMessages.Clear();
        mImportantMessageId = 0;
    }

    public void Update() {
        // The lock guards the queue shared with the socket callback thread. Each message has its
        // own catch, so a malformed packet, such as a length past the buffer end, logs an error
        // and the rest are still handled.
        lock (mMessages) {
            while (mMessages.Count > 0) {
                var msg = mMessages.Dequeue();
                try {
                    HandleMessage(msg);
                } catch (Exception ex) {
                    Debuger.LogError(ex.Message);
                }
            }
        }
        foreach (var queue in mImportantMessages.Values) {
            if (queue.Count > 0) {
                var msg = queue.Peek();
                // Time starts at RESEND_TIME when queued, so the first Update with a non-zero
                // deltaTime sends it. After that it goes out about once per second, with the
                // remainder carried over.
                msg.Time += UnityEngine.Time.deltaTime;
                if (msg.Time > RESEND_TIME) {
                    msg.Time -= RESEND_TIME;
                    Singleton<P2PManager>.Instance.Send(msg.Data, msg.Ep);
                }
            }
        }
    }

    class ImportantMessage {
        public byte[] Data;
        public float Time;
        public IPEndPoint Ep;
        public int UniqueId;
    }

    struct Message {
        public byte[] Data;
        public IPEndPoint Ep;
    }

    public void RecieveMessage(byte[] data, IPEndPoint ep) {
        lock (mMessages) {
            var m = new Message();
            m.Data = data;
            m.Ep = ep;
            mMessages.Enqueue(m);
        }
    }
    public void SendMessage(P2PWriteStream stream, IPEndPoint ep) {
        int importantMessageId = stream.GetImportantMessageId();
        byte[] data = stream.GetBytes();
        if (importantMessageId != P2PWriteStream.NOT_IMPORTANT) {
            Queue<ImportantMessage> importantMsgQueue;
            if (!mImportantMessages.TryGetValue(ep, out importantMsgQueue)) {
                importantMsgQueue = new Queue<ImportantMessage>();
                mImportantMessages.Add(ep, importantMsgQueue);
            }
            ImportantMessage importantMsg = new ImportantMessage();
            importantMsg.Data = data;
            // Nothing is sent here; the first transmission happens in a later Update.
            importantMsg.Time = RESEND_TIME;
            importantMsg.Ep = ep;
            importantMsg.UniqueId = importantMessageId;
            importantMsgQueue.Enqueue(importantMsg);
        } else {
            Singleton<P2PManager>.Instance.Send(data, ep);
        }
    }
    public void SendMessageToAll(P2PWriteStream stream) {
        // The same stream, and so the same important id, goes to every peer; an id only has to be
        // unique within each endpoint's queue.
        foreach(var ep in Singleton<PlayerManager>.Instance.PlayerInfos.Keys) {
            if (ep.Equals(Singleton<PlayerManager>.Instance.SelfPlayerInfo.Ep)) continue;
            SendMessage(stream, ep);
        }
    }
    public void SendMessageToAllDevice(P2PWriteStream stream)
    {
        for(int i = 0; i < 3; ++i)
        {
            // Three ports from DefaultPort upward cover devices whose Init had to step past a
            // taken port.
            IPEndPoint ep = new IPEndPoint(UnityEngine.HostSetting.Broadcast(IPAddress.Broadcast), P2PManager.DefaultPort + i);
            SendMessage(stream, ep);
        }
    }

    void HandleMessage(Message message) {
        var stream = new P2PReadStream(message.Data);
        int protocal = stream.ReadProtocal();
        if (protocal == P2PProtocal.RecvImportantMessage) {
            int importantMsgId = stream.ReadInt();
            Queue<ImportantMessage> importantMsgQueue;
            if (!mImportantMessages.TryGetValue(message.Ep, out importantMsgQueue)) {
                return;
            }
            // An ack for any id other than the queue head is ignored, so an ack for an already
            // removed message does nothing.
            if (importantMsgQueue.Count > 0 && importantMsgQueue.Peek().UniqueId == importantMsgId) {
                importantMsgQueue.Dequeue();
            }
            return;
        }

        if (P2PProtocal.IsImportant(protocal)) {
            //确定重要信息
            int importantMsgId = stream.ReadInt();
            P2PWriteStream ws = new P2PWriteStream();
            ws.WriteProtocal(P2PProtocal.RecvImportantMessage);
            ws.WriteInt(importantMsgId);
            // The ack is sent even for duplicates, since the previous ack may have been lost and
            // the sender keeps retrying until one arrives.
            SendMessage(ws, message.Ep);
            //发过了就不再理会
            HashSet<int> hset;
            if (!mRecievedImportantMessages.TryGetValue(message.Ep, out hset)) {
                hset = new HashSet<int>();
                mRecievedImportantMessages.Add(message.Ep, hset);
            }
            if (hset.Contains(importantMsgId)) {
                return;
            } else {
                //第一次收到改信息
                hset.Add(importantMsgId);
            }
        }

        switch (protocal) {
            case P2PProtocal.JoinGame:
                Singleton<GameProtocal>.Instance.OnJoinGame(stream, message.Ep);
                break;
            case P2PProtocal.JoinGameOk:
                Singleton<GameProtocal>.Instance.OnJoinGameOk(stream, message.Ep);
                break;
            case P2PProtocal.BroadcastPlayers:
                Singleton<GameProtocal>.Instance.OnBroadcastPlayers(stream, message.Ep);
                break;
            case P2PProtocal.StartGame:
                Singleton<GameProtocal>.Instance.OnStartGame(stream);
                break;
            case P2PProtocal.BroadcastPosition:
                Singleton<GameProtocal>.Instance.OnBroadcastPosition(stream, message.Ep);
                break;
            case P2PProtocal.BroadCastReleaseProps:
                Singleton<GameProtocal>.Instance.OnBroadcastReleaseProps(stream, message.Ep);
                break;
            case P2PProtocal.BroadAllDeviceToJoin:
                Singleton<GameProtocal>.Instance.OnBroadAllDeviceToJoin(stream, message.Ep);
                break;
			case P2PProtocal.BroadcastPlayersOK:
                Singleton<GameProtocal>.Instance.OnBroadcastPlayersOK(stream, message.Ep);
                break;
            case P2PProtocal.BroadSelfRaceScore:
                Singleton<GameProtocal>.Instance.OnBroadSelfRaceScore(stream);
                break;
            default:
                Debuger.LogError("未知协议号:" + protocal);
                break;
        }
    }
    public int GetImportantMessageId() {
        return ++mImportantMessageId;
    }
}
