/*
 * Decodes guild replies and notifications from the server. Parse wraps the raw bytes in a
 * VirtualWorld.OutStream, reads a leading short id and hands the stream to the matching __parse_
 * method. Each of those methods reads its fields strictly in wire order, using METHODS.*_Read for
 * composite types and ReadInt, ReadString or ReadByte for scalars. It then calls exactly one
 * IReceiveRequest callback with those values and the sessionID unchanged. The stream position is
 * the only thing carried from one read to the next, so reordering any two reads shifts every field
 * after them. An id that the switch doesn't list makes Parse return false without calling the
 * receiver.
 */
namespace protocol.GuildProto.ClientRequest
{
    public sealed class ReceiveRequest
    {
        /// <summary>
        /// There is nothing to initialise: every method is static and the receiver is passed into
        /// each call.
        /// </summary>
        public ReceiveRequest()
        {
        }
        /// <summary>
        /// Most failure decoders in this file start with a PtKeyValueInfo error detail and then
        /// read context fields. For create, the context is a server error string rather than a
        /// guild id.
        /// </summary>
        static public void __parse_GS2C_CreateGuildFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtKeyValueInfo rv_errDetial = new PtKeyValueInfo();
            METHODS.PtKeyValueInfo_Read( os , out rv_errDetial);
            string rv_serverErr = os.ReadString();
            receiver.On_GS2C_CreateGuildFail( rv_errDetial, rv_serverErr , sessionID );
        }

