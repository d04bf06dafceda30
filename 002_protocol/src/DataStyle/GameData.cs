/*
 * Defines the serializable data holders and helpers for race setup, recording, rewards, cars and
 * sorted lists. RaceInfo describes one race and gets playable defaults from its constructor.
 * KeyFrame converts Unity Vector3 values into MyVector3 so each sample can be serialized, and
 * RecordPath bundles a car, a RaceInfo and the list of frames. AwardInfo builds reward lists one
 * item at a time, and CarShareInfo looks up its display name from configuration on first use. The
 * comparer classes give sort orders for friends, cars, mail, tasks, activities, goods and logs,
 * and PVPCarInfo keeps its combat numbers scaled by a random factor chosen per instance.
 */
using System;
using dataprotocol;
using protocol;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

#region Race Data
/// <summary>
/// 游戏信息
/// </summary>
/// 

namespace DataStyle
{
    /// <summary>
    /// Marked Serializable so a whole race description can be stored inside a RecordPath or
    /// RecordAction.
    /// </summary>
    [Serializable]
    public class RaceInfo
    {
        public int Difficulty = 1;              //难度
    
        public int MapID;                       // 赛道ID
        
        public int AICarCount;                  // AI 车辆数量/PVP比赛就是对战玩家认识
        public int BossID;                      //竞速时就是车队头领AI,追车时候就是肇事的那个家伙
        public int[] AILevel;                   // AI等级
        public int[] AICarID;                   // AI车ID
        
        public int PlayerCarID;                 // 玩家车ID
        public int PlayerCharID = 2001;
        public int PlayerHatID = 4001;
    
        public int PlayerCarLevel = 1;
        public int PlayerCarStar = 1;
        
        public int LapCount;                    // 需要完成的圈数
                
        public int ActionForceCost;             // 体力消耗

        public RaceStarType StarMode;           // 达成星级的模式

        public int AddTime;                     //追车系统中对追击者的惩罚赛道额外时间
        public float TimeLimit;                 //时间限制    
        
        public int RankLimit;                   //排名星级限制
        public float AVGSpeed;                  //对速度的限制条件
        public float LastTime;                  //对持续时间的限制

        public List<int> DropsIDList;            // 关卡掉落列表
        public List<float> ExpAward;             //经验 三种类型,绝对固定,随机奖励,等级差比值
        public List<float> PatchAward;            //碎片  车辆奖励(第几辆车,随机次数,等级差比值)
        public List<float> GoldAward;            //第一次通关的奖励
        public List<float> CashAward;            //钻石奖励
        public Dictionary<SpecialGoods, List<float>> LevelAward;    //各个栏目的物品奖励列表
        
        public List<float> StarNeed;            //评价需求

        public CarType NeedCarType;             //需要的车种类,越野/道路
        
        public CarRaceType RaceTypeMode;        //赛段--道路,追车,竞速,生存
        public RaceModeType RaceMode;           //比赛模式AI,PVP,等级挑战,碰撞等
        
        public EnumMapResultRankType RankType;
        public CarControllType PlayerControllMode;
        
        /// <summary>
        /// Gives a playable default race: map 1, three laps, player car 1001, one AI slot with
        /// level 1 and car 1, a time-based star mode and keyboard control. TimeLimit starts at
        /// float.MaxValue and RankLimit at 3. PlayerCharID, PlayerHatID, PlayerCarLevel and
        /// PlayerCarStar keep their field initializers. Only LevelAward gets an empty dictionary,
        /// so DropsIDList, ExpAward, PatchAward, GoldAward, CashAward and StarNeed stay null until
        /// something assigns them.
        /// </summary>
        public RaceInfo()
        {
            Difficulty = 1;
            MapID = 1;
            AICarCount = 0;
            BossID = 0;
            AILevel = new int[1] { 1 };
            AICarID = new int[1] { 1 };
            PlayerCarID = 1001;
            LapCount = 3;
            StarMode = RaceStarType.Time;
            TimeLimit = float.MaxValue;
            RankLimit = 3;
            LastTime = 10f;
            AddTime = 0;
            AVGSpeed = 0f;
            RaceTypeMode = CarRaceType.Speed;
            PlayerControllMode = CarControllType.PlayerKeyBoard;
            LevelAward = new Dictionary<SpecialGoods, List<float>>();
        }
    }
    /// <summary>
    /// Holds the three Vector3 components as plain public floats so position and rotation data can
    /// be serialized; the parameterless constructor leaves all three at zero.
    /// </summary>
    [Serializable]
    public class MyVector3
    {
        public float x;
        public float y;
        public float z;

        public MyVector3()
        {
        }

        public MyVector3(Vector3 v3)
        {
            this.x = v3.x;
            this.y = v3.y;
            this.z = v3.z;
        }

