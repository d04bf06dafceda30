using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Protocol numbers, written as the first int of every datagram. HandleMessage only dispatches -1
/// and 1 to 9; any other number is logged as unknown.
/// </summary>
public static class P2PProtocal {
    public const int RecvImportantMessage = -1;
    /// <summary>
    /// 0 also means "no protocol written yet" in P2PWriteStream, so no message may use it.
    /// </summary>
    public const int Null = 0;
    public const int GetIpPort = 111; // 获取服务器端外网 ip 和端口
    public const int KeepIpPort = 117; // 请求发送心跳包
    public const int Dadong = 122; // 获取局域网内一台游戏机的端口和 ip
    public const int DadongOk = 123; // 终端之间打洞成功
    public const int RaceIpPort = 149; // 获取两台游戏机的端口和 ip
    public const int AddCube = 99; // 增加立方体
    //网络对战
    public const int JoinGame              = 1; //C->C 加入房间
    public const int JoinGameOk            = 2; //C->C 加入房间OK
    public const int StartGame             = 3; //C->ALL 开始游戏
    public const int BroadcastPlayers      = 4; //C->ALL 同步玩家数据
    public const int BroadcastPosition     = 5; //C->ALL 同步玩家算法状态
    public const int BroadCastReleaseProps = 6; //C->ALL 广播玩家释放道具
    public const int BroadAllDeviceToJoin  = 7; //C->ALL 找到其他在等待的接收端信息 
	public const int BroadcastPlayersOK    = 8; //C->ALL 同步玩家数据
    public const int BroadSelfRaceScore    = 9; //C->ALL 将比赛成绩发广播
    static HashSet<int> mImportantMessages;
    /// <summary>
    /// Messages in this set carry an id after the protocol number and are resent until acked. Both
    /// ends must hold the same set, or the id is read as payload. RecvImportantMessage must stay
    /// out, or acks would themselves be acked without end.
    /// </summary>
    static P2PProtocal() {
        mImportantMessages = new HashSet<int>();
        mImportantMessages.Add(JoinGame);
        mImportantMessages.Add(JoinGameOk);
        mImportantMessages.Add(StartGame);
        mImportantMessages.Add(BroadCastReleaseProps);
        mImportantMessages.Add(BroadSelfRaceScore);
    }
    public static bool IsImportant(int protocal) {
        return mImportantMessages.Contains(protocal);
    }
}
