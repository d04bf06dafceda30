/*
 * Keeps the room roster keyed by network endpoint, including this device's own entry, and applies
 * remote updates to it. Protocol handlers feed it through AddPlayer, AddPlayers, ChangePosition
 * and ReleaseProps, and P2PMessageManager reads PlayerInfos to address broadcasts. UpdateTime is
 * refreshed on each AddPlayer. Reading PlayerInfoList prunes entries not refreshed in the last
 * second.
 */
using System;
using System.Collections.Generic;
using System.Net;
using UnityEngine;

public class PlayerManager : Singleton<PlayerManager>
{
    private Dictionary<IPEndPoint, P2PPlayerInfo> mPlayerInfos = new Dictionary<IPEndPoint, P2PPlayerInfo>();
    private P2PPlayerInfo mSelfPlayerInfo = new P2PPlayerInfo();
    public Dictionary<IPEndPoint, P2PPlayerInfo> PlayerInfos { get { return mPlayerInfos; } }
    List<P2PPlayerInfo> templist = new List<P2PPlayerInfo>();
    /// <summary>
    /// Rebuilds the roster as a side effect: self goes first, then peers seen within 1 second, and
    /// the dictionary is refilled from that list. Example: at Time.time 10.5, a peer last added at
    /// 9.2 (1.3 s ago) is dropped. The returned list is reused, so the next read changes it.
    /// </summary>
    public List<P2PPlayerInfo> PlayerInfoList {
        get {
            templist.Clear();
            templist.Add(mSelfPlayerInfo);
            foreach (IPEndPoint ep in mPlayerInfos.Keys) {
                if (ep.Equals(mSelfPlayerInfo.Ep)) continue;
                if ((Time.time - mPlayerInfos[ep].UpdateTime) > 1.0f) continue;
                templist.Add(mPlayerInfos[ep]);
            }
            mPlayerInfos.Clear();
            foreach (var item in templist)
            {
                mPlayerInfos.Add(item.Ep, item);
            }
            return templist;
        }
    }
    public P2PPlayerInfo SelfPlayerInfo {get{return mSelfPlayerInfo;}}

