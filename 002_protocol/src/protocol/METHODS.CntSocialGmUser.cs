/*
 * Converts the protocol's friend, message, mail, broadcast, user-profile, rank, rob, activity,
 * race, push, cash-log and GM-view records to and from streams. Each *_Write method pushes a
 * record's fields onto an InStream with WriteInt, WriteLong, WriteShort, WriteByte or WriteString,
 * and its matching *_Read creates a new instance and pulls the same fields back from an OutStream.
 * Reader and writer use the same order and the same width for each field, and nothing here writes
 * field names, so the layout is defined purely by call sequence. Records that embed other records,
 * lists or enums call those types' own Write/Read helpers at a fixed position, so a change to a
 * nested layout shifts everything after it. The methods touch no state besides the stream and the
 * record passed in, and records must be read back in the order they were written.
 */
using VirtualWorld;

namespace protocol {
	// 一个类, 包含所有协议函数调用
	public partial class METHODS {
		
		/// <summary>
		/// Fills a fresh PtCntUserFriendInfo from 25 consecutive values that mix ReadInt, ReadByte
		/// and ReadString. Whatever produces this record must emit the same types in exactly this
		/// order, or every later field and the next record in the stream will be misaligned.
		/// Relationship data appears twice: RelationShip with its level byte and name string early,
		/// and RelationShipToMe with its own level byte and name string near the end, each as int,
		/// byte, string.
		/// </summary>
		public static void PtCntUserFriendInfo_Read(OutStream os, out PtCntUserFriendInfo v) {
			v = new PtCntUserFriendInfo();
			v.FriendUserID = os.ReadInt();
			v.AddTime = os.ReadString();
			v.AddSource = os.ReadString();
			v.RelationShip = os.ReadInt();
			v.C_TodayInteractiveAddRelationShipTimes = os.ReadByte();
			v.C_RelationShipLevel = os.ReadByte();
			v.C_RelationShipName = os.ReadString();
			v.RoleName = os.ReadString();
			v.IsVip = os.ReadByte();
			v.MemberExpireTime = os.ReadString();
			v.HouseNo = os.ReadInt();
			v.Gender = os.ReadByte();
			v.Icon = os.ReadString();
			v.Birthday = os.ReadString();
			v.C_Age = os.ReadInt();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Level = os.ReadByte();
			v.LastLogoutTime = os.ReadString();
			v.RacingRoleItemID = os.ReadInt();
			v.CarItemIdSet = os.ReadString();
			v.RelationShipToMe = os.ReadInt();
			v.C_RelationShipToMeLevel = os.ReadByte();
			v.C_RelationShipToMeName = os.ReadString();
			v.C_IsOnline = os.ReadByte();
		}
		
		/// <summary>
		/// Writes nine values in a fixed order: a long MessageID, an int sender id, then strings
		/// and bytes ending with the IsReaded and IsHolded bytes. PtCntUserMessageInfo_Read reads
		/// the same sequence, so a field added, removed or retyped here must change there at the
		/// same position.
		/// </summary>
		public static void PtCntUserMessageInfo_Write(InStream ins, PtCntUserMessageInfo v) {
			ins.WriteLong(v.MessageID);
			ins.WriteInt(v.SendUserID);
			ins.WriteString(v.SendRoleName);
			ins.WriteByte(v.SendGender);
			ins.WriteString(v.SendIcon);
			ins.WriteString(v.Context);
			ins.WriteString(v.SendTime);
			ins.WriteByte(v.IsReaded);
			ins.WriteByte(v.IsHolded);
		}
		
		/// <summary>
		/// Creates the object first, which satisfies the out parameter, and then assigns each field
		/// from the stream in the writer's order.
		/// </summary>
		public static void PtCntUserMessageInfo_Read(OutStream os, out PtCntUserMessageInfo v) {
			v = new PtCntUserMessageInfo();
			v.MessageID = os.ReadLong();
			v.SendUserID = os.ReadInt();
			v.SendRoleName = os.ReadString();
			v.SendGender = os.ReadByte();
			v.SendIcon = os.ReadString();
			v.Context = os.ReadString();
			v.SendTime = os.ReadString();
			v.IsReaded = os.ReadByte();
			v.IsHolded = os.ReadByte();
		}
		
