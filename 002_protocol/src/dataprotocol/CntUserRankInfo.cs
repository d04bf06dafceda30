/*
 * Plain ranking row: rank number, user ID, house number, profile fields, VIP byte and member
 * expiry, level, an integer sort key and the previous rank.
 */
using System;

namespace dataprotocol
{
    public class CntUserRankInfo
    {
        /// <summary>
        /// 排名序号
        /// </summary>
        public  Int32 RankNo;
        
        public Int32 UserID;

        public Int32 HouseNo;
        
        public  String RoleName; //用户昵称
        
        public  DataStyle.EGender Gender;
        
        public Byte IsVip;
        public DateTime MemberExpireTime;
        public  String Icon;
        
        public Byte Level;
        
        public  Int32 RankInt; //按时间排序的话，需要用这个排，因为时间格式为ss.ff 大于60就需要进位了
        
        public Int32 LastRankNo; //昨日排名 如果-1则GUI team_PK_Rank_WinRace 和 TeamPK_TabInfo_Rank  需要显示---

    }

}