    public void Init()
    {
        mPlayerInfos.Clear();
        RefreshSelfInfo();
    }
    public void RefreshSelfInfo()
    {
        mSelfPlayerInfo.UserID = GameData.instance.UserID;             //用户名
        mSelfPlayerInfo.ID = GameData.instance.UserID;
        // The port comes from P2PManager.Port. It holds the probed port only after P2PManager.Init
        // has run; before that it is the starting value.
        mSelfPlayerInfo.Ep = new IPEndPoint(IPAddress.Parse(Network.player.ipAddress), Singleton<P2PManager>.Instance.Port); //IP地址
        mSelfPlayerInfo.Name = GameData.instance.PlayerName;                    //昵称
        mSelfPlayerInfo.PhotoName = GameData.instance.Portrait;                //头像
        mSelfPlayerInfo.Des = GameData.instance.PlayerSignature;                              //玩家签名
        mSelfPlayerInfo.PlayerLevel = GameData.instance.PlayerLevel;                                //玩家等级
        mSelfPlayerInfo.ReadyCatchline = GameData.instance.ReadyCatchline;
        mSelfPlayerInfo.OverTakeCatchline = GameData.instance.OverTakeCatchline;
        mSelfPlayerInfo.DriverId = ScenceMain.instance.CurDriverModelID;                    //车手
        mSelfPlayerInfo.HatID = ScenceMain.instance.CurHatModelID;              //头盔
        mSelfPlayerInfo.ColorID = GameData.instance.UserHaveKartWithUserCarIDDic[GameData.instance.CurUserCarID].Color;//颜色
        mSelfPlayerInfo.CarId = ScenceMain.instance.CurCarModelID;                               //车辆模型
        mSelfPlayerInfo.CarLevel = GameData.instance.TotalCarInfoDic[mSelfPlayerInfo.CarId].Level;
        mSelfPlayerInfo.CarStar = GameData.instance.TotalCarInfoDic[mSelfPlayerInfo.CarId].StarLevel;
        mSelfPlayerInfo.VipAndMemberTime = GameData.instance.Vip.ToString() + "|" + GameData.instance.MemberExpireTime;
        
        AddPlayer(mSelfPlayerInfo);
    }
    public void Clear()
    {
        mPlayerInfos.Clear();
    }
    public void ClearPlayers()
    {
        mPlayerInfos.Clear();
        AddPlayer(mSelfPlayerInfo);
    }
    public void AddPlayer(P2PPlayerInfo info) {
        // An existing entry that already has a CarControll is kept so its controller survives, and
        // only the car-related fields are copied in. Without a controller, the incoming object
        // replaces the entry entirely.
        if (mPlayerInfos.ContainsKey(info.Ep)) {
            mPlayerInfos[info.Ep].ID = info.ID;
            mPlayerInfos[info.Ep].CarId = info.CarId;
            mPlayerInfos[info.Ep].CarLevel = info.CarLevel;
            mPlayerInfos[info.Ep].CarStar = info.CarStar;
            mPlayerInfos[info.Ep].DriverId = info.DriverId;
            mPlayerInfos[info.Ep].ColorID = info.ColorID;
            if (mPlayerInfos[info.Ep].CarControll == null)
            {
                mPlayerInfos[info.Ep] = info;
            }
        } else {
            mPlayerInfos.Add(info.Ep, info);
        }
        // Refreshed in both branches; PlayerInfoList uses it to drop silent peers.
        mPlayerInfos[info.Ep].UpdateTime = Time.time;
    }
    public void AddPlayers(List<P2PPlayerInfo> infos) {
        foreach (var item in infos) {
            // Skipping self keeps a peer's copy of this device from replacing the local self info
            // object.
            if(item.Ep.Equals(SelfPlayerInfo.Ep)) continue;
            AddPlayer(item);
        }
    }

    public void ChangePosition(IPEndPoint ep, int orderid, int state, Vector3 speed, Vector3 pos, Vector3 rot,float turnspeed, float movespeed,bool isNo2start,int waypointid)
    {
        P2PPlayerInfo info;
        if (mPlayerInfos.TryGetValue(ep, out info) == false)
        {
            return;
        }
        // Equal orderids pass, so a repeated copy of the latest update is applied again; only
        // older ones are dropped.
        if (info.OrderID > orderid)
        {
            return;
        }
        if (info.CarControll == null)
        {
            Debuger.Log("mPlayerInfos[ep].CarControll == null");
            return;
        }
        // Before the car reports game start, updates are ignored and OrderID is not advanced.
        if (info.CarControll.isGameStart)
        {
            info.OrderID = orderid;
            info.CarControll.SetSpeed(speed);
            info.CarControll.SeTurnSpeed(turnspeed);
            info.CarControll.SetMoveSpeed(movespeed);
            info.CarControll.ChangeCarState(state);
            info.CarControll.isNo2Start = isNo2start;
            Quaternion q = new Quaternion();
            // rot holds Euler angles, turned into a quaternion for SetWiFiOffset.
            q.eulerAngles = rot;
            info.CarControll.SetWiFiOffset(pos, q);
            info.CarControll.SetLastWayPoint(waypointid);
        }
    }

    public void  ReleaseProps(IPEndPoint ep, int PropsID)
    {
        P2PPlayerInfo info;
        if (mPlayerInfos.TryGetValue(ep, out info) == false)
        {
            return;
        }

        if (info.CarControll == null)
        {
            return;
        }
        Props.PropsType propType = (Props.PropsType)PropsID;
        info.CarControll.Controller.ReleaseProp(propType, 0, 3, 1f, 1f);
    }


}
