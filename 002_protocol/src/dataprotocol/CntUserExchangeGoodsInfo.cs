/*
 * Plain exchange-goods record. The two-argument constructor fills GoodsID and Num and sets the
 * class to EGC_ExchangeGoods, leaving name and sort order at their defaults.
 */
using System;
using protocol;

namespace dataprotocol
{
    public class CntUserExchangeGoodsInfo
    {
        public Int32 GoodsID;

        public Int32 Num;

        public String C_GoodsName;

        public EnumGoodsClass C_GoodsClass;

        public Int32 C_SortOrder;

        public CntUserExchangeGoodsInfo()
        {
        }

        public CntUserExchangeGoodsInfo(int goodsid, int num)
        {
            GoodsID = goodsid;
            Num = num;
            C_GoodsClass = EnumGoodsClass.EGC_ExchangeGoods;
        }
    }
}
