using System;
using System.Collections.Generic;
using protocol;

namespace dataprotocol
{
    /// <summary>
    /// Skin owned by the user; UniqueID identifies the single owned instance while RacingRoleItemID
    /// names its kind.
    /// </summary>
    public class CntUserRacingRoleInfo
    {
        /// <summary>
        /// 赛车皮肤物品ID
        /// </summary>
        public int RacingRoleItemID;

        /// <summary>
        /// 道具唯一码
        /// </summary>
        public String UniqueID;

        /// <summary>
        /// 到期时间
        /// </summary>
        public String ExpireTime;
    }

    /// <summary>
    /// One equipped part or card on a car; C_EquipPart selects the slot, and several of the same
    /// item can share one UniqueID through Num.
    /// </summary>
    public class CntUserCarEquipInfo
    {
        /// <summary>
        /// 装备ID 卡片ID
        /// </summary>
        public int EquipmentItemID;

        /// <summary>
        /// 唯一码 GUID
        /// </summary>
        public String UniqueID;

        /// <summary>
        /// 装备的数量
        /// </summary>
        public int Num;

        /// <summary>
        /// 级数   1~5这种
        /// </summary>
        public Int16 StarLevel;

        /// <summary>
        /// 等级   1~15这种
        /// </summary>
        public Int16 Level;

        /// <summary>
        /// 升级开始时间
        /// </summary>
        public String UpLevelStartTime;

        /// <summary>
        /// 升级结束时间
        /// </summary>
        public String UpLevelEndTime;

        /// <summary>
        /// 过期时间
        /// </summary>
        public String ExpireTime;

        /// <summary>
        /// 配件/卡片名字
        /// </summary>
        public String C_EquipName;

        /// <summary>
        /// 装备部位  1~8 这8种
        /// </summary>
        public EnumEquipPart C_EquipPart;
    }

    /// <summary>
    /// A car owned by the current user; UserCarID is the per-user instance and RacingCarItemID the
    /// car definition.
    /// </summary>
    public class CntUserCarInfo
    {
        /// <summary>
        /// 车的唯一ID
        /// </summary>
        public int UserCarID;

        /// <summary>
        /// 对应表PtRacingCarDefine 的主键
        /// </summary>
        public int RacingCarItemID;

        /// <summary>
        /// 赛车星级		关联使用 StarLevel PtCarStarLevelUpgradeCondition 的 ID
        /// </summary>
        public int StarLevel;

        /// <summary>
        /// 赛车等级         关联使用 Level PtCarLevelUpgradeCondition 的 ID
        /// </summary>
        public Int16 Level;

        /// <summary>
        /// 孔数                升级得来的
        /// </summary>
        public Int16 HoleNum;

        /// <summary>
        /// 有效期到（永久填23:59:59 9999年12月31号）
        /// </summary>
        public String ExpireTime;


        /// <summary>
        /// 赛车涂鸦名称
        /// </summary>
        public String NickName = null;

        /// <summary>
        /// 赛车涂鸦颜色，多用色子图片
        /// </summary>
        public int Color;

        /// <summary>
        /// 赛车涂鸦有效期  临时购买用作统计
        /// </summary>
        public String ColorExpireTime;

        /// <summary>
        /// 车是否在车管所展览，1-展出 0-不展出
        /// </summary>
        public Byte IsShow;

        /// <summary>
        /// 自动生长是否有效期		开通的时候使用
        /// </summary>
        public String ProduceMoneyExpireTime;

        /// <summary>
        /// 冷却时间，单位为分钟
        /// </summary>
        public int C_ProduceMoneyCoolTime;

        /// <summary>
        /// 可收取的
        /// </summary>
        public int C_ProduceMoneyNum;

        /// <summary>
        /// 是否加速生产 -1是购买了加速  0 关闭  正数开启，时间为结束时间（客户端自算）
        /// </summary>
        public Byte IsAccelerated;

        /// <summary>
        /// 等级
        /// </summary>
        public int C_Grade;

        /// <summary>
        /// 品级
        /// </summary>
        public int C_Quality;

        /// <summary>
        /// 类型 1-传说Ⅰ型 2-传说Ⅱ型 3-传说Ⅲ型
        /// </summary>
        public Int16 C_CarClass;
    }

    /// <summary>
    /// Another user's car as shown to others, so it carries UserID and leaves out the
    /// money-production counters of CntUserCarInfo.
    /// </summary>
    public class CntUsersCarInfo
    {
        /// <summary>
        /// Role表UserID
        /// </summary>
        public int UserID;

        /// <summary>
        /// 车的唯一ID
        /// </summary>
        public int UserCarID;