        /// <summary>
        /// Builds a new Vector3 on each call, so changing the result does not change this object.
        /// </summary>
        public Vector3 GetValue()
        {
            return new Vector3(x, y, z);
        }
    }
    /// <summary>
    /// One recorded sample of a car at Time. The Vector3 constructor wraps each vector in a new
    /// MyVector3, while the parameterless one leaves CurSpeed, Postion and Rotation null.
    /// </summary>
    [Serializable]
    public class KeyFrame
    {
        public float Time;
        public int State;
        public MyVector3 CurSpeed;
        public MyVector3 Postion;
        public MyVector3 Rotation;
        public float TurnSpeed;
        public float MoveSpeed;
        public bool isNo2Start;

        public KeyFrame()
        { }

        public KeyFrame(float time, int mState, Vector3 curspeed, Vector3 postion, Vector3 rotation, float mTurnSpeed, float mMoveSpeed,bool misNo2Start)
        {
            this.Time = time;
            this.State = mState;
            this.CurSpeed = new MyVector3(curspeed);
            this.Postion = new MyVector3(postion);
            this.Rotation = new MyVector3(rotation);
            this.TurnSpeed = mTurnSpeed;
            this.MoveSpeed = mMoveSpeed;
            this.isNo2Start = misNo2Start;
        }
    }
    [Serializable]
    public class RecordPath
    {
        public KartInfo RaceCar;
        public RaceInfo Map;
        public List<KeyFrame> KFrames;

        public RecordPath()
        { }

        /// <summary>
        /// Stores the given references directly; the KeyFrame list is not copied, so frames added
        /// to it later also appear in this record.
        /// </summary>
        public RecordPath(KartInfo carinfo, RaceInfo map, List<KeyFrame> list)
        {
            this.RaceCar = carinfo;
            this.Map = map;
            this.KFrames = list;
        }
    }
    [Serializable]
    public class KeyAction
    {
        public KeyAction()
        { }
    }
    [Serializable]
    public class RecordAction
    {
        public KartInfo RaceCar;
        public RaceInfo Map;

        public RecordAction()
        { }
    }
}

#endregion
namespace DataStyle
{
    /// <summary>
    /// 登录数据
    /// </summary>
    public class LOGIN_DATA
    {
        public int LoginType;               //登录方式 Normal PuTonClient
        public string Account;              //用户名
        public string Password;             //密码
        public string MacCode;              //Mac码，机器唯一性身份标识
        public string PlatKey;
        public byte LoginMode;              //登录类型 公共渠道 pc mobile
    }

    public class LanguageInfo
    {
        public int ID;
        public string Text;
        public TextType Type;
    }

    public class PartsStarUpCell
    {
        public int NeedPartsID;
        public int NeedNum;
        public int NeedGold;
    }

    public class StarUpCell
    {
        public int PartsID;
        public int PartsNum;
    }

    public class OpenHoleCell
    {
        public int HoleNum;
        public int Price;
    }

    public class AwardInfo
    {
        public List<CntUserGoodsInfo> GoodList;
        public int ShowStars = -1;
        private CntUserGoodsInfo GInfo;

        public AwardInfo()
        {
            GoodList = new List<CntUserGoodsInfo>();
        }
        /// <summary>
        /// Keeps the caller's list itself, so later adds land in that list. If null is passed, any
        /// later add throws NullReferenceException.
        /// </summary>
        public AwardInfo(List<CntUserGoodsInfo> goodList)
        {
            this.GoodList = goodList;
        }
        /// <summary>
        /// 添加特殊的物品
        /// </summary>
        /// <param name="type">物品类型</param>
        /// <param name="goodsNum">数量</param>
        public void AddSpecialGoods(SpecialGoods type, int goodsNum)
        {
            // The enum's numeric value is used directly as the goods ID.
            AddNormalGoods((int)type, goodsNum);
        }

        /// <summary>
        /// 添加普通的物品
        /// </summary>
        /// <param name="goodsid">物品ID</param>
        /// <param name="goodsNum">数量</param>
        public void AddNormalGoods(int goodsid, int goodsNum)
        {
            // Counts of zero or below are dropped silently. Every accepted call appends a new
            // entry, so adding ID 5 twice with 3 and 2 gives two entries, not one entry of 5.
            if (goodsNum <= 0)
            {
                return;
            }
            // GInfo only holds the most recently added entry; each call creates a new object so
            // earlier list entries are not changed.
            GInfo = new CntUserGoodsInfo();
            GInfo.GoodsID = goodsid;
            GInfo.Num = goodsNum;
            GoodList.Add(GInfo);
        }

        public void SetRatingStars(int num)
        {
            // Clamps into 0..4, so 7 gives 4 and -2 gives 0. ShowStars stays -1 only until this is
            // first called, because the clamp never returns -1.
            this.ShowStars = Mathf.Clamp(num, 0, 4);
        }
    }

