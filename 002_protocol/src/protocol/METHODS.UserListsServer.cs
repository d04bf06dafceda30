/*
 * Serializes user, server and list records to and from the protocol's binary stream. Each _Write
 * method pushes a record's fields, in a fixed order and width, into a VirtualWorld.InStream. Its
 * _Read partner pulls them from a VirtualWorld.OutStream in the same order into a newly created
 * object. Lists travel as a 16-bit count followed by their elements, and records that hold a list
 * call the list methods for that part. Enumerations travel as explicit integer codes. Nothing in
 * the stream marks where a field ends, so a reader stays aligned only if it consumes exactly what
 * the writer produced.
 */
using System;

namespace protocol
{
    public partial class METHODS
    {
       
		/// <summary>
		/// Writes a message record as one long, two ints, then strings and bytes in the order
		/// below. PtUserMessageInfo_Read must mirror this sequence exactly, so adding, removing or
		/// reordering a field here needs the same change there and in every peer that decodes the
		/// stream.
		/// </summary>
		public static void PtUserMessageInfo_Write(VirtualWorld.InStream ins, PtUserMessageInfo v)
        {
    						// MessageID goes out with WriteLong, while the two user IDs after it
    						// use WriteInt, so the reader must use ReadLong then ReadInt twice.
    						ins.WriteLong(v.MessageID);
						ins.WriteInt(v.UserID);
						ins.WriteInt(v.SendUserID);
						ins.WriteString(v.SendRoleName);
						ins.WriteByte(v.SendGender);
						ins.WriteString(v.SendIcon);
						ins.WriteString(v.Context);
						ins.WriteString(v.SendTime);
						// IsReaded, and IsHolded below, are sent as single bytes rather than
						// bools, so the reader gets back whatever byte value was stored here.
						ins.WriteByte(v.IsReaded);
						ins.WriteString(v.ReadTime);
						ins.WriteByte(v.IsHolded);
						ins.WriteString(v.HoldTime);
	    }
		/// <summary>
		/// Creates a new PtUserMessageInfo and fills it field by field in the writer's order. A
		/// mismatch in order or width shifts every later read: for example, reading UserID with
		/// ReadLong would also take bytes that belong to SendUserID.
		/// </summary>
		public static void PtUserMessageInfo_Read(VirtualWorld.OutStream os, out PtUserMessageInfo v)
        {
    	    v=new PtUserMessageInfo();
						v.MessageID = os.ReadLong();
						v.UserID = os.ReadInt();
						v.SendUserID = os.ReadInt();
						v.SendRoleName = os.ReadString();
						v.SendGender = os.ReadByte();
						v.SendIcon = os.ReadString();
						v.Context = os.ReadString();
						v.SendTime = os.ReadString();
						v.IsReaded = os.ReadByte();
						v.ReadTime = os.ReadString();
						v.IsHolded = os.ReadByte();
						v.HoldTime = os.ReadString();
				    }
		/// <summary>
		/// Mail records add the sender's VIP byte, member expiry string, level byte, a title and an
		/// attachment on top of the message fields. HasAttach and Attach are both written on every
		/// call, whatever the flag holds.
		/// </summary>
		public static void PtUserMailInfo_Write(VirtualWorld.InStream ins, PtUserMailInfo v)
        {
    						ins.WriteLong(v.MailID);
						ins.WriteInt(v.UserID);
						ins.WriteInt(v.SendUserID);
						ins.WriteByte(v.SendIsVip);
						ins.WriteString(v.SendMemberExpireTime);
						ins.WriteString(v.SendRoleName);
						ins.WriteByte(v.SendGender);
						ins.WriteString(v.SendIcon);
						ins.WriteByte(v.SendLevel);
						ins.WriteString(v.Title);
						ins.WriteString(v.Context);
						ins.WriteByte(v.HasAttach);
						ins.WriteString(v.Attach);
						ins.WriteString(v.SendTime);
						ins.WriteByte(v.IsReaded);
						ins.WriteString(v.ReadTime);
						ins.WriteByte(v.IsHolded);
						ins.WriteString(v.HoldTime);
	    }
		/// <summary>
		/// Mirror of PtUserMailInfo_Write that reads eighteen fields in the same order, so the two
		/// field sequences must be edited together.
		/// </summary>
		public static void PtUserMailInfo_Read(VirtualWorld.OutStream os, out PtUserMailInfo v)
        {
    	    v=new PtUserMailInfo();
						v.MailID = os.ReadLong();
						v.UserID = os.ReadInt();
						v.SendUserID = os.ReadInt();
						v.SendIsVip = os.ReadByte();
						v.SendMemberExpireTime = os.ReadString();
						v.SendRoleName = os.ReadString();
						v.SendGender = os.ReadByte();
						v.SendIcon = os.ReadString();
						v.SendLevel = os.ReadByte();
						v.Title = os.ReadString();
						v.Context = os.ReadString();
						// Attach is read right after HasAttach whatever that byte holds, matching
						// the writer, which always emits both.
						v.HasAttach = os.ReadByte();
						v.Attach = os.ReadString();
						v.SendTime = os.ReadString();
						v.IsReaded = os.ReadByte();
						v.ReadTime = os.ReadString();
						v.IsHolded = os.ReadByte();
						v.HoldTime = os.ReadString();
				    }
		/// <summary>
		/// Comment records start with the long BroadID they belong to and an int CommentID. State
		/// is a byte and StateChangeTime a string, and both are always written.
		/// </summary>
		public static void PtUserBroadCommentInfo_Write(VirtualWorld.InStream ins, PtUserBroadCommentInfo v)
        {
    						ins.WriteLong(v.BroadID);
						ins.WriteInt(v.CommentID);
						ins.WriteInt(v.SendUserID);
						ins.WriteString(v.SendRoleName);
						ins.WriteByte(v.SendIsVip);
						ins.WriteString(v.SendMemberExpireTime);
						ins.WriteByte(v.SendGender);
						ins.WriteString(v.SendIcon);
						ins.WriteByte(v.SendLevel);
						ins.WriteString(v.CommentContext);
						ins.WriteString(v.SendTime);
						ins.WriteByte(v.State);
						ins.WriteString(v.StateChangeTime);
	    }
		/// <summary>
		/// Reads the thirteen comment fields back in writer order into a new
		/// PtUserBroadCommentInfo.
		/// </summary>
		public static void PtUserBroadCommentInfo_Read(VirtualWorld.OutStream os, out PtUserBroadCommentInfo v)
        {
    	    v=new PtUserBroadCommentInfo();
						v.BroadID = os.ReadLong();
						v.CommentID = os.ReadInt();
						v.SendUserID = os.ReadInt();
						v.SendRoleName = os.ReadString();
						v.SendIsVip = os.ReadByte();
						v.SendMemberExpireTime = os.ReadString();
						v.SendGender = os.ReadByte();
						v.SendIcon = os.ReadString();
						v.SendLevel = os.ReadByte();
						v.CommentContext = os.ReadString();
						v.SendTime = os.ReadString();
						v.State = os.ReadByte();
						v.StateChangeTime = os.ReadString();
				    }
		/// <summary>
		/// Broad records nest their comments. After fifteen scalar fields, CommentList is appended
		/// through PtUserBroadCommentList_Write, so one broad on the wire is its fields, a 16-bit
		/// comment count, then each comment record.
		/// </summary>
		public static void PtUserBroadInfo_Write(VirtualWorld.InStream ins, PtUserBroadInfo v)
        {
    						ins.WriteLong(v.BroadID);
						ins.WriteString(v.LangType);
						ins.WriteInt(v.SendUserID);
						ins.WriteString(v.SendRoleName);
						ins.WriteByte(v.SendIsVip);
						ins.WriteString(v.SendMemberExpireTime);
						ins.WriteByte(v.SendGender);
						ins.WriteString(v.SendIcon);
						ins.WriteByte(v.SendLevel);
						ins.WriteString(v.BroadContext);
						ins.WriteString(v.SendTime);
						ins.WriteByte(v.State);
						ins.WriteString(v.StateChangeTime);
						ins.WriteByte(v.SetTop);
						ins.WriteString(v.SetTopTime);
        	// The nested list goes last because PtUserBroadInfo_Read reads it last. The list
        	// writer reads CommentList.Count, so a null CommentList throws at this point.
        	PtUserBroadCommentList_Write(ins, v.CommentList);
	    }
		/// <summary>
		/// Reads the fifteen scalar fields, then passes the stream to PtUserBroadCommentList_Read.
		/// That method creates CommentList itself, so the caller never has to allocate it.
		/// </summary>
		public static void PtUserBroadInfo_Read(VirtualWorld.OutStream os, out PtUserBroadInfo v)
        {
    	    v=new PtUserBroadInfo();
						v.BroadID = os.ReadLong();
						v.LangType = os.ReadString();
						v.SendUserID = os.ReadInt();
						v.SendRoleName = os.ReadString();
						v.SendIsVip = os.ReadByte();
						v.SendMemberExpireTime = os.ReadString();
						v.SendGender = os.ReadByte();
						v.SendIcon = os.ReadString();
						v.SendLevel = os.ReadByte();
						v.BroadContext = os.ReadString();
						v.SendTime = os.ReadString();
						v.State = os.ReadByte();
						v.StateChangeTime = os.ReadString();
						v.SetTop = os.ReadByte();
						v.SetTopTime = os.ReadString();
				PtUserBroadCommentList_Read(os, out v.CommentList);
		    }
		    /// <summary>
		    /// A matchable user record is written as identity and display fields, two catchline
		    /// strings and two int item IDs. The user's car list follows last, through
		    /// PtUserCarList_Write.
		    /// </summary>
		    public static void PtUserMatchableInfo_Write(VirtualWorld.InStream ins, PtUserMatchableInfo v)
        {
    						ins.WriteInt(v.UserID);
						ins.WriteByte(v.IsVip);
						ins.WriteString(v.MemberExpireTime);
						ins.WriteString(v.RoleName);
						ins.WriteByte(v.Gender);
						ins.WriteString(v.Icon);
						ins.WriteByte(v.Level);
						ins.WriteString(v.ReadyCatchline);
						ins.WriteString(v.OverTakeCatchline);
						ins.WriteInt(v.RacingRoleItemID);
						ins.WriteInt(v.HatID);
        	PtUserCarList_Write(ins, v.CarList);
	    }
		/// <summary>
		/// Rebuilds the record in the same order and lets PtUserCarList_Read allocate and fill
		/// CarList from the bytes that follow HatID.
		/// </summary>
		public static void PtUserMatchableInfo_Read(VirtualWorld.OutStream os, out PtUserMatchableInfo v)
        {
    	    v=new PtUserMatchableInfo();
						v.UserID = os.ReadInt();
						v.IsVip = os.ReadByte();
						v.MemberExpireTime = os.ReadString();
						v.RoleName = os.ReadString();
						v.Gender = os.ReadByte();
						v.Icon = os.ReadString();
						v.Level = os.ReadByte();
						v.ReadyCatchline = os.ReadString();
						v.OverTakeCatchline = os.ReadString();
						v.RacingRoleItemID = os.ReadInt();
						v.HatID = os.ReadInt();
				PtUserCarList_Read(os, out v.CarList);
		    }
		    /// <summary>
		    /// Writes the element count as a short, then each element through
		    /// PtUserCarEquipInfo_Write in enumeration order. Every list writer in this file uses
		    /// the same count-then-elements framing, so an empty list produces only the count 0.
		    /// </summary>
		    public static void PtUserCarEquipList_Write(VirtualWorld.InStream ins, PtUserCarEquipList v)
        {
    	// The count is written with WriteShort, and the matching reader uses ReadShort to learn
    	// how many element records follow.
    	ins.WriteShort((short) v.Count);
    	foreach (PtUserCarEquipInfo each in v)
    	{
        	PtUserCarEquipInfo_Write(ins, each);
    	}
	    }
		/// <summary>
		/// Creates a new list and reads exactly size elements. A count of 0, or a negative one,
		/// leaves the list empty because the loop body never runs. Example: a stream holding count
		/// 2 followed by two equipment records gives a two-element list in the original order.
		/// </summary>
		public static void PtUserCarEquipList_Read(VirtualWorld.OutStream os, out PtUserCarEquipList v)
        {
    	    v=new PtUserCarEquipList();
    	    short size = os.ReadShort();
    	    for (	short i=0;i<size;i++)
    	    {
    	        // each is an out target that PtUserCarEquipInfo_Read assigns a new object on every
    	        // pass, so each Add receives the record just decoded.
    	        PtUserCarEquipInfo each;
            	PtUserCarEquipInfo_Read(os, out each);
        		v.Add(each);
    	    }
	    }
		    /// <summary>
		    /// Car lists use the same framing, and PtUserMatchableInfo_Write calls this writer for
		    /// its nested CarList.
		    /// </summary>
		    public static void PtUserCarList_Write(VirtualWorld.InStream ins, PtUserCarList v)
        {
    	ins.WriteShort((short) v.Count);
    	foreach (PtUserCarInfo each in v)
    	{
        	PtUserCarInfo_Write(ins, each);
    	}
	    }
		/// <summary>
		/// PtUserMatchableInfo_Read calls this reader. The count it reads decides how many car
		/// records are consumed before the caller's next field.
		/// </summary>
		public static void PtUserCarList_Read(VirtualWorld.OutStream os, out PtUserCarList v)
        {
    	    v=new PtUserCarList();
    	    short size = os.ReadShort();
    	    for (	short i=0;i<size;i++)
    	    {
    	        PtUserCarInfo each;
            	PtUserCarInfo_Read(os, out each);
        		v.Add(each);
    	    }
	    }
		    /// <summary>
		    /// Writes a short count, then each level-mode score record through its element writer.
		    /// </summary>
		    public static void PtUserLevelModeScoreList_Write(VirtualWorld.InStream ins, PtUserLevelModeScoreList v)
        {
    	ins.WriteShort((short) v.Count);
    	foreach (PtUserLevelModeScoreInfo each in v)
    	{
        	PtUserLevelModeScoreInfo_Write(ins, each);
    	}
	    }
		/// <summary>
		/// Reads the count, then that many score records, appended in stream order.
		/// </summary>
		public static void PtUserLevelModeScoreList_Read(VirtualWorld.OutStream os, out PtUserLevelModeScoreList v)
        {
    	    v=new PtUserLevelModeScoreList();
    	    short size = os.ReadShort();
    	    for (	short i=0;i<size;i++)
    	    {
    	        PtUserLevelModeScoreInfo each;
            	PtUserLevelModeScoreInfo_Read(os, out each);
        		v.Add(each);
    	    }
	    }
		    /// <summary>
		    /// Writes a short count, then each map result record in enumeration order.
		    /// </summary>
		    public static void PtUserMapResultList_Write(VirtualWorld.InStream ins, PtUserMapResultList v)
        {
    	ins.WriteShort((short) v.Count);
    	foreach (PtUserMapResultInfo each in v)
    	{
        	PtUserMapResultInfo_Write(ins, each);
    	}
	    }
		/// <summary>
		/// Reads the count and that many map result records into a new list.
		/// </summary>
		public static void PtUserMapResultList_Read(VirtualWorld.OutStream os, out PtUserMapResultList v)
        {
    	    v=new PtUserMapResultList();
    	    short size = os.ReadShort();
    	    for (	short i=0;i<size;i++)
    	    {
    	        PtUserMapResultInfo each;
            	PtUserMapResultInfo_Read(os, out each);
        		v.Add(each);
    	    }
	    }
		    /// <summary>
		    /// Writes a short count, then each goods record.
		    /// </summary>
		    public static void PtUserGoodsList_Write(VirtualWorld.InStream ins, PtUserGoodsList v)
        {
    	ins.WriteShort((short) v.Count);
    	foreach (PtUserGoodsInfo each in v)
    	{
        	PtUserGoodsInfo_Write(ins, each);
    	}
	    }
		/// <summary>
		/// Reads the count, then that many goods records, appended in stream order.
		/// </summary>
		public static void PtUserGoodsList_Read(VirtualWorld.OutStream os, out PtUserGoodsList v)
        {
    	    v=new PtUserGoodsList();
    	    short size = os.ReadShort();
    	    for (	short i=0;i<size;i++)
    	    {
    	        PtUserGoodsInfo each;
            	PtUserGoodsInfo_Read(os, out each);
        		v.Add(each);
    	    }
	    }
		    /// <summary>
		    /// Writes a short count, then each exchange-type goods record.
		    /// </summary>
		    public static void PtUserExchangeTypeGoodsList_Write(VirtualWorld.InStream ins, PtUserExchangeTypeGoodsList v)
        {
    	ins.WriteShort((short) v.Count);
    	foreach (PtUserExchangeTypeGoodsInfo each in v)
    	{
        	PtUserExchangeTypeGoodsInfo_Write(ins, each);
    	}
	    }
		/// <summary>
		/// Reads the count and that many exchange-type goods records into a new list.
		/// </summary>
		public static void PtUserExchangeTypeGoodsList_Read(VirtualWorld.OutStream os, out PtUserExchangeTypeGoodsList v)
        {
    	    v=new PtUserExchangeTypeGoodsList();
    	    short size = os.ReadShort();
    	    for (	short i=0;i<size;i++)
    	    {
    	        PtUserExchangeTypeGoodsInfo each;
            	PtUserExchangeTypeGoodsInfo_Read(os, out each);
        		v.Add(each);
    	    }
	    }
		    /// <summary>
		    /// Writes a short count, then each operation activity record.
		    /// </summary>
		    public static void PtUserOperActList_Write(VirtualWorld.InStream ins, PtUserOperActList v)
        {
    	ins.WriteShort((short) v.Count);
    	foreach (PtUserOperActInfo each in v)
    	{
        	PtUserOperActInfo_Write(ins, each);
    	}
	    }
		/// <summary>
		/// Reads the count, then that many activity records into a new list.
		/// </summary>
		public static void PtUserOperActList_Read(VirtualWorld.OutStream os, out PtUserOperActList v)
        {
    	    v=new PtUserOperActList();
    	    short size = os.ReadShort();
    	    for (	short i=0;i<size;i++)
    	    {
    	        PtUserOperActInfo each;
            	PtUserOperActInfo_Read(os, out each);
        		v.Add(each);
    	    }
	    }
		    /// <summary>
		    /// Writes a short count, then each task condition record.
		    /// </summary>
		    public static void PtUserTaskCondList_Write(VirtualWorld.InStream ins, PtUserTaskCondList v)
        {
    	ins.WriteShort((short) v.Count);
    	foreach (PtUserTaskCondInfo each in v)
    	{
        	PtUserTaskCondInfo_Write(ins, each);
    	}
	    }
		/// <summary>
		/// Reads the count and that many task condition records into a new list.
		/// </summary>
		public static void PtUserTaskCondList_Read(VirtualWorld.OutStream os, out PtUserTaskCondList v)
        {
    	    v=new PtUserTaskCondList();
    	    short size = os.ReadShort();
    	    for (	short i=0;i<size;i++)
    	    {
    	        PtUserTaskCondInfo each;
            	PtUserTaskCondInfo_Read(os, out each);
        		v.Add(each);
    	    }
	    }
		    /// <summary>
		    /// Writes a short count, then each task record through PtUserTaskInfo_Write.
		    /// </summary>
		    public static void PtUserTaskList_Write(VirtualWorld.InStream ins, PtUserTaskList v)
        {
    	ins.WriteShort((short) v.Count);
    	foreach (PtUserTaskInfo each in v)
    	{
        	PtUserTaskInfo_Write(ins, each);
    	}
	    }
		/// <summary>
		/// Reads the count, then that many task records through PtUserTaskInfo_Read.
		/// </summary>
		public static void PtUserTaskList_Read(VirtualWorld.OutStream os, out PtUserTaskList v)
        {
    	    v=new PtUserTaskList();
    	    short size = os.ReadShort();
    	    for (	short i=0;i<size;i++)
    	    {
    	        PtUserTaskInfo each;
            	PtUserTaskInfo_Read(os, out each);
        		v.Add(each);
    	    }
	    }
		    /// <summary>
		    /// Writes a short count, then each visited-log record.
		    /// </summary>
		    public static void PtUserVisitedLogList_Write(VirtualWorld.InStream ins, PtUserVisitedLogList v)
        {
    	ins.WriteShort((short) v.Count);
    	foreach (PtUserVisitedLogInfo each in v)
    	{
        	PtUserVisitedLogInfo_Write(ins, each);
    	}
	    }
		/// <summary>
		/// Reads the count and that many visited-log records into a new list.
		/// </summary>
		public static void PtUserVisitedLogList_Read(VirtualWorld.OutStream os, out PtUserVisitedLogList v)
        {
    	    v=new PtUserVisitedLogList();
    	    short size = os.ReadShort();
    	    for (	short i=0;i<size;i++)
    	    {
    	        PtUserVisitedLogInfo each;
            	PtUserVisitedLogInfo_Read(os, out each);
        		v.Add(each);
    	    }
	    }
		    /// <summary>
		    /// Writes a short count, then each game log record.
		    /// </summary>
		    public static void PtUserGameLogList_Write(VirtualWorld.InStream ins, PtUserGameLogList v)
        {
    	ins.WriteShort((short) v.Count);
    	foreach (PtUserGameLogInfo each in v)
    	{
        	PtUserGameLogInfo_Write(ins, each);
    	}
	    }
		/// <summary>
		/// Reads the count, then that many game log records into a new list.
		/// </summary>
		public static void PtUserGameLogList_Read(VirtualWorld.OutStream os, out PtUserGameLogList v)
        {
    	    v=new PtUserGameLogList();
    	    short size = os.ReadShort();
    	    for (	short i=0;i<size;i++)
    	    {
    	        PtUserGameLogInfo each;
            	PtUserGameLogInfo_Read(os, out each);
        		v.Add(each);
    	    }
	    }
		    /// <summary>
		    /// Writes a short count, then each friend record.
		    /// </summary>
		    public static void PtUserFriendList_Write(VirtualWorld.InStream ins, PtUserFriendList v)
        {
    	ins.WriteShort((short) v.Count);
    	foreach (PtUserFriendInfo each in v)
    	{
        	PtUserFriendInfo_Write(ins, each);
    	}
	    }
		/// <summary>
		/// Reads the count and that many friend records into a new list.
		/// </summary>
		public static void PtUserFriendList_Read(VirtualWorld.OutStream os, out PtUserFriendList v)
        {
    	    v=new PtUserFriendList();
    	    short size = os.ReadShort();
    	    for (	short i=0;i<size;i++)
    	    {
    	        PtUserFriendInfo each;
            	PtUserFriendInfo_Read(os, out each);
        		v.Add(each);
    	    }
	    }
		    /// <summary>
		    /// Frames the records produced by PtUserMessageInfo_Write behind a short count. List
		    /// order is kept, because the reader appends elements in the order they arrive.
		    /// </summary>
		    public static void PtUserMessageList_Write(VirtualWorld.InStream ins, PtUserMessageList v)
        {
    	ins.WriteShort((short) v.Count);
    	foreach (PtUserMessageInfo each in v)
    	{
        	PtUserMessageInfo_Write(ins, each);
    	}
	    }
		/// <summary>
		/// Reads the count, then decodes that many message records with PtUserMessageInfo_Read.
		/// </summary>
		public static void PtUserMessageList_Read(VirtualWorld.OutStream os, out PtUserMessageList v)
        {
    	    v=new PtUserMessageList();
    	    short size = os.ReadShort();
    	    for (	short i=0;i<size;i++)
    	    {
    	        PtUserMessageInfo each;
            	PtUserMessageInfo_Read(os, out each);
        		v.Add(each);
    	    }
	    }
		    /// <summary>
		    /// Frames mail records written by PtUserMailInfo_Write behind a short count.
		    /// </summary>
		    public static void PtUserMailList_Write(VirtualWorld.InStream ins, PtUserMailList v)
        {
    	ins.WriteShort((short) v.Count);
    	foreach (PtUserMailInfo each in v)
    	{
        	PtUserMailInfo_Write(ins, each);
    	}
	    }
		/// <summary>
		/// Reads the count, then decodes that many mail records with PtUserMailInfo_Read.
		/// </summary>
		public static void PtUserMailList_Read(VirtualWorld.OutStream os, out PtUserMailList v)
        {
    	    v=new PtUserMailList();
    	    short size = os.ReadShort();
    	    for (	short i=0;i<size;i++)
    	    {
    	        PtUserMailInfo each;
            	PtUserMailInfo_Read(os, out each);
        		v.Add(each);
    	    }
	    }
		    /// <summary>
		    /// PtUserBroadInfo_Write also calls this for every broad's nested comments, so a change
		    /// to this framing changes how broads are encoded too.
		    /// </summary>
		    public static void PtUserBroadCommentList_Write(VirtualWorld.InStream ins, PtUserBroadCommentList v)
        {
    	ins.WriteShort((short) v.Count);
    	foreach (PtUserBroadCommentInfo each in v)
    	{
        	PtUserBroadCommentInfo_Write(ins, each);
    	}
	    }
		/// <summary>
		/// PtUserBroadInfo_Read calls this to build each broad's CommentList, as well as any direct
		/// caller.
		/// </summary>
		public static void PtUserBroadCommentList_Read(VirtualWorld.OutStream os, out PtUserBroadCommentList v)
        {
    	    v=new PtUserBroadCommentList();
    	    short size = os.ReadShort();
    	    for (	short i=0;i<size;i++)
    	    {
    	        PtUserBroadCommentInfo each;
            	PtUserBroadCommentInfo_Read(os, out each);
        		v.Add(each);
    	    }
	    }
		    /// <summary>
		    /// Each broad carries its own nested comment list. Example: two broads with 3 and 0
		    /// comments are written as count 2, broad one's fields, count 3, three comments, broad
		    /// two's fields, then count 0.
		    /// </summary>
		    public static void PtUserBroadList_Write(VirtualWorld.InStream ins, PtUserBroadList v)
        {
    	ins.WriteShort((short) v.Count);
    	foreach (PtUserBroadInfo each in v)
    	{
        	PtUserBroadInfo_Write(ins, each);
    	}
	    }
		/// <summary>
		/// Reads the outer count. Each PtUserBroadInfo_Read call then consumes its broad's fields
		/// and its whole comment list before the next broad starts.
		/// </summary>
		public static void PtUserBroadList_Read(VirtualWorld.OutStream os, out PtUserBroadList v)
        {
    	    v=new PtUserBroadList();
    	    short size = os.ReadShort();
    	    for (	short i=0;i<size;i++)
    	    {
    	        PtUserBroadInfo each;
            	PtUserBroadInfo_Read(os, out each);
        		v.Add(each);
    	    }
	    }
		    /// <summary>
		    /// Writes a short count, then each matchable user with that user's nested car list.
		    /// </summary>
		    public static void PtUserMatchableList_Write(VirtualWorld.InStream ins, PtUserMatchableList v)
        {
    	ins.WriteShort((short) v.Count);
    	foreach (PtUserMatchableInfo each in v)
    	{
        	PtUserMatchableInfo_Write(ins, each);
    	}
	    }
		/// <summary>
		/// Reads the count, then that many matchable users, each followed by its car list.
		/// </summary>
		public static void PtUserMatchableList_Read(VirtualWorld.OutStream os, out PtUserMatchableList v)
        {
    	    v=new PtUserMatchableList();
    	    short size = os.ReadShort();
    	    for (	short i=0;i<size;i++)
    	    {
    	        PtUserMatchableInfo each;
            	PtUserMatchableInfo_Read(os, out each);
        		v.Add(each);
    	    }
	    }
	    
