using System;
using protocol;
using UnityEngine;

namespace dataprotocol
{
    /// <summary>
    /// 商城信息
    /// </summary>
    public class CntGoodsMallInfo
    {
        /// <summary>
        /// 类型
        /// </summary>
        public EnumGoodsClass ViewClass;

        /// <summary>
        /// 商品ID
        /// </summary>
        public int GoodsID;

        /// <summary>
        /// 数量
        /// </summary>
        public int Num;

        /// <summary>
        /// 商城等级
        /// </summary>
        public byte NeedMallLevel;

        /// <summary>
        /// 价格类型
        /// </summary>
        public EnumMoneyType MoneyType;

        /// <summary>
        /// 原价
        /// </summary>
        public float OldPrice;

        /// <summary>
        /// 当前价格
        /// </summary>
        public float CurrPrice
        {
            // The member discount applies only to gold prices; other money types always return
            // OldPrice unchanged.
            get
            {
                if (MoneyType == EnumMoneyType.EMT_Gold && GameData.instance.IsMember)
                {
                    // For example, an old price of 100 with a discount factor of 0.8 shows 80;
                    // GameData.instance must exist when this is read.
                    return OldPrice * GameDefine.MEMBER_DISCOUNT;
                }
                return OldPrice;
            }
        }

        /// <summary>
        /// 是否打折 0-不是  1-是
        /// </summary>
        public Boolean IsDiscount;

        /// <summary>
        /// 是否是热卖
        /// </summary>
        public Boolean IsHotSell;

        /// <summary>
        /// 是否是新品
        /// </summary>
        public Boolean IsNewSell;
    }
}
