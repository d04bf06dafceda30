/*
 * Decodes interaction replies and visit notifications. Parse reads a leading short id and
 * dispatches to one __parse_ method, which reads its fields in wire order and calls a single
 * IReceiveRequest callback with the sessionID appended. The visit and user-data successes are
 * split across separate ids, such as Send1, Send3 and SendOver. Each of these is decoded on its
 * own, and nothing here keeps state between them, so any grouping of the parts has to happen in
 * the receiver.
 */
namespace protocol.InteractionProto.ClientRequest
{
    public sealed class ReceiveRequest
    {
        public ReceiveRequest()
        {
        }
        static public void __parse_LS2C_GoHomeFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtKeyValueInfo rv_errDetial = new PtKeyValueInfo();
            METHODS.PtKeyValueInfo_Read( os , out rv_errDetial);
            receiver.On_LS2C_GoHomeFail( rv_errDetial , sessionID );
        }

        /// <summary>
        /// The role state is read through METHODS.EnumRoleActState_Read into an out variable,
        /// followed by the user id int and the complete byte.
        /// </summary>
        static public void __parse_LS2C_GoHomeOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            EnumRoleActState rv_roleActState;
            METHODS.EnumRoleActState_Read( os , out rv_roleActState);
            int rv_userID = os.ReadInt();
            byte rv_complete = os.ReadByte();
            receiver.On_LS2C_GoHomeOK( rv_roleActState, rv_userID, rv_complete , sessionID );
        }

        /// <summary>
        /// After the error detail, the failure repeats the three C2LS_VisitFriend arguments in
        /// request order and width: int, byte, short.
        /// </summary>
        static public void __parse_LS2C_VisitFriendFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtKeyValueInfo rv_errDetial = new PtKeyValueInfo();
            METHODS.PtKeyValueInfo_Read( os , out rv_errDetial);
            int rv_visitedUserID = os.ReadInt();
            byte rv_isReturnVisit = os.ReadByte();
            short rv_forCommentID = os.ReadShort();
            receiver.On_LS2C_VisitFriendFail( rv_errDetial, rv_visitedUserID, rv_isReturnVisit, rv_forCommentID , sessionID );
        }

        /// <summary>
        /// The layout is the visited user id, the visit log id, then a PtCntUserRoleInfo. It is
        /// identical to RequestSomeUserDataOK_Send1, and only ids 2106 and 1529 separate them.
        /// </summary>
        static public void __parse_LS2C_VisitFriendOK_Send1(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_visitedUserID = os.ReadInt();
            int rv_visitLogID = os.ReadInt();
            PtCntUserRoleInfo rv_item = new PtCntUserRoleInfo();
            METHODS.PtCntUserRoleInfo_Read( os , out rv_item);
            receiver.On_LS2C_VisitFriendOK_Send1( rv_visitedUserID, rv_visitLogID, rv_item , sessionID );
        }

        /// <summary>
        /// The misspelled name stands as is. The layout is int, int, a byte, then a
        /// PtCntUserCarList, which matches RequestSomeUserDataOK_Send3 under id 2193.
        /// </summary>
        static public void __parse_LS2C_VisitFrinendOK_Send3(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_visitedUserID = os.ReadInt();
            int rv_visitLogID = os.ReadInt();
            byte rv_canRepairFreeTimes = os.ReadByte();
            PtCntUserCarList rv_items = new PtCntUserCarList();
            METHODS.PtCntUserCarList_Read( os , out rv_items);
            receiver.On_LS2C_VisitFrinendOK_Send3( rv_visitedUserID, rv_visitLogID, rv_canRepairFreeTimes, rv_items , sessionID );
        }

        /// <summary>
        /// The field order here differs from Send1 and Send3. isReturnVisit and forCommentID sit
        /// between the two ints, so visitLogID is read last here but second in the other parts.
        /// </summary>
        static public void __parse_LS2C_VisitFriendOK_SendOver(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_visitedUserID = os.ReadInt();
            byte rv_isReturnVisit = os.ReadByte();
            short rv_forCommentID = os.ReadShort();
            int rv_visitLogID = os.ReadInt();
            receiver.On_LS2C_VisitFriendOK_SendOver( rv_visitedUserID, rv_isReturnVisit, rv_forCommentID, rv_visitLogID , sessionID );
        }

        /// <summary>
        /// The failure repeats the request's string and int list after the error detail, in the
        /// same order that C2LS_RequestSomeUserData writes them.
        /// </summary>
        static public void __parse_LS2C_RequestSomeUserDataFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtKeyValueInfo rv_errDetial = new PtKeyValueInfo();
            METHODS.PtKeyValueInfo_Read( os , out rv_errDetial);
            string rv_requestFor = os.ReadString();
            PtIntList rv_targetSrvLogicUserIDList = new PtIntList();
            METHODS.PtIntList_Read( os , out rv_targetSrvLogicUserIDList);
            receiver.On_LS2C_RequestSomeUserDataFail( rv_errDetial, rv_requestFor, rv_targetSrvLogicUserIDList , sessionID );
        }

        static public void __parse_LS2C_RequestSomeUserDataOK_Send1(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_visitedUserID = os.ReadInt();
            int rv_visitLogID = os.ReadInt();
            PtCntUserRoleInfo rv_item = new PtCntUserRoleInfo();
            METHODS.PtCntUserRoleInfo_Read( os , out rv_item);
            receiver.On_LS2C_RequestSomeUserDataOK_Send1( rv_visitedUserID, rv_visitLogID, rv_item , sessionID );
        }

        static public void __parse_LS2C_RequestSomeUserDataOK_Send3(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_visitedUserID = os.ReadInt();
            int rv_visitLogID = os.ReadInt();
            byte rv_canRepairFreeTimes = os.ReadByte();
            PtCntUserCarList rv_items = new PtCntUserCarList();
            METHODS.PtCntUserCarList_Read( os , out rv_items);
            receiver.On_LS2C_RequestSomeUserDataOK_Send3( rv_visitedUserID, rv_visitLogID, rv_canRepairFreeTimes, rv_items , sessionID );
        }

        /// <summary>
        /// requestFor is read after the two ints, the reverse of the failure message, where the
        /// string comes right after the detail.
        /// </summary>
        static public void __parse_LS2C_RequestSomeUserDataOK_SendOver(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_visitedUserID = os.ReadInt();
            int rv_visitLogID = os.ReadInt();
            string rv_requestFor = os.ReadString();
            receiver.On_LS2C_RequestSomeUserDataOK_SendOver( rv_visitedUserID, rv_visitLogID, rv_requestFor , sessionID );
        }

        /// <summary>
        /// An arriving visitor is decoded as one PtVisitUserInfo, while a departing visitor carries
        /// only a user id int.
        /// </summary>
        static public void __parse_LS2C_OneFriendVisitIn(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtVisitUserInfo rv_viewer = new PtVisitUserInfo();
            METHODS.PtVisitUserInfo_Read( os , out rv_viewer);
            receiver.On_LS2C_OneFriendVisitIn( rv_viewer , sessionID );
        }

        static public void __parse_LS2C_OneFriendVisitOut(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_outFriendUserID = os.ReadInt();
            receiver.On_LS2C_OneFriendVisitOut( rv_outFriendUserID , sessionID );
        }

        /// <summary>
        /// The case order doesn't follow numeric order: 2191 sits between 2106 and 2108, and 1528
        /// to 1530 follow 2108. A switch matches by value, so this order has no effect on dispatch.
        /// </summary>
        static public bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
            short pid = 0;
            pid = os.ReadShort();
            switch (pid)
            {
                case 2102:
                    __parse_LS2C_GoHomeFail(receiver, os, sessionID);
                    return true;
                case 2103:
                    __parse_LS2C_GoHomeOK(receiver, os, sessionID);
                    return true;
                case 2105:
                    __parse_LS2C_VisitFriendFail(receiver, os, sessionID);
                    return true;
                case 2106:
                    __parse_LS2C_VisitFriendOK_Send1(receiver, os, sessionID);
                    return true;
                case 2191:
                    __parse_LS2C_VisitFrinendOK_Send3(receiver, os, sessionID);
                    return true;
                case 2108:
                    __parse_LS2C_VisitFriendOK_SendOver(receiver, os, sessionID);
                    return true;
                case 1528:
                    __parse_LS2C_RequestSomeUserDataFail(receiver, os, sessionID);
                    return true;
                case 1529:
                    __parse_LS2C_RequestSomeUserDataOK_Send1(receiver, os, sessionID);
                    return true;
                case 2193:
                    __parse_LS2C_RequestSomeUserDataOK_Send3(receiver, os, sessionID);
                    return true;
                case 1530:
                    __parse_LS2C_RequestSomeUserDataOK_SendOver(receiver, os, sessionID);
                    return true;
                case 2328:
                    __parse_LS2C_OneFriendVisitIn(receiver, os, sessionID);
                    return true;
                case 2329:
                    __parse_LS2C_OneFriendVisitOut(receiver, os, sessionID);
                    return true;
            }
            // An id outside the twelve listed ones returns false after only the id has been read,
            // and the receiver is not called.
            return false;
        }
    }
}