		/// <summary>
		/// Maps each EnumServerType member to a fixed int code, from 0 for EST_Unknown up to 15 for
		/// EST_Ad. The wire value therefore does not depend on how the enum itself is numbered.
		/// EnumServerType_Read must use the same table: for example, EST_Map goes out as 8 and
		/// comes back as EST_Map.
		/// </summary>
		public static void EnumServerType_Write(VirtualWorld.InStream ins, EnumServerType v)
		{
			switch(v)
			{
				case EnumServerType.EST_Unknown:
					ins.WriteInt(0);
					break;
				case EnumServerType.EST_Admin:
					ins.WriteInt(1);
					break;
				case EnumServerType.EST_Proxy:
					ins.WriteInt(2);
					break;
				case EnumServerType.EST_ProxyAlloc:
					ins.WriteInt(3);
					break;
				case EnumServerType.EST_Login:
					ins.WriteInt(4);
					break;
				case EnumServerType.EST_Dbcache:
					ins.WriteInt(5);
					break;
				case EnumServerType.EST_Logic:
					ins.WriteInt(6);
					break;
				case EnumServerType.EST_Branch:
					ins.WriteInt(7);
					break;
				case EnumServerType.EST_Map:
					ins.WriteInt(8);
					break;
				case EnumServerType.EST_Rank:
					ins.WriteInt(9);
					break;
				case EnumServerType.EST_Fight:
					ins.WriteInt(10);
					break;
				case EnumServerType.EST_Guild:
					ins.WriteInt(11);
					break;
				case EnumServerType.EST_Chat:
					ins.WriteInt(12);
					break;
				case EnumServerType.EST_Gm:
					ins.WriteInt(13);
					break;
				case EnumServerType.EST_UpDown:
					ins.WriteInt(14);
					break;
				case EnumServerType.EST_Ad:
					ins.WriteInt(15);
					break;
			}
		}

