using System;

namespace dataprotocol
{
    /// <summary>
    /// 邮件附件
    /// </summary>
    public class CntMailAttachSendInfo
    {
        /// <summary>
        /// 物品ID
        /// </summary>
        public Int32 GoodsID;

        /// <summary>
        /// 唯一ID
        /// </summary>
        public String UniqueID;

        /// <summary>
        /// 物品数量
        /// </summary>
        public Int32 Num;
    }
}
