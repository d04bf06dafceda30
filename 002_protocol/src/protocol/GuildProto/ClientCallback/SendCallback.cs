/*
 * Builds the byte payloads for guild requests. Each static method opens a fresh
 * VirtualWorld.InStream, writes a fixed short message id, writes its arguments in parameter order
 * and returns the stream's bytes. No state is shared between calls, so the builders can be called
 * in any order and from separate places. The field order is the whole layout: nothing labels a
 * field on the wire. The reader on the other end has to take the id first, then the same fields
 * with the same widths and in the same order.
 */
namespace protocol.GuildProto.ClientCallback
{
    public class SendCallback
    {
        /// <summary>
        /// The constructor does nothing; every builder is static and the class holds no instance
        /// state.
        /// </summary>
        public SendCallback()
        {
        }
        /// <summary>
        /// After id 1434 the layout is the name string, the flag int, the purpose string, the broad
        /// string, and then joinAuditType as a single byte. Swapping two string arguments still
        /// compiles, but it swaps the fields on the wire, because only position tells them apart.
        /// </summary>
        public static byte[] C2GS_CreateGuild(  string guildName
                                            , int guildFlag
                                            , string guildPurpose
                                            , string guildBroad
                                            , byte joinAuditType
                                            ) 
        {
            VirtualWorld.InStream os = new VirtualWorld.InStream();
            // The id goes first because the ReceiveRequest parsers in this protocol read a leading
            // short and switch on it before reading any field; these builders follow the same
            // framing.
            os.WriteShort(1434);
            os.WriteString((guildName));
            os.WriteInt((guildFlag));
            os.WriteString((guildPurpose));
            os.WriteString((guildBroad));
            os.WriteByte((joinAuditType));
            // The stream is a local, so the returned bytes belong to this call alone and nothing
            // carries over into the next request.
            return os.GetByteStream();
        }
        /// <summary>
        /// This uses the same field sequence as C2GS_CreateGuild, with a guildID int in front, and
        /// is sent under id 1442. If the guild fields change, keep the two layouts in step.
        /// </summary>
        public static byte[] C2GS_ModifyGuildInfo(  int guildID
                                            , string guildName
                                            , int guildFlag
                                            , string guildPurpose
                                            , string guildBroad
                                            , byte joinAuditType
                                            ) 
        {
            VirtualWorld.InStream os = new VirtualWorld.InStream();
            os.WriteShort(1442);
            os.WriteInt((guildID));
            os.WriteString((guildName));
            os.WriteInt((guildFlag));
            os.WriteString((guildPurpose));
            os.WriteString((guildBroad));
            os.WriteByte((joinAuditType));
            return os.GetByteStream();
        }
        /// <summary>
        /// The paging values go out as given, with no range check. A pageno or numperpage of 0 or
        /// below is written unchanged.
        /// </summary>
        public static byte[] C2GS_GetGuildList(  int pageno
                                            , int numperpage
                                            ) 
        {
            VirtualWorld.InStream os = new VirtualWorld.InStream();
            os.WriteShort(1449);
            os.WriteInt((pageno));
            os.WriteInt((numperpage));
            return os.GetByteStream();
        }
        public static byte[] C2GS_ViewGuild(  int guildID
                                            ) 
        {
            VirtualWorld.InStream os = new VirtualWorld.InStream();
            os.WriteShort(1451);
            os.WriteInt((guildID));
            return os.GetByteStream();
        }
        public static byte[] C2GS_SearchGuild(  string guildName
                                            ) 
        {
            VirtualWorld.InStream os = new VirtualWorld.InStream();
            os.WriteShort(1454);
            os.WriteString((guildName));
            return os.GetByteStream();
        }
        /// <summary>
        /// This builder carries the C2LS prefix rather than C2GS, but it is built the same way: id
        /// 1457 followed by the guildID int.
        /// </summary>
        public static byte[] C2LS_ApplyJoinGuild(  int guildID
                                            ) 
        {
            VirtualWorld.InStream os = new VirtualWorld.InStream();
            os.WriteShort(1457);
            os.WriteInt((guildID));
            return os.GetByteStream();
        }
        /// <summary>
        /// The paging pair is written after guildID here, while C2GS_GetGuildList sends the pair
        /// alone.
        /// </summary>
        public static byte[] C2GS_GetGuildJoinApplyList(  int guildID
                                            , int pageno
                                            , int numperpage
                                            ) 
        {
            VirtualWorld.InStream os = new VirtualWorld.InStream();
            os.WriteShort(1465);
            os.WriteInt((guildID));
            os.WriteInt((pageno));
            os.WriteInt((numperpage));
            return os.GetByteStream();
        }
        /// <summary>
        /// auditResult goes out as one raw byte after the two ints. No value is checked or mapped
        /// in this method.
        /// </summary>
        public static byte[] C2GS_AuditGuildJoinApply(  int guildID
                                            , int applyUserID
                                            , byte auditResult
                                            ) 
        {
            VirtualWorld.InStream os = new VirtualWorld.InStream();
            os.WriteShort(1467);
            os.WriteInt((guildID));
            os.WriteInt((applyUserID));
            os.WriteByte((auditResult));
            return os.GetByteStream();
        }
        public static byte[] C2GS_ViewGuildMember(  int guildID
                                            , int viewedUserID
                                            ) 
        {
            VirtualWorld.InStream os = new VirtualWorld.InStream();
            os.WriteShort(1475);
            os.WriteInt((guildID));
            os.WriteInt((viewedUserID));
            return os.GetByteStream();
        }
        public static byte[] C2GS_GetGuildMemberList(  int guildID
                                            , int pageno
                                            , int numperpage
                                            ) 
        {
            VirtualWorld.InStream os = new VirtualWorld.InStream();
            os.WriteShort(1478);
            os.WriteInt((guildID));
            os.WriteInt((pageno));
            os.WriteInt((numperpage));
            return os.GetByteStream();
        }
        /// <summary>
        /// The lowercase guildid fills the same leading int slot that guildID fills in the other
        /// builders. title precedes context on the wire.
        /// </summary>
        public static byte[] C2GS_GuildBroadMail(  int guildid
                                            , string title
                                            , string context
                                            ) 
        {
            VirtualWorld.InStream os = new VirtualWorld.InStream();
            os.WriteShort(1480);
            os.WriteInt((guildid));
            os.WriteString((title));
            os.WriteString((context));
            return os.GetByteStream();
        }
        public static byte[] C2GS_QuitGuild(  int guildID
                                            ) 
        {
            VirtualWorld.InStream os = new VirtualWorld.InStream();
            os.WriteShort(1489);
            os.WriteInt((guildID));
            return os.GetByteStream();
        }
        /// <summary>
        /// The two-int layout (guild first, then user) is shared with C2GS_ChangeGuildChairman and
        /// C2GS_ViewGuildMember. Only the id written first (1493, 1497 or 1475) distinguishes them.
        /// </summary>
        public static byte[] C2GS_KickOffGuild(  int guildID
                                            , int kickedUserID
                                            ) 
        {
            VirtualWorld.InStream os = new VirtualWorld.InStream();
            os.WriteShort(1493);
            os.WriteInt((guildID));
            os.WriteInt((kickedUserID));
            return os.GetByteStream();
        }
        public static byte[] C2GS_ChangeGuildChairman(  int guildID
                                            , int newChairmanUserID
                                            ) 
        {
            VirtualWorld.InStream os = new VirtualWorld.InStream();
            os.WriteShort(1497);
            os.WriteInt((guildID));
            os.WriteInt((newChairmanUserID));
            return os.GetByteStream();
        }
        public static byte[] C2GS_DisbandGuild(  int guildID
                                            ) 
        {
            VirtualWorld.InStream os = new VirtualWorld.InStream();
            os.WriteShort(1501);
            os.WriteInt((guildID));
            return os.GetByteStream();
        }
    }
}