		/// <summary>
		/// Reads an int code and maps it back through the writer's table. Any code outside 0 to 15
		/// throws System.Exception, so the caller's read stops at that point.
		/// </summary>
		public static void EnumServerType_Read(VirtualWorld.OutStream os, out EnumServerType v)
		{
			int val = os.ReadInt() ;
			switch(val)
			{
				case 0:
					v = EnumServerType.EST_Unknown;
					break;
				case 1:
					v = EnumServerType.EST_Admin;
					break;
				case 2:
					v = EnumServerType.EST_Proxy;
					break;
				case 3:
					v = EnumServerType.EST_ProxyAlloc;
					break;
				case 4:
					v = EnumServerType.EST_Login;
					break;
				case 5:
					v = EnumServerType.EST_Dbcache;
					break;
				case 6:
					v = EnumServerType.EST_Logic;
					break;
				case 7:
					v = EnumServerType.EST_Branch;
					break;
				case 8:
					v = EnumServerType.EST_Map;
					break;
				case 9:
					v = EnumServerType.EST_Rank;
					break;
				case 10:
					v = EnumServerType.EST_Fight;
					break;
				case 11:
					v = EnumServerType.EST_Guild;
					break;
				case 12:
					v = EnumServerType.EST_Chat;
					break;
				case 13:
					v = EnumServerType.EST_Gm;
					break;
				case 14:
					v = EnumServerType.EST_UpDown;
					break;
				case 15:
					v = EnumServerType.EST_Ad;
					break;
				default:
					// Throwing here also means the out parameter needs no assignment on this path,
					// since the method never returns through it.
					throw new System.Exception("unknown enumeration member!") ;
			}
		}