		/// <summary>
		/// Attachment layout is a byte AttachID, an int GoodsID, a string UniqueID, four ints (Num,
		/// Level, StarLevel, HoleNum), a string ExpireTime and a byte IsTaked. Level is an int
		/// here, unlike the byte or short Level used by other records in this file, so the layouts
		/// are not interchangeable between record types.
		/// </summary>
		public static void PtCntUserMailAttachInfo_Write(InStream ins, PtCntUserMailAttachInfo v) {
			ins.WriteByte(v.AttachID);
			ins.WriteInt(v.GoodsID);
			ins.WriteString(v.UniqueID);
			ins.WriteInt(v.Num);
			ins.WriteInt(v.Level);
			ins.WriteInt(v.StarLevel);
			ins.WriteInt(v.HoleNum);
			ins.WriteString(v.ExpireTime);
			ins.WriteByte(v.IsTaked);
		}
		
		public static void PtCntUserMailAttachInfo_Read(OutStream os, out PtCntUserMailAttachInfo v) {
			v = new PtCntUserMailAttachInfo();
			v.AttachID = os.ReadByte();
			v.GoodsID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.Num = os.ReadInt();
			v.Level = os.ReadInt();
			v.StarLevel = os.ReadInt();
			v.HoleNum = os.ReadInt();
			v.ExpireTime = os.ReadString();
			v.IsTaked = os.ReadByte();
		}
		
		/// <summary>
		/// Writes the 14 scalar mail fields and then the attachment list through
		/// PtCntUserMailAttachList_Write. The list is written whatever HasAttach holds, so the
		/// reader can expect it right after IsHolded. The sender fields run SendUserID, SendIsVip,
		/// SendMemberExpireTime, SendRoleName, while the broadcast and comment records put
		/// SendRoleName before SendIsVip, so the sender block cannot be shared between them without
		/// changing the wire order.
		/// </summary>
		public static void PtCntUserMailInfo_Write(InStream ins, PtCntUserMailInfo v) {
			ins.WriteLong(v.MailID);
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
			ins.WriteString(v.SendTime);
			ins.WriteByte(v.IsReaded);
			ins.WriteByte(v.IsHolded);
			PtCntUserMailAttachList_Write(ins, v.AttachList);
		}
		
		/// <summary>
		/// Mirrors PtCntUserMailInfo_Write by reading the 14 scalar fields and then handing the
		/// stream to PtCntUserMailAttachList_Read, which fills v.AttachList through its out
		/// parameter. Because the list comes last, stopping after IsHolded would leave the list's
		/// data in the stream for whatever is read next.
		/// </summary>
		public static void PtCntUserMailInfo_Read(OutStream os, out PtCntUserMailInfo v) {
			v = new PtCntUserMailInfo();
			v.MailID = os.ReadLong();
			v.SendUserID = os.ReadInt();
			v.SendIsVip = os.ReadByte();
			v.SendMemberExpireTime = os.ReadString();
			v.SendRoleName = os.ReadString();
			v.SendGender = os.ReadByte();
			v.SendIcon = os.ReadString();
			v.SendLevel = os.ReadByte();
			v.Title = os.ReadString();
			v.Context = os.ReadString();
			v.HasAttach = os.ReadByte();
			v.SendTime = os.ReadString();
			v.IsReaded = os.ReadByte();
			v.IsHolded = os.ReadByte();
			PtCntUserMailAttachList_Read(os, out v.AttachList);
		}
		
		/// <summary>
		/// The send-side attachment carries only GoodsID, UniqueID and Num (int, string, int). That
		/// is a subset of PtCntUserMailAttachInfo in the same relative order but without the
		/// leading AttachID byte, so neither layout can be read with the other's method.
		/// </summary>
		public static void PtCntMailAttachSendInfo_Write(InStream ins, PtCntMailAttachSendInfo v) {
			ins.WriteInt(v.GoodsID);
			ins.WriteString(v.UniqueID);
			ins.WriteInt(v.Num);
		}
		
		public static void PtCntMailAttachSendInfo_Read(OutStream os, out PtCntMailAttachSendInfo v) {
			v = new PtCntMailAttachSendInfo();
			v.GoodsID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.Num = os.ReadInt();
		}
		
		/// <summary>
		/// Comment layout is a long BroadID and an int CommentID, then the sender block (int id,
		/// name string, VIP byte, expiry string, gender byte, icon string, level byte), then the
		/// comment text, the time string and a State byte.
		/// </summary>
		public static void PtCntUserBroadCommentInfo_Write(InStream ins, PtCntUserBroadCommentInfo v) {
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
		}
		
		public static void PtCntUserBroadCommentInfo_Read(OutStream os, out PtCntUserBroadCommentInfo v) {
			v = new PtCntUserBroadCommentInfo();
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
		}
		