    public class CarShareInfo
    {
        public int UserCarID;
        public int RacingCarItemID;
        public int Strength;
        public int StarLevel;
        public int Level;
        public int HoleNum;
        
        public string ExpireTime;
        private string mNickName;

        public int Color;
        public string ColorExpireTime;
        public byte IsShow;

        public sbyte ParkingID;

        public int C_ProduceMoneyCoolTime;
        public DateTime ProduceMoneyExpireTime;
        public int C_ProduceMoneyNum;
        public int C_ProduceMoneyNeedMinutes;
        public byte IsAccelerated;

        public int C_Grade;   
        public int C_Quality;
        public int C_CarClass;

        public CarState State;
        public Dictionary<EnumEquipPart, PtCntUserCarEquipInfo> CarEquipDic;

        /// <summary>
        /// New cars start as CarState.Unhave with color 1, level 1, star level 1 and an empty
        /// equipment dictionary.
        /// </summary>
        public CarShareInfo()
        {
            State = CarState.Unhave;
            Color = 1;
            Level = 1;
            StarLevel = 1;
            CarEquipDic = new Dictionary<EnumEquipPart, PtCntUserCarEquipInfo>();
        }

        /// <summary>
        /// The getter returns a non-empty stored name as it is. Otherwise it looks up the name text
        /// for RacingCarItemID through KartConfig and LanguageConfig and caches the result. Setting
        /// null or an empty string runs the same lookup. Because the name is cached, changing
        /// RacingCarItemID afterwards does not change a name already resolved.
        /// </summary>
        public string NickName
        {
            get
            {
                if (mNickName != null && mNickName.Length > 0)
                {
                    return mNickName;
                }
                else
                {

                    mNickName = LanguageConfig.GetText(KartConfig.GetKartDescribeInfo(RacingCarItemID).NameID);
                    return mNickName;
                }
            }
            set
            {
                if (value != null && value.Length > 0)
                {
                    mNickName = value;
                }
                else
                {
                    mNickName = LanguageConfig.GetText(KartConfig.GetKartDescribeInfo(RacingCarItemID).NameID);
                }
            }
        }
    }

    
    /// <summary>
    /// Puts higher C_IsOnline values first, then higher Level among equal online values; for
    /// example, two online friends at levels 10 and 25 sort as 25, then 10.
    /// </summary>
    public class FRIENDS_COMPARE : IComparer<CntUserShareInfo>
    {  
        public int Compare(CntUserShareInfo f_a, CntUserShareInfo f_b)
        {
            if (f_a.C_IsOnline != f_b.C_IsOnline)
                return f_b.C_IsOnline - f_a.C_IsOnline;
            else
                return f_b.Level - f_a.Level;  
        }  
    }

    public class USERINFO_COMPARE : IComparer<CntUserShareInfo>
    {
        public int Compare(CntUserShareInfo f_a, CntUserShareInfo f_b)
        {
            // Sorts by UserID, highest first.
            return f_b.UserID - f_a.UserID;
        }
    }

    public class CARSHARE_COMPARE : IComparer<CarShareInfo>
    {
        public int Compare(CarShareInfo f_a, CarShareInfo f_b)
        {
            // Sorts by RacingCarItemID, lowest first.
            return f_a.RacingCarItemID - f_b.RacingCarItemID;
        }
    }

    public class CARSHARE_COMPARE2 : IComparer<CarShareInfo>
    {
        public int Compare(CarShareInfo f_a, CarShareInfo f_b)
        {
            // Puts higher IsShow first, then higher StarLevel; the byte fields are widened to int
            // before the subtraction.
            if (f_a.IsShow!=f_b.IsShow)
                return f_b.IsShow-f_a.IsShow;
            else
                return f_b.StarLevel - f_a.StarLevel;  
        }
    }

    public class MAIL_COMPARE : IComparer<CntChatShareInfo>
    {
        public int Compare(CntChatShareInfo f_a, CntChatShareInfo f_b)
        {
            // Lower IsReaded values come first; among equal IsReaded values the later SendTime
            // comes first.
            if (f_a.IsReaded != f_b.IsReaded)
                return f_a.IsReaded - f_b.IsReaded;
            else
                return f_b.SendTime.CompareTo(f_a.SendTime);
        }
    }

    public class BROAD_COMPARE : IComparer<CntChatShareInfo>
    {
        public int Compare(CntChatShareInfo f_a, CntChatShareInfo f_b)
        {
            // Newest SendTime first.
            return f_b.SendTime.CompareTo(f_a.SendTime);
        }
    }