		/// <summary>
		/// Logout reasons use codes 0 to 8, from ELR_Unknown to ELR_GmOper, and this table must
		/// match EnumLogoutReason_Read. Example: ELR_DuplicateLogin is sent as 4.
		/// </summary>
		public static void EnumLogoutReason_Write(VirtualWorld.InStream ins, EnumLogoutReason v)
		{
			switch(v)
			{
				case EnumLogoutReason.ELR_Unknown:
					ins.WriteInt(0);
					break;
				case EnumLogoutReason.ELR_ServerClose:
					ins.WriteInt(1);
					break;
				case EnumLogoutReason.ELR_UserSelfLogout:
					ins.WriteInt(2);
					break;
				case EnumLogoutReason.ELR_UserDisconnect:
					ins.WriteInt(3);
					break;
				case EnumLogoutReason.ELR_DuplicateLogin:
					ins.WriteInt(4);
					break;
				case EnumLogoutReason.ELR_AgentNotify:
					ins.WriteInt(5);
					break;
				case EnumLogoutReason.ELR_AgentConnectClosed:
					ins.WriteInt(6);
					break;
				case EnumLogoutReason.ELR_SessionOutTime:
					ins.WriteInt(7);
					break;
				case EnumLogoutReason.ELR_GmOper:
					ins.WriteInt(8);
					break;
			}
		}