		/// <summary>
		/// Broadcast layout keeps the comment record's sender block order but adds LangType right
		/// after BroadID, a StateChangeTime string after State, the SetTop byte with its time
		/// string, and a final int C_CommentCount. For example, the first three values on the wire
		/// are long, string, int here, whereas the comment record starts long, int, int.
		/// </summary>
		public static void PtCntUserBroadInfo_Write(InStream ins, PtCntUserBroadInfo v) {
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
			ins.WriteInt(v.C_CommentCount);
		}
		
		/// <summary>
		/// Reads the 16 broadcast fields in the writer's order. C_CommentCount arrives as a plain
		/// int, and no comment records are read after it.
		/// </summary>
		public static void PtCntUserBroadInfo_Read(OutStream os, out PtCntUserBroadInfo v) {
			v = new PtCntUserBroadInfo();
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
			v.C_CommentCount = os.ReadInt();
		}
		
		/// <summary>
		/// Writes eleven scalar profile fields and then embeds the racing car through
		/// PtCntUserCarInfo_Write, so any change to the car layout also changes what follows HatID
		/// in this record.
		/// </summary>
		public static void PtCntUserMatchableInfo_Write(InStream ins, PtCntUserMatchableInfo v) {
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
			PtCntUserCarInfo_Write(ins, v.RacingCar);
		}
		
		/// <summary>
		/// Reads the same eleven fields and then lets PtCntUserCarInfo_Read fill v.RacingCar in
		/// place. The nested read has to consume exactly what the nested write produced, or the
		/// next record starts at the wrong place.
		/// </summary>
		public static void PtCntUserMatchableInfo_Read(OutStream os, out PtCntUserMatchableInfo v) {
			v = new PtCntUserMatchableInfo();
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
			PtCntUserCarInfo_Read(os, out v.RacingCar);
		}
		
