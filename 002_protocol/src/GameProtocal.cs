/*
 * Builds and handles the room, race-start, in-race sync and score messages exchanged between
 * devices. Each sender writes a protocol number and payload into a P2PWriteStream and hands it to
 * P2PMessageManager. Each On handler is called from P2PMessageManager.HandleMessage with the read
 * offset just past the header, so it must read fields in exactly the order its sender wrote them.
 * A join runs as JoinGame to the host, JoinGameOk back with the race info, then BroadcastPlayers
 * to everyone. Handlers drop messages that arrive while NetWiFiLogic is in a state that does not
 * expect them.
 */
using System.Collections.Generic;
using System.Net;
using UnityEngine;

public class GameProtocal : Singleton<GameProtocal>
{
    public void JoinGame(string ip, int port, P2PPlayerInfo playerinfo)
    {
        Debuger.Log(string.Format("JoinGame:{0}:{1}", ip, port));
        P2PWriteStream stream = new P2PWriteStream();
        stream.WriteProtocal(P2PProtocal.JoinGame);
        stream.WriteData(playerinfo);
        IPEndPoint ep = new IPEndPoint(IPAddress.Parse(ip), port);
        Singleton<P2PMessageManager>.Instance.SendMessage(stream, ep);
    }
    /// <summary>
    /// Host side of a join: registers the newcomer under the endpoint carried in its player info,
    /// answers the sending endpoint with the current race, then pushes the full roster so every
    /// member, the newcomer included, sees the same list.
    /// </summary>
    public void OnJoinGame(P2PReadStream stream, IPEndPoint ep)
    {
        Debuger.Log("OnJoinGame:" + ep);
        P2PPlayerInfo playerinfo = stream.ReadData<P2PPlayerInfo>();
        Singleton<PlayerManager>.Instance.AddPlayer(playerinfo);

        JoinGameOk(ep, MonoSingleton<NetWiFiLogic>.Instance.CurRaceInfo);
        BroadcastPlayers();
    }

    public void JoinGameOk(IPEndPoint ep, P2PRaceInfo raceinfo)
    {
        Debuger.Log(string.Format("JoinGameOk:{0}", ep));
        P2PWriteStream stream = new P2PWriteStream();
        stream.WriteProtocal(P2PProtocal.JoinGameOk);
        stream.WriteData(raceinfo);
        Singleton<P2PMessageManager>.Instance.SendMessage(stream, ep);
    }
    public void OnJoinGameOk(P2PReadStream stream, IPEndPoint ep)
    {
        Debuger.Log("OnJoinGameOk");
        // A late or repeated JoinGameOk, for example after this device has left Joining, is
        // ignored without reading its payload.
        if (MonoSingleton<NetWiFiLogic>.Instance.State != NetWiFiLogic.EState.Joining) return;
        P2PRaceInfo raceinfo = stream.ReadData<P2PRaceInfo>();
        MonoSingleton<NetWiFiLogic>.Instance.OnJoinGameOk(raceinfo);

    }

    public void BroadcastPlayers() {   //主机端，发广播给房间所有玩家
        P2PWriteStream stream = new P2PWriteStream();
        stream.WriteProtocal(P2PProtocal.BroadcastPlayers);
        List<P2PPlayerInfo> playerinfolist = new List<P2PPlayerInfo>();
        // The host's own entry is included, so clients learn about the host too; each client skips
        // only its own entry in AddPlayers, and SendMessageToAll skips the host's endpoint.
        playerinfolist.AddRange(Singleton<PlayerManager>.Instance.PlayerInfos.Values);
        stream.WriteDataList<P2PPlayerInfo>(playerinfolist);
        Singleton<P2PMessageManager>.Instance.SendMessageToAll(stream);

    }
    public void OnBroadcastPlayers(P2PReadStream stream, IPEndPoint ip) {  //刷新 玩家状态
        if (MonoSingleton<NetWiFiLogic>.Instance.State != NetWiFiLogic.EState.JoinedWaiting) return;

        List<P2PPlayerInfo> playerinfolist = stream.ReadDataList<P2PPlayerInfo>();
        Singleton<PlayerManager>.Instance.AddPlayers(playerinfolist);
    }

    public void BroadcastPlayersOK(P2PPlayerInfo playerinfo, P2PRaceInfo info)
    {    //接收端
        P2PWriteStream stream = new P2PWriteStream();
        stream.WriteProtocal(P2PProtocal.BroadcastPlayersOK);
        stream.WriteData(playerinfo);
        // The host endpoint is rebuilt from the Ip and Port in the race info. BroadcastPlayersOK
        // is not an important protocol, so this is one send with no retry.
        IPEndPoint host = new IPEndPoint(IPAddress.Parse(info.Ip), info.Port);
        Singleton<P2PMessageManager>.Instance.SendMessage(stream, host);
    }
    public void OnBroadcastPlayersOK(P2PReadStream stream, IPEndPoint ep)
    {    //接收端
        //游戏即将开始，不在等待客户端响应，即使客户端没有收到StartGame，游戏也会进入开始
        Singleton<PlayerManager>.Instance.AddPlayer(stream.ReadData<P2PPlayerInfo>());
    }