		/// <summary>
		/// Decodes a logout reason code through the same table. Codes outside 0 to 8 throw
		/// System.Exception.
		/// </summary>
		public static void EnumLogoutReason_Read(VirtualWorld.OutStream os, out EnumLogoutReason v)
		{
			int val = os.ReadInt() ;
			switch(val)
			{
				case 0:
					v = EnumLogoutReason.ELR_Unknown;
					break;
				case 1:
					v = EnumLogoutReason.ELR_ServerClose;
					break;
				case 2:
					v = EnumLogoutReason.ELR_UserSelfLogout;
					break;
				case 3:
					v = EnumLogoutReason.ELR_UserDisconnect;
					break;
				case 4:
					v = EnumLogoutReason.ELR_DuplicateLogin;
					break;
				case 5:
					v = EnumLogoutReason.ELR_AgentNotify;
					break;
				case 6:
					v = EnumLogoutReason.ELR_AgentConnectClosed;
					break;
				case 7:
					v = EnumLogoutReason.ELR_SessionOutTime;
					break;
				case 8:
					v = EnumLogoutReason.ELR_GmOper;
					break;
				default:
					throw new System.Exception("unknown enumeration member!") ;
			}
		}

		/// <summary>
		/// Writes a server descriptor in this order: name, ServerType, inner address and port,
		/// outer address and port, two log strings, three ints, then the environment string.
		/// ServerType is written as a plain short here, not through the EnumServerType codes above.
		/// </summary>
		public static void PtServerInfo_Write(VirtualWorld.InStream ins, PtServerInfo v)
		{
			ins.WriteString(v.ServerName);
			ins.WriteShort(v.ServerType);
			ins.WriteString(v.Address);
			// Port and OutPort both use WriteShort, so the reader must use ReadShort for them at
			// the matching positions.
			ins.WriteShort(v.Port);
			ins.WriteString(v.OutAddress);
			ins.WriteShort(v.OutPort);
			ins.WriteString(v.LogFile);
			ins.WriteString(v.LogName);
			ins.WriteInt(v.MaxUserConnect);
			ins.WriteInt(v.SessionID);
			ins.WriteInt(v.Pressure);
			ins.WriteString(v.Envirment);
		}

