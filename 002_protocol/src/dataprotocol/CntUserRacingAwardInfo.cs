/*
 * Collects one player's race award results. Setting Exp, Gold, Cash or Patch stores the value.
 * When that value is positive, the setter also appends a CntUserGoodsInfo with a fixed GoodsID to
 * SpecialGoodsList, so these amounts sit beside the item awards. The constructor creates
 * SpecialGoodsList before calling those setters and converts the protocol goods list into
 * GoodsList.
 */
using System.Collections.Generic;

namespace dataprotocol
{
    public class CntUserRacingAwardInfo
    {
        public int UserID;
        public int UsedMilliSeconds;
        public  bool IsComplete;
        public int StartNum;
        public int Ranking;
        private int exp;
        private int gold;
        private int cash;
        private int patch;
        public List<CntUserGoodsInfo> GoodsList;
        public List<CntUserGoodsInfo> SpecialGoodsList;

        public int Exp
        {
            get { return exp; }
            set
            {
                var goods = new CntUserGoodsInfo();
                goods.GoodsID = 9;
                goods.Num = value;
                exp = value;
                if (goods.Num > 0)
                {
                    // Each positive assignment appends a new entry, so setting Exp twice leaves
                    // two entries; a zero or negative value only updates the field.
                    SpecialGoodsList.Add(goods);
                }
            }
        }

        public int Gold
        {
            get { return gold; }
            set
            {
                var goods = new CntUserGoodsInfo();
                goods.GoodsID = 2;
                goods.Num = value;
                gold = value;
                if (goods.Num > 0)
                {
                    SpecialGoodsList.Add(goods);
                }
            }
        }

        public int Cash
        {
            get { return cash; }
            set
            {
                var goods = new CntUserGoodsInfo();
                goods.GoodsID = 1;
                goods.Num = value;
                cash = value;
                if (goods.Num > 0)
                {
                    SpecialGoodsList.Add(goods);
                }
            }
        }

        public int Patch
        {
            get { return patch; }
            set
            {
                var goods = new CntUserGoodsInfo();
                goods.GoodsID = 3;
                goods.Num = value;

                patch = value;

                if (goods.Num > 0)
                {
                    SpecialGoodsList.Add(goods);
                }
            }
        }

        public CntUserRacingAwardInfo(byte isComplete,int rank,short maxStarNum, int gold,int exp,int cash,int patch,
            protocol.PtCntUserGoodsList goodsList)
        {
            // This has to run before the setters below, which add to this list; if it did not, the
            // first positive award would hit a null list.
            this.SpecialGoodsList = new List<CntUserGoodsInfo>();
            IsComplete = isComplete > 0 ? true : false;
            Ranking = rank;
            StartNum = maxStarNum;
            // The call order fixes the list order: gold 100, exp 0, cash 5 and patch 0 yield
            // GoodsID 2 with Num 100, then GoodsID 1 with Num 5.
            Gold = gold;
            Exp = exp;
            Cash = cash;
            Patch = patch;
            // A null protocol list yields an empty GoodsList rather than null.
            if (goodsList == null)
            {
                GoodsList = new List<CntUserGoodsInfo>();
            }
            else
            {
                GoodsList = DataConvert.PtCntUserGoodsInfoList2C(ref goodsList);
            }

        }
    }
}