    public void StartGame() {
        Debuger.Log("StartWiFiGame");
        P2PWriteStream stream = new P2PWriteStream();
        stream.WriteProtocal(P2PProtocal.StartGame);
        // Only the host name travels. StartGame is important, so each peer gets it retried until
        // it acknowledges.
        stream.WriteString(MonoSingleton<NetWiFiLogic>.Instance.CurRaceInfo.HostName);
        Singleton<P2PMessageManager>.Instance.SendMessageToAll(stream);
    }
    public void OnStartGame(P2PReadStream stream) {
        Debuger.Log("OnStartWiFiGame");
        MonoSingleton<NetWiFiLogic>.Instance.OnStartGame(stream.ReadString());
    }

    public void BroadcastPosition(int orderid, int state, Vector3 speed,Vector3 pos, Vector3 rot,float turnspeed,float movespeed,bool isno2start,int lastwayid)
    {   //玩家发
        // Position updates are not important, so they go out once with no ack and a lost one is
        // superseded by the next. The payload is 61 bytes: protocol 4, three ints 12, three
        // Vector3 36, two floats 8 and a one-byte bool.
        P2PWriteStream stream = new P2PWriteStream();
        stream.WriteProtocal(P2PProtocal.BroadcastPosition);
        stream.WriteInt(orderid);
        stream.WriteInt(state);
        stream.WriteVector3(speed);
        stream.WriteVector3(pos);
        stream.WriteVector3(rot);
        stream.WriteFloat(turnspeed);
        stream.WriteFloat(movespeed);
        stream.WriteBool(isno2start);
        stream.WriteInt(lastwayid);
        Singleton<P2PMessageManager>.Instance.SendMessageToAll(stream);
    }

    public void OnBroadcastPosition(P2PReadStream stream, IPEndPoint ep)
    {   //玩家收，并把比赛状态结构同步到弄成结构
        //游戏即将开始，不在等待客户端响应。每一个设备均运行该函数，位置信息会被几次重复接收。
        if (MonoSingleton<NetWiFiLogic>.Instance.State != NetWiFiLogic.EState.Run) return;
        int orderid = stream.ReadInt();
        int state = stream.ReadInt();
        Vector3 speed = stream.ReadVector3();
        Vector3 pos = stream.ReadVector3();
        Vector3 rot = stream.ReadVector3();
        float turnspeed = stream.ReadFloat();
        float movespeed = stream.ReadFloat();
        bool IsNo2start = stream.ReadBool();
        int lastwayid = stream.ReadInt();
        // The sender is identified by the packet's source endpoint, which must equal the Ep it was
        // registered under; ChangePosition also drops updates older than the last applied orderid.
        Singleton<PlayerManager>.Instance.ChangePosition(ep, orderid, state, speed, pos, rot, turnspeed, movespeed, IsNo2start, lastwayid);
    }

    //广播使用道具消息
    public void BroadcastReleaseProps(int PropsID)
    {
        P2PWriteStream stream = new P2PWriteStream();
        stream.WriteProtocal(P2PProtocal.BroadCastReleaseProps);
        stream.WriteInt(PropsID);
        Singleton<P2PMessageManager>.Instance.SendMessageToAll(stream);
    }

    //接收广播使用道具的消息
    public void OnBroadcastReleaseProps(P2PReadStream stream,IPEndPoint ep)
    {
        if (MonoSingleton<NetWiFiLogic>.Instance.State != NetWiFiLogic.EState.Run) return;
        int PropID = stream.ReadInt();
        Singleton<PlayerManager>.Instance.ReleaseProps(ep, PropID);
    }

    public void BroadAllDeviceToJoin(P2PRaceInfo raceinfo) //发广播
    {
        P2PWriteStream stream = new P2PWriteStream();
        stream.WriteProtocal(P2PProtocal.BroadAllDeviceToJoin);
        stream.WriteData(raceinfo);
        // Goes to broadcast addresses rather than known players, so devices not yet in any room
        // can discover this host.
        Singleton<P2PMessageManager>.Instance.SendMessageToAllDevice(stream);
    }

    public void OnBroadAllDeviceToJoin(P2PReadStream stream, IPEndPoint ep)    //收广播
    {
        if (MonoSingleton<NetWiFiLogic>.Instance.State != NetWiFiLogic.EState.Joining) return;
        P2PRaceInfo raceinfo = stream.ReadData<P2PRaceInfo>();
        // Only devices still looking for a room record the announced host.
        MonoSingleton<NetWiFiLogic>.Instance.GetOneHost(raceinfo);
    }

    public void BroadSelfRaceScore(int id, int rank, string time, string avgSpeed) {
        P2PWriteStream stream = new P2PWriteStream();
        stream.WriteProtocal(P2PProtocal.BroadSelfRaceScore);
        stream.WriteInt(id);
        stream.WriteInt(rank);
        stream.WriteString(time);
        stream.WriteString(avgSpeed);
        Singleton<P2PMessageManager>.Instance.SendMessageToAll(stream);
    }

    public void OnBroadSelfRaceScore(P2PReadStream stream) {
        int id = stream.ReadInt();
        int rank = stream.ReadInt();
        string time = stream.ReadString();
        string avgSpeed = stream.ReadString();
        // Unlike most handlers this one has no state check, so a score is forwarded whenever it
        // arrives; duplicates were already filtered in HandleMessage.
        MonoSingleton<NetWiFiLogic>.Instance.OnCommitScore(id, rank, time, avgSpeed);
    }
}
