using System;
using protocol;

namespace dataprotocol
{
    /// <summary>
    /// 用户邮件附件
    /// </summary>
    public class CntUserMailAttachInfo
    {
        /// <summary>
        /// 附件ID
        /// </summary>
        public Byte AttachID;

        /// <summary>
        /// 物品ID
        /// </summary>
        public Int32 GoodsID;

        /// <summary>
        /// 物品唯一码
        /// </summary>
        public String UniqueID;

        /// <summary>
        /// 物品数量
        /// </summary>
        public Int32 Num;

        /// <summary>
        /// 装备的等级
        /// </summary>
        public Int32 Level;

        /// <summary>
        /// 装备的星级
        /// </summary>
        public Int32 StarLevel;

        /// <summary>
        /// 孔数
        /// </summary>
        public Int32 HoleNum;

        /// <summary>
        /// 过期时间
        /// </summary>
        public String ExpireTime;

        /// <summary>
        /// 是否已收取 0-未收取 1-已收取
        /// </summary>
        public Byte IsTaked;
    }
}
