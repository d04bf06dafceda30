/*
 * Describes a player available for matching: profile fields, VIP byte, member expiry, rank, race
 * result strings, skin and hat item IDs and car share info. Once assigned, the two catchline
 * properties never hold null or empty text, because they substitute localized text from
 * LanguageConfig instead. Before any assignment, both getters return null.
 */
using System;
using protocol;

namespace dataprotocol
{
    /// <summary>
    /// 可匹配的用户信息
    /// </summary>
    public class CntUserMatchableInfo
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public Int32 UserID;

        /// <summary>
        /// 昵称
        /// </summary>
        public String RoleName;

        /// <summary>
        /// 性别
        /// </summary>
        public Byte Gender;

        /// <summary>
        /// 头像
        /// </summary>
        public String Icon;

        /// <summary>
        /// 等级
        /// </summary>
        public Byte Level;

        /// <summary>
        /// -1-非VIP 11-VIP
        /// </summary>
        public Byte IsVip;
        
        /// <summary>
        /// 会员有效期
        /// </summary>
        public DateTime MemberExpireTime;
        public int rank = 0;
        public string costTime;
        public string avgSpeed;

        private string readyCatchline = null;

        public string ReadyCatchline
        {
            get { return readyCatchline; }
            set
            {
                // Assigning either null or an empty string reads back as the same configured
                // fallback text, never as the value that was given.
                if (string.IsNullOrEmpty(value))
                {
                    readyCatchline = LanguageConfig.GetText(100269);//用数据里面没有的字段自定义一个字符串;
                }
                else
                {
                    readyCatchline = value;
                }
            }
        }

        private string overTakeCatchline = null;

        public string OverTakeCatchline
        {
            get { return overTakeCatchline; }
             set {
                // Follows the same fallback rule as ReadyCatchline, but uses its own
                // LanguageConfig text key.
                if (string.IsNullOrEmpty(value))
                {
                    overTakeCatchline = LanguageConfig.GetText(100270);//用数据里面没有的字段自定义一个字符串;
                }
                else
                {
                    overTakeCatchline = value;
                }
            }
        }

        public Int32 RacingRoleItemID;
        public Int32 HatID;

        public DataStyle.CarShareInfo RacingCar;
    }
}