    public class TAST_COMPARE : IComparer<CntUserTaskInfo>
    {
        public int Compare(CntUserTaskInfo f_a, CntUserTaskInfo f_b)
        {
            // Higher State values come first; equal states fall back to ascending TaskType taken
            // from each task's description.
            if (f_a.State!=f_b.State)
                return (int)f_b.State-(int)f_a.State;
            else
                return (int)f_a.GetTaskDescInfo.TaskType - (int)f_b.GetTaskDescInfo.TaskType;
        }
    }

    public class ACTIVITY_COMPARE : IComparer<CntActivityInfo>
    {
        /// <summary>
        /// Uses three keys in turn: descending ActivityType, then descending State, then ascending
        /// ActivityID.
        /// </summary>
        public int Compare(CntActivityInfo f_a, CntActivityInfo f_b)
        {
            if (f_a.ActivityType != f_b.ActivityType)
                return (int)f_b.ActivityType - (int)f_a.ActivityType;
            if (f_a.State != f_b.State)
                return (int)f_b.State - (int)f_a.State;
            return f_a.ActivityID - f_b.ActivityID;
        }
    }

    public class MALLGOODS_COMPARE : IComparer<CntGoodsMallInfo>
    {
        public int Compare(CntGoodsMallInfo f_a, CntGoodsMallInfo f_b)
        {
            // Looks up both items' goods configuration on every comparison and sorts by SortOrder,
            // lowest first.
            return GoodsConfig.GetGoodsInfo(f_a.GoodsID).SortOrder - GoodsConfig.GetGoodsInfo(f_b.GoodsID).SortOrder;
        }
    }

    public class EQUIPGOODS_COMPARE : IComparer<CntUserGoodsInfo>
    {
        public int Compare(CntUserGoodsInfo f_a, CntUserGoodsInfo f_b)
        {
            // Sorts equipment by its configured GoodsValue, highest first.
            return GoodsConfig.GetEquipPartsInfo(f_b.GoodsID).GoodsValue - GoodsConfig.GetEquipPartsInfo(f_a.GoodsID).GoodsValue;
        }
    }

    public class GAMELOG_COMPARE : IComparer<PtCntUserGameLogInfo>
    {
        public int Compare(PtCntUserGameLogInfo f_a, PtCntUserGameLogInfo f_b)
        {
            // Parses both LogTime strings on every comparison and puts the newest first; a string
            // that DateTime.Parse cannot read throws FormatException.
            return DateTime.Parse(f_b.LogTime).CompareTo(DateTime.Parse(f_a.LogTime));
        }
    }

    /// <summary>
    /// 多人在线PVP的比赛的玩家信息
    /// </summary>
    public class PVPRoleInfo
    {
        public int UserID;
        public string UserName;
        public int Level;
        public string PhotoName;
        public int DriverID;
        public int HatID;
        public bool isVip;
        public bool isMember;
    }

    public class PVPCarInfo
    { 
        public int UserID;
        public int UserCarID;
        public int CarID;
        public int xKey;
        public int Key;
        public int yKey;

        private int mCurLife;
        private int mLastLife;
        private int mMaxLife;
        private int mAttackNum;
        private int mDefendNum;
        /// <summary>
        /// Each combat value is stored multiplied by Key and divided back on read, so the private
        /// fields never hold the visible numbers. For example, with Key 900, setting CurLife to 50
        /// stores 45000, and reading it returns 50. A set value must stay below int.MaxValue / Key,
        /// about 2.1 million at the largest Key, or the product overflows.
        /// </summary>
        public int CurLife { get { return mCurLife/Key; } set { mCurLife = value * Key; } }
        public int LastLife { get { return mLastLife/Key; } set { mLastLife = value * Key; } }
        public int MaxLife { get { return mMaxLife/Key; } set { mMaxLife = value * Key; } }
        public int AttackNum { get { return mAttackNum/Key; } set { mAttackNum = value * Key; } }
        public int DefendNum { get { return mDefendNum / Key; } set { mDefendNum = value * Key; } } 

        
        
        public int ColorID;
        public bool isDestory;
        public PVPCarInfo()
        {
            xKey = UnityEngine.Random.Range(24234, 2342333);
            // With int arguments, Range excludes the upper bound, so Key is between 888 and 1023
            // and never zero, which keeps the property divisions valid.
            Key = UnityEngine.Random.Range(888, 1024);
            yKey = UnityEngine.Random.Range(234234, 45423424);
        }
    }

    public class CarColor
    {
        public int ID = 2;
        public Color32 RGB;
        public string Property;
        public int Add;
        public string Icon = string.Empty;
        public Vector3 HSL = Vector3.zero;
        public int GainType;
        public float GainValue;
        public EnumMoneyType MoneyType;
        public int ColorPrice;
    }

    public class KeyValue
    {
        public int key;
        public int value;
    }
}