        /// <summary>
        /// 对应表PtRacingCarDefine 的主键
        /// </summary>
        public int RacingCarItemID;

        /// <summary>
        /// 赛车星级		关联使用 StarLevel PtCarStarLevelUpgradeCondition 的 ID
        /// </summary>
        public int StarLevel;

        /// <summary>
        /// 赛车等级		关联使用 Level PtCarLevelUpgradeCondition 的 ID
        /// </summary>
        public Int16 Level;

        /// <summary>
        /// 孔数				升级得来的
        /// </summary>
        public Int16 HoleNum;

        /// <summary>
        /// 有效期到（永久填23:59:59 9999年12月31号）
        /// </summary>
        public String ExpireTime;

        /// <summary>
        /// 赛车涂鸦名称
        /// </summary>
        public String NickName;

        /// <summary>
        /// 赛车涂鸦颜色，多用色子图片
        /// </summary>
        public int Color;

        /// <summary>
        /// 赛车涂鸦有效期  临时购买用作统计
        /// </summary>
        public String ColorExpireTime;

        /// <summary>
        /// 车是否在车管所展览，1-展出 0-不展出
        /// </summary>
        public Byte IsShow;

        /// <summary>
        /// 自动生长是否有效期		开通的时候使用
        /// </summary>
        public String ProduceMoneyExpireTime;

        /// <summary>
        /// 是否加速生产 -1是购买了加速  0 关闭  正数开启，时间为结束时间（客户端自算）
        /// </summary>
        public Byte IsAccelerated;
    }


    /// <summary>
    /// An item held in the bag; GoodsID picks the definition and UniqueID the single held instance.
    /// </summary>
    public class CntUserGoodsInfo
    {
        /// <summary>
        /// 物品ID/PtGoodsDefine.GoodsID
        /// </summary>
        public int GoodsID;

        /// <summary>
        /// 物品唯一码（通过GUID生成）
        /// </summary>
        public String UniqueID;

        /// <summary>
        /// 当前持有数量
        /// </summary>
        public int Num;

        /// <summary>
        /// 过期时间
        /// </summary>
        public String ExpireTime;

        /// <summary>
        /// 该物品是否已过期 0-没过期 1-已过期
        /// </summary>
        public Byte C_HasExpired;

        /// <summary>
        /// 物品名称
        /// </summary>
        public String C_GoodsName;

        /// <summary>
        /// 物品所属分类
        /// </summary>
        public EnumGoodsClass C_GoodsClass;

        /// <summary>
        /// 排序号
        /// </summary>
        public int C_SortOrder;

        /// <summary>
        /// Equip state of this item as sent by the server.
        /// </summary>
        public Byte EquipState;


    }

    /// <summary>
    /// 任务条件完成情况
    /// 这个Class中的属性名称与服务器端Mapping表中的代码名称间有对应关系
    /// 因为会使用Reflection生成对象数据
    /// </summary>
    public class CntUserTaskCondInfo
    {
        /// <summary>
        /// 任务条件ID
        /// </summary>
        public Byte CondID;

        /// <summary>
        /// 创建任务时刻的数据
        /// </summary>
        public String DataWhenCreate;

        /// <summary>
        /// 当前发生的数据
        /// </summary>
        private String c_DataCurrent;

        /// <summary>
        /// An empty string is stored as "0" so progress parses as a number; null is stored
        /// unchanged and is not replaced.
        /// </summary>
        public String C_DataCurrent
        {
            get { return c_DataCurrent; }
            set
            {
                if (value == string.Empty)
                {
                    c_DataCurrent = "0";
                }
                else
                {
                    c_DataCurrent = value;
                }
            }
        }

        /// <summary>
        /// 达成目标所需数据值
        /// </summary>
        public String C_NeedDataValue;

        /// <summary>
        /// 是否达成 -1-未达成 1-已达成
        /// </summary>
        public Byte C_IsReach = 0;
    }

    /// <summary>
    /// 任务情况
    /// 这个Class中的属性名称与服务器端Mapping表中的代码名称间有对应关系
    /// 因为会使用Reflection生成对象数据
    /// </summary>
    public class CntUserTaskInfo
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public int TaskID;
        /// <summary>
        /// State of the task as tracked by the client.
        /// </summary>
        public DataStyle.TaskState State;

        /// <summary>
        /// 任务条件集合
        /// </summary>
        public List<CntUserTaskCondInfo> CondList;

        /// <summary>
        /// Looks the description up in the task configuration on every read, so callers needing it
        /// often should cache the result.
        /// </summary>
        public TaskDescInfo GetTaskDescInfo
        {
            get { return TaskConfig.GetTaskDescInfo(TaskID); }
        }
    }
}
