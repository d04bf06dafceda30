/*
 * Decodes server pushes that update the client's copy of user data: info, cash, role, money, cups,
 * cars, level scores and goods. Parse reads the leading short identifier and runs the matching
 * __parse_ method on the same OutStream. That method reads its fields in wire order, then calls
 * the IReceiveRequest method with sessionID appended. Parse returns false when no case matches,
 * without touching the receiver.
 */
using VirtualWorld;

namespace protocol.UpdateProto.ClientRequest
{
    public sealed class ReceiveRequest
    {        
        /// <summary>
        /// A single PtCntUserInfo structure makes up the whole body.
        /// </summary>
        public static void __parse_LS2C_UpdateUserInfo2C(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtCntUserInfo minfo;
            METHODS.PtCntUserInfo_Read(os, out minfo);

            receiver.On_LS2C_UpdateUserInfo2C(minfo, sessionID);
        }
        
        /// <summary>
        /// The body is one int, passed straight to the receiver.
        /// </summary>
        public static void __parse_LS2C_UpdateUserCash2C(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            int cash = os.ReadInt();

            receiver.On_LS2C_UpdateUserCash2C(cash, sessionID);
        }

        /// <summary>
        /// Two structures are read in sequence. The role info must be read before the self info,
        /// because each reader starts where the previous one stopped.
        /// </summary>
        public static void __parse_LS2C_UpdateUserRole2C(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtCntUserRoleInfo primaryroleinfo;
            METHODS.PtCntUserRoleInfo_Read(os, out primaryroleinfo);

            PtCntUserSelfInfo primaryselfinfo;
            METHODS.PtCntUserSelfInfo_Read(os, out primaryselfinfo);

            receiver.On_LS2C_UpdateUserRole2C(primaryroleinfo, primaryselfinfo, sessionID);
        }
        
        /// <summary>
        /// Reads three ints (rank point, army money, cash), then a reason string; the string begins
        /// only after all three ints are consumed.
        /// </summary>
        public static void __parse_LS2C_UpdateUserMoney2C(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            int rankpoint = os.ReadInt();

            int armymoney = os.ReadInt();

            int cash = os.ReadInt();

            string reason = os.ReadString();

            receiver.On_LS2C_UpdateUserMoney2C(rankpoint, armymoney, cash, reason, sessionID);
        }

        /// <summary>
        /// The body is a single int.
        /// </summary>
        public static void __parse_LS2C_UpdateUserPremierCup2C(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            int premiercup = os.ReadInt();

            receiver.On_LS2C_UpdateUserPremierCup2C(premiercup, sessionID);
        }
        
        /// <summary>
        /// A single car structure is read through METHODS.PtCntUserCarInfo_Read.
        /// </summary>
        public static void __parse_LS2C_UpdateUserCar2C(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtCntUserCarInfo usercar;
            METHODS.PtCntUserCarInfo_Read(os, out usercar);

            receiver.On_LS2C_UpdateUserCar2C(usercar, sessionID);
        }

        /// <summary>
        /// The car ID is read as a separate int before the equipment structure and is passed to the
        /// receiver alongside it.
        /// </summary>
        public static void __parse_LS2C_UpdateUserCarEquip2C(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            int carid = os.ReadInt();

            PtCntUserCarEquipInfo usercarequip;
            METHODS.PtCntUserCarEquipInfo_Read(os, out usercarequip);

            receiver.On_LS2C_UpdateUserCarEquip2C(carid, usercarequip, sessionID);
        }

        /// <summary>
        /// A single level-mode score structure makes up the body.
        /// </summary>
        public static void __parse_LS2C_UpdateUserLevelModeScore2C(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtCntUserLevelModeScoreInfo usermodescore;
            METHODS.PtCntUserLevelModeScoreInfo_Read(os, out usermodescore);

            receiver.On_LS2C_UpdateUserLevelModeScore2C(usermodescore, sessionID);
        }

