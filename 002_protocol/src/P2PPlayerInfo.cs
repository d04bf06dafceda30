/*
 * Describes one player or car for the room roster and serializes it for JoinGame and
 * BroadcastPlayers. Write and Read must list the same fields in the same order and types. ID,
 * CarControll and UpdateTime are not written and keep their local values.
 */
using System.Net;
using UnityEngine;

public class P2PPlayerInfo : P2PStreamData {
    public IPEndPoint Ep;                   //IP地址
    public int UserID;                      //用户名
    public int ID;//车ID，一台设备会有2辆车，一个 UserID对应2个ID，是名字＋序号
    public float RankValue;
    public string Name;                     //昵称
    public string PhotoName;                //头像
    public string Des;                      //玩家签名
    public int PlayerLevel;                 //玩家等级
    public int DriverId;                    //车手模型
    public int HatID;                       //头盔模型
    public int ColorID;                     //颜色圈数
    public int CarId;                       //车辆模型
    public int CarLevel;                    //车辆等级
    public int CarStar;                     //星级
    /// <summary>
    /// ChangePosition also overwrites this with the orderid of each applied position update and
    /// drops updates older than it.
    /// </summary>
    public int OrderID;
    public string VipAndMemberTime;         //会员时间
    public CarControllBase CarControll;     //车辆控制器
    public string ReadyCatchline;           //准备时的口号
    public string OverTakeCatchline;        //超越口号
    public float UpdateTime;                //根据最后收到一个消息的时间判断是保留还是删除该玩家（如果遇到网断，玩家也会在房间删除）

    public P2PPlayerInfo() {

    }
    /// <summary>
    /// Ep is sent as the address text followed by the port, and Read rebuilds it with
    /// IPAddress.Parse, so the endpoint used as the roster key survives the round trip.
    /// </summary>
    void P2PStreamData.Write(P2PWriteStream stream) {
        stream.WriteString(Ep.Address.ToString());
        stream.WriteInt(Ep.Port);
        stream.WriteInt(UserID);
        stream.WriteFloat(RankValue);
        stream.WriteString(Name);
        stream.WriteString(PhotoName);
        stream.WriteString(Des);
        stream.WriteInt(PlayerLevel);
        stream.WriteInt(DriverId);
        stream.WriteInt(HatID);
        stream.WriteInt(ColorID);
        stream.WriteInt(CarId);
        stream.WriteInt(CarLevel);
        stream.WriteInt(CarStar);
        stream.WriteInt(OrderID);
        stream.WriteString(VipAndMemberTime);
        stream.WriteString(ReadyCatchline);
        stream.WriteString(OverTakeCatchline);
    }

    /// <summary>
    /// Must consume exactly what Write produced, because ReadDataList reads entries back to back
    /// with no per-entry length.
    /// </summary>
    void P2PStreamData.Read(P2PReadStream stream) {
        string ip = stream.ReadString();
        int port = stream.ReadInt();
        Ep = new IPEndPoint(IPAddress.Parse(ip), port);
        UserID = stream.ReadInt();
        RankValue = stream.ReadFloat();
        Name = stream.ReadString();
        PhotoName = stream.ReadString();
        Des = stream.ReadString();
        PlayerLevel = stream.ReadInt();
        DriverId = stream.ReadInt();
        HatID = stream.ReadInt();
        ColorID = stream.ReadInt();
        CarId = stream.ReadInt();
        CarLevel = stream.ReadInt();
        CarStar = stream.ReadInt();
        OrderID = stream.ReadInt();
        VipAndMemberTime = stream.ReadString();
        ReadyCatchline = stream.ReadString();
        OverTakeCatchline = stream.ReadString();
    }
}