		/// <summary>
		/// Search result layout starts int UserID, string RoleName, int HouseNo. In the online,
		/// visit and rank records HouseNo follows UserID directly and RoleName comes after
		/// MemberExpireTime. Car data travels here as two strings (RacingCarItemIdSet,
		/// CarEquipItemIdSet) rather than as nested records, and the online flag is the final byte.
		/// </summary>
		public static void PtSearchedUserInfo_Write(InStream ins, PtSearchedUserInfo v) {
			ins.WriteInt(v.UserID);
			ins.WriteString(v.RoleName);
			ins.WriteInt(v.HouseNo);
			ins.WriteByte(v.IsVip);
			ins.WriteString(v.MemberExpireTime);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Birthday);
			ins.WriteInt(v.C_Age);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Icon);
			ins.WriteByte(v.Level);
			ins.WriteInt(v.RacingRoleItemID);
			ins.WriteString(v.RacingCarItemIdSet);
			ins.WriteString(v.CarEquipItemIdSet);
			ins.WriteByte(v.C_IsOnline);
		}
		
		public static void PtSearchedUserInfo_Read(OutStream os, out PtSearchedUserInfo v) {
			v = new PtSearchedUserInfo();
			v.UserID = os.ReadInt();
			v.RoleName = os.ReadString();
			v.HouseNo = os.ReadInt();
			v.IsVip = os.ReadByte();
			v.MemberExpireTime = os.ReadString();
			v.Gender = os.ReadByte();
			v.Birthday = os.ReadString();
			v.C_Age = os.ReadInt();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
			v.RacingRoleItemID = os.ReadInt();
			v.RacingCarItemIdSet = os.ReadString();
			v.CarEquipItemIdSet = os.ReadString();
			v.C_IsOnline = os.ReadByte();
		}
		
		/// <summary>
		/// Online-user layout is eight values: int UserID, int HouseNo, byte IsVip, string
		/// MemberExpireTime, string RoleName, byte Gender, string Icon, byte Level. PtVisitUserInfo
		/// and the middle of PtUserRankInfo use the identical sequence, but each record has its own
		/// methods, so editing one does not change the others.
		/// </summary>
		public static void PtOnlineUserInfo_Write(InStream ins, PtOnlineUserInfo v) {
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.HouseNo);
			ins.WriteByte(v.IsVip);
			ins.WriteString(v.MemberExpireTime);
			ins.WriteString(v.RoleName);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Icon);
			ins.WriteByte(v.Level);
		}
		
		public static void PtOnlineUserInfo_Read(OutStream os, out PtOnlineUserInfo v) {
			v = new PtOnlineUserInfo();
			v.UserID = os.ReadInt();
			v.HouseNo = os.ReadInt();
			v.IsVip = os.ReadByte();
			v.MemberExpireTime = os.ReadString();
			v.RoleName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
		}
		
		/// <summary>
		/// Same eight-value sequence as PtOnlineUserInfo_Write, and PtVisitUserInfo_Read below must
		/// stay in step with it field for field.
		/// </summary>
		public static void PtVisitUserInfo_Write(InStream ins, PtVisitUserInfo v) {
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.HouseNo);
			ins.WriteByte(v.IsVip);
			ins.WriteString(v.MemberExpireTime);
			ins.WriteString(v.RoleName);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Icon);
			ins.WriteByte(v.Level);
		}
		
		public static void PtVisitUserInfo_Read(OutStream os, out PtVisitUserInfo v) {
			v = new PtVisitUserInfo();
			v.UserID = os.ReadInt();
			v.HouseNo = os.ReadInt();
			v.IsVip = os.ReadByte();
			v.MemberExpireTime = os.ReadString();
			v.RoleName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
		}
		
		/// <summary>
		/// Rank layout wraps the eight-value user block: an int RankNo first, then the block, then
		/// the ints RankInt and LastRankNo, for 11 values per entry.
		/// </summary>
		public static void PtUserRankInfo_Write(InStream ins, PtUserRankInfo v) {
			ins.WriteInt(v.RankNo);
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.HouseNo);
			ins.WriteByte(v.IsVip);
			ins.WriteString(v.MemberExpireTime);
			ins.WriteString(v.RoleName);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Icon);
			ins.WriteByte(v.Level);
			ins.WriteInt(v.RankInt);
			ins.WriteInt(v.LastRankNo);
		}
		
		public static void PtUserRankInfo_Read(OutStream os, out PtUserRankInfo v) {
			v = new PtUserRankInfo();
			v.RankNo = os.ReadInt();
			v.UserID = os.ReadInt();
			v.HouseNo = os.ReadInt();
			v.IsVip = os.ReadByte();
			v.MemberExpireTime = os.ReadString();
			v.RoleName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
			v.RankInt = os.ReadInt();
			v.LastRankNo = os.ReadInt();
		}
		
		/// <summary>
		/// The property kind goes first through EnumRoleProp_Write, whose own encoding sets its
		/// width, and the int AddedVal follows. The reader must call EnumRoleProp_Read at the same
		/// point.
		/// </summary>
		public static void PtRolePropChangeInfo_Write(InStream ins, PtRolePropChangeInfo v) {
			EnumRoleProp_Write(ins, v.RoleProp);
			ins.WriteInt(v.AddedVal);
		}
		
		public static void PtRolePropChangeInfo_Read(OutStream os, out PtRolePropChangeInfo v) {
			v = new PtRolePropChangeInfo();
			EnumRoleProp_Read(os, out v.RoleProp);
			v.AddedVal = os.ReadInt();
		}
		
		/// <summary>
		/// Layout is int, int, byte, int. LeftFreeTimes is the single-byte field between
		/// LeftCoolSeconds and undrawedEquipCount, so those two ints are not adjacent on the wire.
		/// </summary>
		public static void PtUserDailyDrawInfo_Write(InStream ins, PtUserDailyDrawInfo v) {
			ins.WriteInt(v.DailyDrawID);
			ins.WriteInt(v.LeftCoolSeconds);
			ins.WriteByte(v.LeftFreeTimes);
			ins.WriteInt(v.undrawedEquipCount);
		}
		
		public static void PtUserDailyDrawInfo_Read(OutStream os, out PtUserDailyDrawInfo v) {
			v = new PtUserDailyDrawInfo();
			v.DailyDrawID = os.ReadInt();
			v.LeftCoolSeconds = os.ReadInt();
			v.LeftFreeTimes = os.ReadByte();
			v.undrawedEquipCount = os.ReadInt();
		}
		
		/// <summary>
		/// Interleaves nested records with scalars: a long RobID, then the source role, source car
		/// list, destination role and destination car list, then seven scalars ending with the
		/// Result byte. The two car lists use different encoders, PtIntList_Write for the source
		/// and PtCntUserCarList_Write for the destination, so their encodings differ.
		/// </summary>
		public static void PtRobInfo_Write(InStream ins, PtRobInfo v) {
			ins.WriteLong(v.RobID);
			PtCntUserRoleInfo_Write(ins, v.SrcUserRole);
			PtIntList_Write(ins, v.SrcUserCarList);
			PtCntUserRoleInfo_Write(ins, v.DstUserRole);
			PtCntUserCarList_Write(ins, v.DstUserCarList);
			ins.WriteString(v.RobFor);
			ins.WriteString(v.ParamStr);
			ins.WriteString(v.LaunchTime);
			ins.WriteByte(v.State);
			ins.WriteString(v.StartTime);
			ins.WriteString(v.EndTime);
			ins.WriteByte(v.Result);
		}
		
		/// <summary>
		/// Each nested Read advances the stream past its record before the next call. Swapping
		/// PtIntList_Read and PtCntUserCarList_Read would misparse both lists and every field after
		/// them.
		/// </summary>
		public static void PtRobInfo_Read(OutStream os, out PtRobInfo v) {
			v = new PtRobInfo();
			v.RobID = os.ReadLong();
			PtCntUserRoleInfo_Read(os, out v.SrcUserRole);
			PtIntList_Read(os, out v.SrcUserCarList);
			PtCntUserRoleInfo_Read(os, out v.DstUserRole);
			PtCntUserCarList_Read(os, out v.DstUserCarList);
			v.RobFor = os.ReadString();
			v.ParamStr = os.ReadString();
			v.LaunchTime = os.ReadString();
			v.State = os.ReadByte();
			v.StartTime = os.ReadString();
			v.EndTime = os.ReadString();
			v.Result = os.ReadByte();
		}
		
		/// <summary>
		/// Activity layout begins with the type through EnumActivityType_Write, then the int id,
		/// four strings, the bytes NeedVip and NeedMember, three more strings and a final State
		/// byte.
		/// </summary>
		public static void PtCntActivityInfo_Write(InStream ins, PtCntActivityInfo v) {
			EnumActivityType_Write(ins, v.ActivityType);
			ins.WriteInt(v.ActivityID);
			ins.WriteString(v.ActivityName);
			ins.WriteString(v.ActivityDescribe);
			ins.WriteString(v.ActivityStartTime);
			ins.WriteString(v.ActivityEndTime);
			ins.WriteByte(v.NeedVip);
			ins.WriteByte(v.NeedMember);
			ins.WriteString(v.CondDescribe);
			ins.WriteString(v.AwardDescribe);
			ins.WriteString(v.ActiveParam);
			ins.WriteByte(v.State);
		}
		
		public static void PtCntActivityInfo_Read(OutStream os, out PtCntActivityInfo v) {
			v = new PtCntActivityInfo();
			EnumActivityType_Read(os, out v.ActivityType);
			v.ActivityID = os.ReadInt();
			v.ActivityName = os.ReadString();
			v.ActivityDescribe = os.ReadString();
			v.ActivityStartTime = os.ReadString();
			v.ActivityEndTime = os.ReadString();
			v.NeedVip = os.ReadByte();
			v.NeedMember = os.ReadByte();
			v.CondDescribe = os.ReadString();
			v.AwardDescribe = os.ReadString();
			v.ActiveParam = os.ReadString();
			v.State = os.ReadByte();
		}
		
		/// <summary>
		/// Card layout is an int ActiveID, a string CardName, an int CodeCapacity, a byte UseLimit,
		/// the ints PresentGoodsID and PresentNum, three time strings, a byte State and a string
		/// LastModTime.
		/// </summary>
		public static void PtActiveCardInfo_Write(InStream ins, PtActiveCardInfo v) {
			ins.WriteInt(v.ActiveID);
			ins.WriteString(v.CardName);
			ins.WriteInt(v.CodeCapacity);
			ins.WriteByte(v.UseLimit);
			ins.WriteInt(v.PresentGoodsID);
			ins.WriteInt(v.PresentNum);
			ins.WriteString(v.AddTime);
			ins.WriteString(v.StartTime);
			ins.WriteString(v.EndTime);
			ins.WriteByte(v.State);
			ins.WriteString(v.LastModTime);
		}
		
		public static void PtActiveCardInfo_Read(OutStream os, out PtActiveCardInfo v) {
			v = new PtActiveCardInfo();
			v.ActiveID = os.ReadInt();
			v.CardName = os.ReadString();
			v.CodeCapacity = os.ReadInt();
			v.UseLimit = os.ReadByte();
			v.PresentGoodsID = os.ReadInt();
			v.PresentNum = os.ReadInt();
			v.AddTime = os.ReadString();
			v.StartTime = os.ReadString();
			v.EndTime = os.ReadString();
			v.State = os.ReadByte();
			v.LastModTime = os.ReadString();
		}
		
		/// <summary>
		/// Starts with the type from EnumDailyRacingType_Write, then the int id, the IsStart byte,
		/// four ints and the lower-case string field param.
		/// </summary>
		public static void PtCntDailyRaceInfo_Write(InStream ins, PtCntDailyRaceInfo v) {
			EnumDailyRacingType_Write(ins, v.DailyRaceType);
			ins.WriteInt(v.DailyRaceID);
			ins.WriteByte(v.IsStart);
			ins.WriteInt(v.CoolTime);
			ins.WriteInt(v.MyResult);
			ins.WriteInt(v.MyRankNo);
			ins.WriteInt(v.MapID);
			ins.WriteString(v.param);
		}
		
		public static void PtCntDailyRaceInfo_Read(OutStream os, out PtCntDailyRaceInfo v) {
			v = new PtCntDailyRaceInfo();
			EnumDailyRacingType_Read(os, out v.DailyRaceType);
			v.DailyRaceID = os.ReadInt();
			v.IsStart = os.ReadByte();
			v.CoolTime = os.ReadInt();
			v.MyResult = os.ReadInt();
			v.MyRankNo = os.ReadInt();
			v.MapID = os.ReadInt();
			v.param = os.ReadString();
		}
		
		/// <summary>
		/// After the award type enum come RaceID, RaceDate and RankNo, then the award list through
		/// PtIntKeyValueList_Write, then Param. Because the list sits before Param, the reader has
		/// to finish the whole list before it can reach that string.
		/// </summary>
		public static void PtCntAcceptRaceAwardInfo_Write(InStream ins, PtCntAcceptRaceAwardInfo v) {
			EnumAcceptRaceAwardType_Write(ins, v.RaceAwardType);
			ins.WriteInt(v.RaceID);
			ins.WriteString(v.RaceDate);
			ins.WriteInt(v.RankNo);
			PtIntKeyValueList_Write(ins, v.AwardList);
			ins.WriteString(v.Param);
		}
		
		public static void PtCntAcceptRaceAwardInfo_Read(OutStream os, out PtCntAcceptRaceAwardInfo v) {
			v = new PtCntAcceptRaceAwardInfo();
			EnumAcceptRaceAwardType_Read(os, out v.RaceAwardType);
			v.RaceID = os.ReadInt();
			v.RaceDate = os.ReadString();
			v.RankNo = os.ReadInt();
			PtIntKeyValueList_Read(os, out v.AwardList);
			v.Param = os.ReadString();
		}
		
		/// <summary>
		/// Push record layout is a long ID, an int GmID, four strings, the ClientType byte, two
		/// strings, and the int PushNum last.
		/// </summary>
		public static void PtPushNotifyInfo_Write(InStream ins, PtPushNotifyInfo v) {
			ins.WriteLong(v.ID);
			ins.WriteInt(v.GmID);
			ins.WriteString(v.PushTime);
			ins.WriteString(v.NotifyMsg);
			ins.WriteString(v.CmdOper);
			ins.WriteString(v.ExpireTime);
			ins.WriteByte(v.ClientType);
			ins.WriteString(v.LangType);
			ins.WriteString(v.FilterCond);
			ins.WriteInt(v.PushNum);
		}
		
		public static void PtPushNotifyInfo_Read(OutStream os, out PtPushNotifyInfo v) {
			v = new PtPushNotifyInfo();
			v.ID = os.ReadLong();
			v.GmID = os.ReadInt();
			v.PushTime = os.ReadString();
			v.NotifyMsg = os.ReadString();
			v.CmdOper = os.ReadString();
			v.ExpireTime = os.ReadString();
			v.ClientType = os.ReadByte();
			v.LangType = os.ReadString();
			v.FilterCond = os.ReadString();
			v.PushNum = os.ReadInt();
		}
		
		/// <summary>
		/// Cash log layout is a long ID, an int UserID, a string RoleName, a byte OperType, the
		/// ints MoneyChanged and MoneyLeft, and then the strings Remark and LogTime. MoneyChanged
		/// and MoneyLeft are sent independently, and nothing here checks one against the other.
		/// </summary>
		public static void PtCashLogInfo_Write(InStream ins, PtCashLogInfo v) {
			ins.WriteLong(v.ID);
			ins.WriteInt(v.UserID);
			ins.WriteString(v.RoleName);
			ins.WriteByte(v.OperType);
			ins.WriteInt(v.MoneyChanged);
			ins.WriteInt(v.MoneyLeft);
			ins.WriteString(v.Remark);
			ins.WriteString(v.LogTime);
		}
		
		public static void PtCashLogInfo_Read(OutStream os, out PtCashLogInfo v) {
			v = new PtCashLogInfo();
			v.ID = os.ReadLong();
			v.UserID = os.ReadInt();
			v.RoleName = os.ReadString();
			v.OperType = os.ReadByte();
			v.MoneyChanged = os.ReadInt();
			v.MoneyLeft = os.ReadInt();
			v.Remark = os.ReadString();
			v.LogTime = os.ReadString();
		}
		
		/// <summary>
		/// Equip entries carry four ints and three strings and end with C_EquipPart through
		/// EnumEquipPart_Write. Because the enum is last, its encoded width decides where the next
		/// entry in a list begins.
		/// </summary>
		public static void PtGmUserCarEquipInfo_Write(InStream ins, PtGmUserCarEquipInfo v) {
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.CarID);
			ins.WriteInt(v.EquipmentItemID);
			ins.WriteString(v.UniqueID);
			ins.WriteInt(v.Num);
			ins.WriteString(v.ExpireTime);
			ins.WriteString(v.C_EquipName);
			EnumEquipPart_Write(ins, v.C_EquipPart);
		}
		
		public static void PtGmUserCarEquipInfo_Read(OutStream os, out PtGmUserCarEquipInfo v) {
			v = new PtGmUserCarEquipInfo();
			v.UserID = os.ReadInt();
			v.CarID = os.ReadInt();
			v.EquipmentItemID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.Num = os.ReadInt();
			v.ExpireTime = os.ReadString();
			v.C_EquipName = os.ReadString();
			EnumEquipPart_Read(os, out v.C_EquipPart);
		}
		
		/// <summary>
		/// The GM car layout mixes three integer widths. StarLevel and Color are ints, Level,
		/// HoleNum and C_CarClass go through WriteShort, and IsShow, ParkingID and IsAccelerated
		/// are bytes. The equipment list from PtGmUserCarEquipList_Write comes last, so each car is
		/// followed directly by its equipment entries.
		/// </summary>
		public static void PtGmUserCarInfo_Write(InStream ins, PtGmUserCarInfo v) {
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.UserCarID);
			ins.WriteInt(v.RacingCarItemID);
			ins.WriteInt(v.StarLevel);
			ins.WriteShort(v.Level);
			ins.WriteShort(v.HoleNum);
			ins.WriteString(v.ExpireTime);
			ins.WriteString(v.NickName);
			ins.WriteInt(v.Color);
			ins.WriteString(v.ColorExpireTime);
			ins.WriteByte(v.IsShow);
			ins.WriteByte(v.ParkingID);
			ins.WriteString(v.ProduceMoneyExpireTime);
			ins.WriteByte(v.IsAccelerated);
			ins.WriteInt(v.C_Grade);
			ins.WriteInt(v.C_Quality);
			ins.WriteShort(v.C_CarClass);
			ins.WriteString(v.C_Describe);
			PtGmUserCarEquipList_Write(ins, v.CarEquipList);
		}
		
		/// <summary>
		/// Uses ReadShort and ReadByte at exactly the positions where the writer used WriteShort
		/// and WriteByte. Reading Level with ReadInt, for instance, would shift every following
		/// field, including the equipment list.
		/// </summary>
		public static void PtGmUserCarInfo_Read(OutStream os, out PtGmUserCarInfo v) {
			v = new PtGmUserCarInfo();
			v.UserID = os.ReadInt();
			v.UserCarID = os.ReadInt();
			v.RacingCarItemID = os.ReadInt();
			v.StarLevel = os.ReadInt();
			v.Level = os.ReadShort();
			v.HoleNum = os.ReadShort();
			v.ExpireTime = os.ReadString();
			v.NickName = os.ReadString();
			v.Color = os.ReadInt();
			v.ColorExpireTime = os.ReadString();
			v.IsShow = os.ReadByte();
			v.ParkingID = os.ReadByte();
			v.ProduceMoneyExpireTime = os.ReadString();
			v.IsAccelerated = os.ReadByte();
			v.C_Grade = os.ReadInt();
			v.C_Quality = os.ReadInt();
			v.C_CarClass = os.ReadShort();
			v.C_Describe = os.ReadString();
			PtGmUserCarEquipList_Read(os, out v.CarEquipList);
		}
		
		/// <summary>
		/// Score layout is four ints (UserID, BaseLevelID, LittleLevelID, Difficulty), the
		/// IsComplete byte, CurrStarNum as a short, the int BestResult with its time string, the
		/// int TodayLeftPlayTimes, the string LastPlayTime, and the int TotalPlayTimes.
		/// </summary>
		public static void PtGmUserLevelModeScoreInfo_Write(InStream ins, PtGmUserLevelModeScoreInfo v) {
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.BaseLevelID);
			ins.WriteInt(v.LittleLevelID);
			ins.WriteInt(v.Difficulty);
			ins.WriteByte(v.IsComplete);
			ins.WriteShort(v.CurrStarNum);
			ins.WriteInt(v.BestResult);
			ins.WriteString(v.WhenGetBest);
			ins.WriteInt(v.TodayLeftPlayTimes);
			ins.WriteString(v.LastPlayTime);
			ins.WriteInt(v.TotalPlayTimes);
		}
		
		public static void PtGmUserLevelModeScoreInfo_Read(OutStream os, out PtGmUserLevelModeScoreInfo v) {
			v = new PtGmUserLevelModeScoreInfo();
			v.UserID = os.ReadInt();
			v.BaseLevelID = os.ReadInt();
			v.LittleLevelID = os.ReadInt();
			v.Difficulty = os.ReadInt();
			v.IsComplete = os.ReadByte();
			v.CurrStarNum = os.ReadShort();
			v.BestResult = os.ReadInt();
			v.WhenGetBest = os.ReadString();
			v.TodayLeftPlayTimes = os.ReadInt();
			v.LastPlayTime = os.ReadString();
			v.TotalPlayTimes = os.ReadInt();
		}
		
		/// <summary>
		/// Map result layout is the ints UserID and MapID, the bytes ResultType and RacingMode, the
		/// int BestResult and the string WhenGetBest.
		/// </summary>
		public static void PtGmUserMapResultInfo_Write(InStream ins, PtGmUserMapResultInfo v) {
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.MapID);
			ins.WriteByte(v.ResultType);
			ins.WriteByte(v.RacingMode);
			ins.WriteInt(v.BestResult);
			ins.WriteString(v.WhenGetBest);
		}
		
		public static void PtGmUserMapResultInfo_Read(OutStream os, out PtGmUserMapResultInfo v) {
			v = new PtGmUserMapResultInfo();
			v.UserID = os.ReadInt();
			v.MapID = os.ReadInt();
			v.ResultType = os.ReadByte();
			v.RacingMode = os.ReadByte();
			v.BestResult = os.ReadInt();
			v.WhenGetBest = os.ReadString();
		}
		
		/// <summary>
		/// Goods layout is the ints UserID and GoodsID, a string UniqueID, an int Num, a string
		/// ExpireTime, a byte C_HasExpired, a string C_GoodsName, the class through
		/// EnumGoodsClass_Write, and an int C_SortOrder.
		/// </summary>
		public static void PtGmUserGoodsInfo_Write(InStream ins, PtGmUserGoodsInfo v) {
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.GoodsID);
			ins.WriteString(v.UniqueID);
			ins.WriteInt(v.Num);
			ins.WriteString(v.ExpireTime);
			ins.WriteByte(v.C_HasExpired);
			ins.WriteString(v.C_GoodsName);
			EnumGoodsClass_Write(ins, v.C_GoodsClass);
			ins.WriteInt(v.C_SortOrder);
		}
		
		public static void PtGmUserGoodsInfo_Read(OutStream os, out PtGmUserGoodsInfo v) {
			v = new PtGmUserGoodsInfo();
			v.UserID = os.ReadInt();
			v.GoodsID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.Num = os.ReadInt();
			v.ExpireTime = os.ReadString();
			v.C_HasExpired = os.ReadByte();
			v.C_GoodsName = os.ReadString();
			EnumGoodsClass_Read(os, out v.C_GoodsClass);
			v.C_SortOrder = os.ReadInt();
		}
		
		/// <summary>
		/// Exchange-type goods use a shorter form of the PtGmUserGoodsInfo layout that leaves out
		/// UniqueID, ExpireTime and C_HasExpired, so Num follows GoodsID directly. Neither record
		/// can be read with the other's method.
		/// </summary>
		public static void PtGmUserExchangeTypeGoodsInfo_Write(InStream ins, PtGmUserExchangeTypeGoodsInfo v) {
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.GoodsID);
			ins.WriteInt(v.Num);
			ins.WriteString(v.C_GoodsName);
			EnumGoodsClass_Write(ins, v.C_GoodsClass);
			ins.WriteInt(v.C_SortOrder);
		}
		
		public static void PtGmUserExchangeTypeGoodsInfo_Read(OutStream os, out PtGmUserExchangeTypeGoodsInfo v) {
			v = new PtGmUserExchangeTypeGoodsInfo();
			v.UserID = os.ReadInt();
			v.GoodsID = os.ReadInt();
			v.Num = os.ReadInt();
			v.C_GoodsName = os.ReadString();
			EnumGoodsClass_Read(os, out v.C_GoodsClass);
			v.C_SortOrder = os.ReadInt();
		}
	}
}
