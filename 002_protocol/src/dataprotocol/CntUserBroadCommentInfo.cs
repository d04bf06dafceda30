/*
 * Plain record of one comment on a broadcast: BroadID and CommentID, the sender's profile fields,
 * comment text, send time and a state byte.
 */
using System;
using protocol;

namespace dataprotocol
{
    public class CntUserBroadCommentInfo
    {
        public Int64 BroadID;
        
        public Int32 CommentID;

        public Int32 SendUserID;

        public String SendRoleName;

        public Byte SendIsVip;

        public String SendMemberExpireTime;

        public DataStyle.EGender SendGender;

        public String SendIcon;

        public Byte SendLevel;

        public String CommentContext;
        
        public String SendTime;
        
        public Byte State;
    }
}