        /// <summary>
        /// Reads one goods structure; the receive and consume messages below carry two.
        /// </summary>
        public static void __parse_LS2C_UpdateUserGoods2C(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtCntUserGoodsInfo goodinfo;
            METHODS.PtCntUserGoodsInfo_Read(os, out goodinfo);

            receiver.On_LS2C_UpdateUserGoods2C(goodinfo, sessionID);
        }

        /// <summary>
        /// Receive and consume messages share one layout: two PtCntUserGoodsInfo reads, first
        /// goodinfo, then changedgoodinfo. Only the callback differs.
        /// </summary>
        public static void __parse_LS2C_ReceiveUserGoods2C(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtCntUserGoodsInfo goodinfo;
            METHODS.PtCntUserGoodsInfo_Read(os, out goodinfo);

            PtCntUserGoodsInfo changedgoodinfo;
            METHODS.PtCntUserGoodsInfo_Read(os, out changedgoodinfo);

            receiver.On_LS2C_ReceiveUserGoods2C(goodinfo, changedgoodinfo, sessionID);
        }

        public static void __parse_LS2C_ConsumeUserGoods2C(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtCntUserGoodsInfo goodinfo;
            METHODS.PtCntUserGoodsInfo_Read(os, out goodinfo);

            PtCntUserGoodsInfo changedgoodinfo;
            METHODS.PtCntUserGoodsInfo_Read(os, out changedgoodinfo);

            receiver.On_LS2C_ConsumeUserGoods2C(goodinfo, changedgoodinfo, sessionID);
        }
        
        /// <summary>
        /// Reads the goods ID int, the operation type byte, then a cash int. The single byte
        /// between the ints must stay a byte on both sides, or the cash value shifts.
        /// </summary>
        public static void __parse_LS2C_UpdateUserExchangeTypeGoods2C(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            int goodid = os.ReadInt();

            byte opttype = os.ReadByte();

            int cash = os.ReadInt();

            receiver.On_LS2C_UpdateUserExchangeTypeGoods2C(goodid, opttype, cash, sessionID);
        }

        /// <summary>
        /// Example: a buffer whose first short is 1789 reads one int, calls
        /// On_LS2C_UpdateUserCash2C with it and returns true.
        /// </summary>
        public static bool Parse(IReceiveRequest receiver, byte[] stream , int sessionID)
        {
            OutStream os = new OutStream(stream);

            short __cmd = 0;

            __cmd = os.ReadShort();
            // The cases are not in numeric order; 2303 sits among the 179x values and 2290 comes
            // last. The switch matches by value, so position is irrelevant, but each identifier
            // may appear only once.
            switch (__cmd)
            {
                case 1788:
                    __parse_LS2C_UpdateUserInfo2C(receiver, os, sessionID);
                    return true;

                case 1789:
                    __parse_LS2C_UpdateUserCash2C(receiver, os, sessionID);
                    return true;
                                       
                case 1790:
                    __parse_LS2C_UpdateUserRole2C(receiver, os, sessionID);
                    return true;

                case 1791:
                    __parse_LS2C_UpdateUserMoney2C(receiver, os, sessionID);
                    return true;

                case 2303:
                    __parse_LS2C_UpdateUserPremierCup2C(receiver, os, sessionID);
                    return true;

                case 1792:
                    __parse_LS2C_UpdateUserCar2C(receiver, os, sessionID);
                    return true;

                case 1793:
                    __parse_LS2C_UpdateUserCarEquip2C(receiver, os, sessionID);
                    return true;

                case 1794:
                    __parse_LS2C_UpdateUserLevelModeScore2C(receiver, os, sessionID);
                    return true;

                case 1795:
                    __parse_LS2C_UpdateUserGoods2C(receiver, os, sessionID);
                    return true;

                case 1796:
                    __parse_LS2C_ReceiveUserGoods2C(receiver, os, sessionID);
                    return true;

                case 1797:
                    __parse_LS2C_ConsumeUserGoods2C(receiver, os, sessionID);
                    return true;

                case 2290:
                    __parse_LS2C_UpdateUserExchangeTypeGoods2C(receiver, os, sessionID);
                    return true;

                default:
                    return false;
            }
        }
    }
}