		/// <summary>
		/// Reads the twelve server fields in writer order into a new PtServerInfo.
		/// </summary>
		public static void PtServerInfo_Read(VirtualWorld.OutStream os, out PtServerInfo v)
		{
			v = new PtServerInfo();
			v.ServerName = os.ReadString();
			v.ServerType = os.ReadShort();
			v.Address = os.ReadString();
			v.Port = os.ReadShort();
			v.OutAddress = os.ReadString();
			v.OutPort = os.ReadShort();
			v.LogFile = os.ReadString();
			v.LogName = os.ReadString();
			v.MaxUserConnect = os.ReadInt();
			v.SessionID = os.ReadInt();
			v.Pressure = os.ReadInt();
			v.Envirment = os.ReadString();
		}
		/// <summary>
		/// Writes a user's login session fields, then appends AllocSvrList through
		/// PtKeyValueList_Write, so that list's framing follows Remark directly.
		/// </summary>
		public static void PtUserSvrInfo_Write(VirtualWorld.InStream ins, PtUserSvrInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteString(v.LoginName);
			ins.WriteString(v.MacCode);
			ins.WriteByte(v.IsGM);
			ins.WriteString(v.LoginTime);
			ins.WriteString(v.LoginIP);
			ins.WriteShort(v.LoginPort);
			ins.WriteString(v.Remark);
			PtKeyValueList_Write(ins, v.AllocSvrList);
		}

