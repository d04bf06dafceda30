/// <summary>
/// Describes a hosted race for discovery and joining. The host announces it with
/// BroadAllDeviceToJoin and returns it in JoinGameOk, and clients later use its Ip and Port to
/// reach the host. Read and Write use the same field order. Both enums travel as their int values,
/// and UpdateTime is not sent.
/// </summary>
public class P2PRaceInfo : P2PStreamData
{
    public string HostName;
    public int HostLevel;                                                   //主机等级
    public string Des;
    public string Photo;
    public DataStyle.CarRaceType RaceMode;
    public int InitTime;
    public int LapCount;
    public DataStyle.CarType CarTypes;
    public int MapID;
    public string Ip;
    public int Port;
    public int PlayerCount;
    public float UpdateTime;

    public P2PRaceInfo()
    {

    }
    public P2PRaceInfo(string hostName, int level, string des, string photo, DataStyle.CarRaceType raceMode, int initTime, int lapCount,
                       DataStyle.CarType carType, int mapID, string ip, int port)
    {
        HostName = hostName;
        HostLevel = level;
        Des = des;
        Photo = photo;
        RaceMode = raceMode;
        InitTime = initTime;
        LapCount = lapCount;
        CarTypes = carType;
        MapID = mapID;
        Ip = ip;
        Port = port;
        PlayerCount = 1;         //房主进游戏房间
    }

    void P2PStreamData.Read(P2PReadStream stream)
    {
        HostName = stream.ReadString();
        HostLevel = stream.ReadInt();
        Des = stream.ReadString();
        Photo = stream.ReadString();
        // The cast does not check the int against the enum's defined members, so an unknown number
        // becomes an undefined enum value rather than an error.
        RaceMode = (DataStyle.CarRaceType)stream.ReadInt();
        InitTime = stream.ReadInt();
        LapCount = stream.ReadInt();
        CarTypes = (DataStyle.CarType)stream.ReadInt();
        MapID = stream.ReadInt();
        Ip = stream.ReadString();
        Port = stream.ReadInt();
        PlayerCount = stream.ReadInt();
    }
    void P2PStreamData.Write(P2PWriteStream stream)
    {
        stream.WriteString(HostName);
        stream.WriteInt(HostLevel);
        stream.WriteString(Des);
        stream.WriteString(Photo);
        stream.WriteInt((int)RaceMode);
        stream.WriteInt(InitTime);
        stream.WriteInt(LapCount);
        stream.WriteInt((int)CarTypes);
        stream.WriteInt(MapID);
        // Ip and Port are the fields BroadcastPlayersOK builds the host endpoint from.
        stream.WriteString(Ip);
        stream.WriteInt(Port);
        stream.WriteInt(PlayerCount);
    }
}