        /// <summary>
        /// The create and modify OK replies share one layout: a full PtGuildInfo followed by the
        /// int rv_uesedGpNum. Only ids 1436 and 1444 tell them apart in Parse.
        /// </summary>
        static public void __parse_GS2C_CreateGuildOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtGuildInfo rv_guildInfo = new PtGuildInfo();
            METHODS.PtGuildInfo_Read( os , out rv_guildInfo);
            int rv_uesedGpNum = os.ReadInt();
            receiver.On_GS2C_CreateGuildOK( rv_guildInfo, rv_uesedGpNum , sessionID );
        }

        /// <summary>
        /// The guild id comes after the error detail here, whereas the modify request put guildID
        /// first.
        /// </summary>
        static public void __parse_GS2C_ModifyGuildInfoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtKeyValueInfo rv_errDetial = new PtKeyValueInfo();
            METHODS.PtKeyValueInfo_Read( os , out rv_errDetial);
            int rv_guildID = os.ReadInt();
            receiver.On_GS2C_ModifyGuildInfoFail( rv_errDetial, rv_guildID , sessionID );
        }

        static public void __parse_GS2C_ModifyGuildInfoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtGuildInfo rv_guildInfo = new PtGuildInfo();
            METHODS.PtGuildInfo_Read( os , out rv_guildInfo);
            int rv_uesedGpNum = os.ReadInt();
            receiver.On_GS2C_ModifyGuildInfoOK( rv_guildInfo, rv_uesedGpNum , sessionID );
        }

        /// <summary>
        /// The paging header is three ints (pageNo, numPerPage, totalNum) ahead of the PtGuildList.
        /// Nothing in the stream names them, so their order must match the server's write order
        /// exactly.
        /// </summary>
        static public void __parse_GS2C_GetGuildListResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_pageNo = os.ReadInt();
            int rv_numPerPage = os.ReadInt();
            int rv_totalNum = os.ReadInt();
            PtGuildList rv_guilds = new PtGuildList();
            METHODS.PtGuildList_Read( os , out rv_guilds);
            receiver.On_GS2C_GetGuildListResult( rv_pageNo, rv_numPerPage, rv_totalNum, rv_guilds , sessionID );
        }

        /// <summary>
        /// The failure carries the viewed guild's id after the error detail. The OK reply below
        /// carries only the PtGuildInfo.
        /// </summary>
        static public void __parse_GS2C_ViewGuildFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtKeyValueInfo rv_errDetial = new PtKeyValueInfo();
            METHODS.PtKeyValueInfo_Read( os , out rv_errDetial);
            int rv_viewedGuildID = os.ReadInt();
            receiver.On_GS2C_ViewGuildFail( rv_errDetial, rv_viewedGuildID , sessionID );
        }

        /// <summary>
        /// There are no trailing fields: once PtGuildInfo_Read returns, the message is fully
        /// decoded.
        /// </summary>
        static public void __parse_GS2C_ViewGuildOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtGuildInfo rv_viewedGuildInfo = new PtGuildInfo();
            METHODS.PtGuildInfo_Read( os , out rv_viewedGuildInfo);
            receiver.On_GS2C_ViewGuildOK( rv_viewedGuildInfo , sessionID );
        }

        /// <summary>
        /// In the failure the searched name follows the error detail. In the OK reply below the
        /// name leads and the PtGuildList follows.
        /// </summary>
        static public void __parse_GS2C_SearchGuildFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtKeyValueInfo rv_errDetial = new PtKeyValueInfo();
            METHODS.PtKeyValueInfo_Read( os , out rv_errDetial);
            string rv_guildName = os.ReadString();
            receiver.On_GS2C_SearchGuildFail( rv_errDetial, rv_guildName , sessionID );
        }

        static public void __parse_GS2C_SearchGuildOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            string rv_guildName = os.ReadString();
            PtGuildList rv_guilds = new PtGuildList();
            METHODS.PtGuildList_Read( os , out rv_guilds);
            receiver.On_GS2C_SearchGuildOK( rv_guildName, rv_guilds , sessionID );
        }

        /// <summary>
        /// This reply uses the LS2C prefix, matching the C2LS_ApplyJoinGuild request. The failure
        /// is the detail followed by the guild id.
        /// </summary>
        static public void __parse_LS2C_ApplyJoinGuildFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtKeyValueInfo rv_errDetial = new PtKeyValueInfo();
            METHODS.PtKeyValueInfo_Read( os , out rv_errDetial);
            int rv_applyGuildID = os.ReadInt();
            receiver.On_LS2C_ApplyJoinGuildFail( rv_errDetial, rv_applyGuildID , sessionID );
        }

        /// <summary>
        /// joinAuditType is read as one byte, the same width that C2GS_CreateGuild and
        /// C2GS_ModifyGuildInfo write for their joinAuditType.
        /// </summary>
        static public void __parse_LS2C_ApplyJoinGuildOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_applyGuildID = os.ReadInt();
            byte rv_joinAuditType = os.ReadByte();
            receiver.On_LS2C_ApplyJoinGuildOK( rv_applyGuildID, rv_joinAuditType , sessionID );
        }

        /// <summary>
        /// This message carries one PtGuildJoinApplyInfo and nothing else.
        /// </summary>
        static public void __parse_GS2C_NotifyHasOneApplyJoinGuild(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtGuildJoinApplyInfo rv_guildJoinApplyInfo = new PtGuildJoinApplyInfo();
            METHODS.PtGuildJoinApplyInfo_Read( os , out rv_guildJoinApplyInfo);
            receiver.On_GS2C_NotifyHasOneApplyJoinGuild( rv_guildJoinApplyInfo , sessionID );
        }

        /// <summary>
        /// This layout is a PtGuildMemberInfo, then a string, then an int. It matches
        /// __parse_GS2C_NotifyGuildJoinApplyPassed field for field and differs only in id (1464
        /// versus 1473) and local names.
        /// </summary>
        static public void __parse_GS2C_NotifyHasOneJoinGuild(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtGuildMemberInfo rv_memberInfo = new PtGuildMemberInfo();
            METHODS.PtGuildMemberInfo_Read( os , out rv_memberInfo);
            string rv_recommendPhone = os.ReadString();
            int rv_uesedGpNum = os.ReadInt();
            receiver.On_GS2C_NotifyHasOneJoinGuild( rv_memberInfo, rv_recommendPhone, rv_uesedGpNum , sessionID );
        }

        /// <summary>
        /// The guild id comes first, then the same paging trio as the guild list, then a
        /// PtGuildJoinApplyList. __parse_GS2C_GetGuildMemberListResult uses this shape with a
        /// member list instead.
        /// </summary>
        static public void __parse_GS2C_GetGuildJoinApplyListResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_guildID = os.ReadInt();
            int rv_pageNo = os.ReadInt();
            int rv_numPerPage = os.ReadInt();
            int rv_totalNum = os.ReadInt();
            PtGuildJoinApplyList rv_guildJoinApplys = new PtGuildJoinApplyList();
            METHODS.PtGuildJoinApplyList_Read( os , out rv_guildJoinApplys);
            receiver.On_GS2C_GetGuildJoinApplyListResult( rv_guildID, rv_pageNo, rv_numPerPage, rv_totalNum, rv_guildJoinApplys , sessionID );
        }

        /// <summary>
        /// After the error detail, the failure repeats the three fields of C2GS_AuditGuildJoinApply
        /// in their request order and widths: int, int, byte. The OK reply below is the same minus
        /// the detail.
        /// </summary>
        static public void __parse_GS2C_AuditGuildJoinApplyFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtKeyValueInfo rv_errDetial = new PtKeyValueInfo();
            METHODS.PtKeyValueInfo_Read( os , out rv_errDetial);
            int rv_guildID = os.ReadInt();
            int rv_applyUserID = os.ReadInt();
            byte rv_auditResult = os.ReadByte();
            receiver.On_GS2C_AuditGuildJoinApplyFail( rv_errDetial, rv_guildID, rv_applyUserID, rv_auditResult , sessionID );
        }

        static public void __parse_GS2C_AuditGuildJoinApplyOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_guildID = os.ReadInt();
            int rv_applyUserID = os.ReadInt();
            byte rv_auditResult = os.ReadByte();
            receiver.On_GS2C_AuditGuildJoinApplyOK( rv_guildID, rv_applyUserID, rv_auditResult , sessionID );
        }

        /// <summary>
        /// rv_recommmendPhoneNo keeps its spelling. Its position, between the member info and the
        /// int, is what matters to the read order.
        /// </summary>
        static public void __parse_GS2C_NotifyGuildJoinApplyPassed(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtGuildMemberInfo rv_newMemberInfo = new PtGuildMemberInfo();
            METHODS.PtGuildMemberInfo_Read( os , out rv_newMemberInfo);
            string rv_recommmendPhoneNo = os.ReadString();
            int rv_uesedGpNum = os.ReadInt();
            receiver.On_GS2C_NotifyGuildJoinApplyPassed( rv_newMemberInfo, rv_recommmendPhoneNo, rv_uesedGpNum , sessionID );
        }

        /// <summary>
        /// A rejection carries only the guild id.
        /// </summary>
        static public void __parse_GS2C_NotifyGuildJoinApplyRejected(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_guildID = os.ReadInt();
            receiver.On_GS2C_NotifyGuildJoinApplyRejected( rv_guildID , sessionID );
        }

        /// <summary>
        /// The viewed user id follows the guild id, the same order that C2GS_ViewGuildMember writes
        /// them in.
        /// </summary>
        static public void __parse_GS2C_ViewGuildMemberFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtKeyValueInfo rv_errDetial = new PtKeyValueInfo();
            METHODS.PtKeyValueInfo_Read( os , out rv_errDetial);
            int rv_guildID = os.ReadInt();
            int rv_viewedUserID = os.ReadInt();
            receiver.On_GS2C_ViewGuildMemberFail( rv_errDetial, rv_guildID, rv_viewedUserID , sessionID );
        }

        static public void __parse_GS2C_ViewGuildMemberOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtGuildMemberInfo rv_viewedUserInfo = new PtGuildMemberInfo();
            METHODS.PtGuildMemberInfo_Read( os , out rv_viewedUserInfo);
            receiver.On_GS2C_ViewGuildMemberOK( rv_viewedUserInfo , sessionID );
        }

        /// <summary>
        /// The paging trio sits between guildID and the PtGuildMemberList, the same as in the
        /// join-apply list result.
        /// </summary>
        static public void __parse_GS2C_GetGuildMemberListResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_guildID = os.ReadInt();
            int rv_pageNo = os.ReadInt();
            int rv_numPerPage = os.ReadInt();
            int rv_totalNum = os.ReadInt();
            PtGuildMemberList rv_guildMembers = new PtGuildMemberList();
            METHODS.PtGuildMemberList_Read( os , out rv_guildMembers);
            receiver.On_GS2C_GetGuildMemberListResult( rv_guildID, rv_pageNo, rv_numPerPage, rv_totalNum, rv_guildMembers , sessionID );
        }

        /// <summary>
        /// The failure carries a server error string after the guild id. The OK reply below also
        /// reads a string in that slot and then appends an int time field.
        /// </summary>
        static public void __parse_GS2C_GuildBroadMailFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtKeyValueInfo rv_errDetial = new PtKeyValueInfo();
            METHODS.PtKeyValueInfo_Read( os , out rv_errDetial);
            int rv_guildid = os.ReadInt();
            string rv_serverError = os.ReadString();
            receiver.On_GS2C_GuildBroadMailFail( rv_errDetial, rv_guildid, rv_serverError , sessionID );
        }

        static public void __parse_GS2C_GuildBroadMailOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_guildid = os.ReadInt();
            string rv_serverError = os.ReadString();
            int rv_time = os.ReadInt();
            receiver.On_GS2C_GuildBroadMailOK( rv_guildid, rv_serverError, rv_time , sessionID );
        }

        static public void __parse_GS2C_QuitGuildFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtKeyValueInfo rv_errDetial = new PtKeyValueInfo();
            METHODS.PtKeyValueInfo_Read( os , out rv_errDetial);
            int rv_guildID = os.ReadInt();
            receiver.On_GS2C_QuitGuildFail( rv_errDetial, rv_guildID , sessionID );
        }

        static public void __parse_GS2C_QuitGuildOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_guildID = os.ReadInt();
            receiver.On_GS2C_QuitGuildOK( rv_guildID , sessionID );
        }

        /// <summary>
        /// Quit and kick notifications share the layout int, int, string (guild, user, user name).
        /// Only ids 1492 and 1496 route them to different callbacks.
        /// </summary>
        static public void __parse_GS2C_NotifyHasOneQuitGuild(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_guildID = os.ReadInt();
            int rv_quitUserID = os.ReadInt();
            string rv_userName = os.ReadString();
            receiver.On_GS2C_NotifyHasOneQuitGuild( rv_guildID, rv_quitUserID, rv_userName , sessionID );
        }

        /// <summary>
        /// The failure gives the kicked user's id after the guild id, the same order as
        /// C2GS_KickOffGuild writes them.
        /// </summary>
        static public void __parse_GS2C_KickOffGuildFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtKeyValueInfo rv_errDetial = new PtKeyValueInfo();
            METHODS.PtKeyValueInfo_Read( os , out rv_errDetial);
            int rv_guildID = os.ReadInt();
            int rv_kickedUserid = os.ReadInt();
            receiver.On_GS2C_KickOffGuildFail( rv_errDetial, rv_guildID, rv_kickedUserid , sessionID );
        }

        static public void __parse_GS2C_KickOffGuildOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_guildID = os.ReadInt();
            int rv_kickedUserid = os.ReadInt();
            receiver.On_GS2C_KickOffGuildOK( rv_guildID, rv_kickedUserid , sessionID );
        }

        static public void __parse_GS2C_NotifyHasOneKickedOffGuild(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_guildID = os.ReadInt();
            int rv_kickedUserid = os.ReadInt();
            string rv_userName = os.ReadString();
            receiver.On_GS2C_NotifyHasOneKickedOffGuild( rv_guildID, rv_kickedUserid, rv_userName , sessionID );
        }

        static public void __parse_GS2C_ChangeGuildChairmanFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtKeyValueInfo rv_errDetial = new PtKeyValueInfo();
            METHODS.PtKeyValueInfo_Read( os , out rv_errDetial);
            int rv_guildID = os.ReadInt();
            int rv_newChairmanUserID = os.ReadInt();
            receiver.On_GS2C_ChangeGuildChairmanFail( rv_errDetial, rv_guildID, rv_newChairmanUserID , sessionID );
        }

        /// <summary>
        /// The chairman OK reply and the chairman-changed notification both read the guild id first
        /// and then a PtGuildMemberInfo. This is the reverse of the join notifications, where the
        /// member info leads.
        /// </summary>
        static public void __parse_GS2C_ChangeGuildChairmanOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_guildID = os.ReadInt();
            PtGuildMemberInfo rv_newMemberInfo = new PtGuildMemberInfo();
            METHODS.PtGuildMemberInfo_Read( os , out rv_newMemberInfo);
            receiver.On_GS2C_ChangeGuildChairmanOK( rv_guildID, rv_newMemberInfo , sessionID );
        }

        static public void __parse_GS2C_NotifyGuildChairmanChanged(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_guildID = os.ReadInt();
            PtGuildMemberInfo rv_newMemberInfo = new PtGuildMemberInfo();
            METHODS.PtGuildMemberInfo_Read( os , out rv_newMemberInfo);
            receiver.On_GS2C_NotifyGuildChairmanChanged( rv_guildID, rv_newMemberInfo , sessionID );
        }

        static public void __parse_GS2C_DisbandGuildFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            PtKeyValueInfo rv_errDetial = new PtKeyValueInfo();
            METHODS.PtKeyValueInfo_Read( os , out rv_errDetial);
            int rv_guildID = os.ReadInt();
            receiver.On_GS2C_DisbandGuildFail( rv_errDetial, rv_guildID , sessionID );
        }

        static public void __parse_GS2C_DisbandGuildOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_guildID = os.ReadInt();
            receiver.On_GS2C_DisbandGuildOK( rv_guildID , sessionID );
        }

        /// <summary>
        /// The four fields alternate int and string: guild id, guild name, operator id, operator
        /// name. A string read in the wrong place would misalign everything after it.
        /// </summary>
        static public void __parse_GS2C_NotifyGuildDisbanded(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
        {
            int rv_guildID = os.ReadInt();
            string rv_guildName = os.ReadString();
            int rv_operatorUserID = os.ReadInt();
            string rv_operatorUserName = os.ReadString();
            receiver.On_GS2C_NotifyGuildDisbanded( rv_guildID, rv_guildName, rv_operatorUserID, rv_operatorUserName , sessionID );
        }

        /// <summary>
        /// The result reports only whether the leading id was recognised. The handler it dispatches
        /// to returns nothing, so a recognised message always yields true once its handler returns.
        /// </summary>
        static public bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
        {
            // The OutStream is built over the whole array, and reading starts at its beginning
            // with the id.
            VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
            short pid = 0;
            pid = os.ReadShort();
            // Each case handles exactly one id. C# rejects duplicate case labels at compile time,
            // so adding a case whose id is already listed will not build.
            switch (pid)
            {
                case 1435:
                    __parse_GS2C_CreateGuildFail(receiver, os, sessionID);
                    return true;
                case 1436:
                    __parse_GS2C_CreateGuildOK(receiver, os, sessionID);
                    return true;
                case 1443:
                    __parse_GS2C_ModifyGuildInfoFail(receiver, os, sessionID);
                    return true;
                case 1444:
                    __parse_GS2C_ModifyGuildInfoOK(receiver, os, sessionID);
                    return true;
                case 1450:
                    __parse_GS2C_GetGuildListResult(receiver, os, sessionID);
                    return true;
                case 1452:
                    __parse_GS2C_ViewGuildFail(receiver, os, sessionID);
                    return true;
                case 1453:
                    __parse_GS2C_ViewGuildOK(receiver, os, sessionID);
                    return true;
                case 1455:
                    __parse_GS2C_SearchGuildFail(receiver, os, sessionID);
                    return true;
                case 1456:
                    __parse_GS2C_SearchGuildOK(receiver, os, sessionID);
                    return true;
                case 1458:
                    __parse_LS2C_ApplyJoinGuildFail(receiver, os, sessionID);
                    return true;
                case 1459:
                    __parse_LS2C_ApplyJoinGuildOK(receiver, os, sessionID);
                    return true;
                case 1463:
                    __parse_GS2C_NotifyHasOneApplyJoinGuild(receiver, os, sessionID);
                    return true;
                case 1464:
                    __parse_GS2C_NotifyHasOneJoinGuild(receiver, os, sessionID);
                    return true;
                case 1466:
                    __parse_GS2C_GetGuildJoinApplyListResult(receiver, os, sessionID);
                    return true;
                case 1468:
                    __parse_GS2C_AuditGuildJoinApplyFail(receiver, os, sessionID);
                    return true;
                case 1469:
                    __parse_GS2C_AuditGuildJoinApplyOK(receiver, os, sessionID);
                    return true;
                case 1473:
                    __parse_GS2C_NotifyGuildJoinApplyPassed(receiver, os, sessionID);
                    return true;
                case 1474:
                    __parse_GS2C_NotifyGuildJoinApplyRejected(receiver, os, sessionID);
                    return true;
                case 1476:
                    __parse_GS2C_ViewGuildMemberFail(receiver, os, sessionID);
                    return true;
                case 1477:
                    __parse_GS2C_ViewGuildMemberOK(receiver, os, sessionID);
                    return true;
                case 1479:
                    __parse_GS2C_GetGuildMemberListResult(receiver, os, sessionID);
                    return true;
                case 1481:
                    __parse_GS2C_GuildBroadMailFail(receiver, os, sessionID);
                    return true;
                case 1482:
                    __parse_GS2C_GuildBroadMailOK(receiver, os, sessionID);
                    return true;
                case 1490:
                    __parse_GS2C_QuitGuildFail(receiver, os, sessionID);
                    return true;
                case 1491:
                    __parse_GS2C_QuitGuildOK(receiver, os, sessionID);
                    return true;
                case 1492:
                    __parse_GS2C_NotifyHasOneQuitGuild(receiver, os, sessionID);
                    return true;
                case 1494:
                    __parse_GS2C_KickOffGuildFail(receiver, os, sessionID);
                    return true;
                case 1495:
                    __parse_GS2C_KickOffGuildOK(receiver, os, sessionID);
                    return true;
                case 1496:
                    __parse_GS2C_NotifyHasOneKickedOffGuild(receiver, os, sessionID);
                    return true;
                case 1498:
                    __parse_GS2C_ChangeGuildChairmanFail(receiver, os, sessionID);
                    return true;
                case 1499:
                    __parse_GS2C_ChangeGuildChairmanOK(receiver, os, sessionID);
                    return true;
                case 1500:
                    __parse_GS2C_NotifyGuildChairmanChanged(receiver, os, sessionID);
                    return true;
                case 1502:
                    __parse_GS2C_DisbandGuildFail(receiver, os, sessionID);
                    return true;
                case 1503:
                    __parse_GS2C_DisbandGuildOK(receiver, os, sessionID);
                    return true;
                case 1504:
                    __parse_GS2C_NotifyGuildDisbanded(receiver, os, sessionID);
                    return true;
            }
            // Reached for any id not listed above. No field is read beyond the id, and the
            // receiver is not called.
            return false;
        }
    }
}
