using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;
using DataStyle;

namespace dataprotocol
{
    /// <summary>
    /// 用户角色相关信息
    /// 这个Class中的属性名称与服务器端Mapping表中的代码名称间有对应关系
    /// 因为会使用Reflection生成对象数据
    /// </summary>
    public class CntUserRoleInfo
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID;

        /// <summary>
        /// 房间号
        /// </summary>
        public int HouseNo;

        /// <summary>
        /// 昵称
        /// </summary>
        public String RoleName;

        /// <summary>
        /// 角色创建时间
        /// </summary>
        public String CreateTime;

        /// <summary>
        /// 性别
        /// </summary>
        public DataStyle.EGender Gender;

        /// <summary>
        /// 头像图片URL
        /// </summary>
        public String Icon;

        /// <summary>
        /// 生日
        /// </summary>
        public String Birthday;

        /// <summary>
        /// 年龄
        /// </summary>
        public int C_Age;

        /// <summary>
        /// 血型
        /// </summary>
        public String Blood;

        /// <summary>
        /// 国家
        /// </summary>
        public String Country;

        /// <summary>
        /// 城市
        /// </summary>
        public String City;

        /// <summary>
        /// 签名
        /// </summary>
        public String Signature;

        /// <summary>
        /// 个人邀请码
        /// </summary>
        public String C_MyInviteCode;

        /// <summary>
        /// 会员有效期
        /// </summary>
        public DateTime MemberExpireTime;

        /// <summary>
        /// 保护期结束时间
        /// </summary>
        public DateTime ProtectEndTime;

        /// <summary>
        /// 11表示VIP 10以前的表现为非VIP
        /// </summary>
        public Byte C_IsVip;

        /// <summary>
        /// 持有金币
        /// </summary>
        public int Gold;

        /// <summary>
        /// 当期累计现金流总额
        /// </summary>
        public int GoldBag;

        /// <summary>
        /// 领取推送的时间
        /// </summary>
        public DateTime TakeGoldBagTime;

        /// <summary>
        /// 金币推送等级
        /// </summary>
        public Byte GoldBagLvl;

        /// <summary>
        /// 最大存储额
        /// </summary>
        public int GoldBagMax;

        /// <summary>
        /// 升级所需
        /// </summary>
        public int GoldBagUpdNeed;

        /// <summary>
        /// 持有的零件数量
        /// </summary>
        public int Patch;

        /// <summary>
        /// 等级
        /// </summary>
        public Byte Level;

        /// <summary>
        /// 经验
        /// </summary>
        public int Exp;

        /// <summary>
        /// 升级所需经验
        /// </summary>
        public int C_UpgradeExp;

        /// <summary>
        /// 今日车管所访问人数
        /// </summary>
        public int C_VisitedToday;

        /// <summary>
        /// 累计车管所访问人数
        /// </summary>
        public int VisitedTotal;
		
		/// <summary>
		/// Times this user's house has been praised, with the time the current user last praised it
		/// in the next field.
		/// </summary>
		public int HousePraisedTimes;
		
		public String C_LastHousePraisedByMeTime;

        /// <summary>
        /// 车管所分数
        /// </summary>
        public int HouseScore;

        /// <summary>
        /// 奥林匹斯杯
        /// </summary>
        public int PremierCup;

        /// <summary>
        /// 车管所墙纸ID
        /// </summary>
        public int WallPaperID;

        /// <summary>
        /// 车管所墙纸唯一id
        /// </summary>
        public String WallPaperUniqueID;

        /// <summary>
        /// 车管所墙纸过期时间
        /// </summary>
        public String WallPaperExpireTime;

        /// <summary>
        /// 展示道路数量
        /// </summary>
        public Byte OpenedCarShowNum;

        /// <summary>
        /// 车被首次购买车型(逗号分割)
        /// </summary>
        public String OnceHasCarBreeds;

        /// <summary>
        /// 是否领取过名号 车友 称号
        /// </summary>
        public Byte C_HasCarTitle;

        /// <summary>
        /// 是否领取过名号 超级赛车狂 得到 精英... 称号
        /// </summary>
        public Byte C_HasCarStarLevelTitle;

        /// <summary>
        /// 是否领取过名号 传说,王者... 称号
        /// </summary>
        public Byte C_HasCarLevelTitle;

        /// <summary>
        /// 每周五爆币限时时间的set
        /// </summary>
        public String HasFreshCowryTimeSet;

        /// <summary>
        /// 当前展示赛车的ID
        /// </summary>
        public int CurrUserCarID;

        /// <summary>
        /// 赛车皮肤物品ID,0 在默认状态下
        /// </summary>
        public int RacingRoleID;

        /// <summary>
        /// 赛车皮肤道具唯一ID
        /// </summary>
        public String RacingRoleUniqueID;

        /// <summary>
        /// 赛车皮肤到期时间
        /// </summary>
        public String RacingRoleExpireTime;

        /// <summary>
        /// 帽子物品ID,0 不显示
        /// </summary>
        public int HatID;

        /// <summary>
        /// 帽子道具唯一ID
        /// </summary>
        public String HatUniqueID;

        /// <summary>
        /// 帽子到期时间	
        /// </summary>
        public String HatExpireTime;


        /// <summary>
        /// Racing state of the user, as sent by the server.
        /// </summary>
        public byte UserRacingState;

        /// <summary>
        /// 角色所在公会id
        /// </summary>
        public Int32 InGuildID;

        /// <summary>
        /// 角色所在公会名称
        /// </summary>
        public String InGuildName;

        /// <summary>
        /// 什么都没有为空
        /// </summary>
        public Int32 InGuildFlag;

        /// <summary>
        /// 公会职位 0代表会长，1代表副会长，2为守护者，3为精英，4为公会成员(敬请期待)
        /// 没有则为空
        /// </summary>
        public Byte InGuildPost;

        /// <summary>
        /// 用户历史关卡记录
        /// </summary>
        public List<PtCntUserLevelModeScoreInfo> LevelModeScoreList;


        /// <summary>
        /// Cars of the user keyed by int, filled on the client rather than by the reflection
        /// mapping.
        /// </summary>
        public Dictionary<int, DataStyle.CarShareInfo> CarInfoDic;

        /// <summary>
        /// 用户赛车配件信息
        /// </summary>
        public PtCntUserCarEquipList CarEquipList;

        /// <summary>
        /// Items carried in the user's bag.
        /// </summary>
        public List<CntUserGoodsInfo> GoodsBag;
    }
}