		/// <summary>
		/// Reads the eight scalar fields, then lets PtKeyValueList_Read build AllocSvrList from the
		/// bytes that follow.
		/// </summary>
		public static void PtUserSvrInfo_Read(VirtualWorld.OutStream os, out PtUserSvrInfo v)
		{
			v = new PtUserSvrInfo();
			v.UserID = os.ReadInt();
			v.LoginName = os.ReadString();
			v.MacCode = os.ReadString();
			v.IsGM = os.ReadByte();
			v.LoginTime = os.ReadString();
			v.LoginIP = os.ReadString();
			v.LoginPort = os.ReadShort();
			v.Remark = os.ReadString();
			PtKeyValueList_Read(os, out v.AllocSvrList);
		}

		/// <summary>
		/// Frames server descriptors with the same short count used by the user lists.
		/// </summary>
		public static void PtServerInfoList_Write(VirtualWorld.InStream ins, PtServerInfoList v)
		{
			ins.WriteShort((short) v.Count);
			foreach(PtServerInfo each in v)
			{
				PtServerInfo_Write(ins, each);
			}
		}

		/// <summary>
		/// Reads the count and that many PtServerInfo records. A zero or negative count gives an
		/// empty list.
		/// </summary>
		public static void PtServerInfoList_Read(VirtualWorld.OutStream os, out PtServerInfoList v)
		{
			v = new PtServerInfoList();
			short size = os.ReadShort();
			for (	short i=0;i<size;i++)
			{
				PtServerInfo each;
				PtServerInfo_Read(os, out each);
				v.Add(each);
			}
		}
    }
}
