/*
 * Converts a series of list types to and from a byte stream, plus one enum, all in one shared
 * layout. Each list is written as a signed 16-bit element count followed by each element, encoded
 * by that element type's own _Write method. The matching _Read method reads the count, then calls
 * the element's _Read that many times and appends each result to a new list. Write and read pairs
 * must stay in step, because the stream carries no field names or element lengths, only this
 * sequence. The enum writer maps each member to a fixed integer code.
 */
using VirtualWorld;

namespace protocol
{
	public partial class METHODS
	{
		/// <summary>
		/// Writes the goods list as a short count followed by each element's encoding, with nothing
		/// in between. For a list of 3 goods the stream gets the value 3, then three goods records
		/// back to back.
		/// </summary>
		public static void PtCntUserExchangeTypeGoodsList_Write(InStream ins, PtCntUserExchangeTypeGoodsList v)
		{
			// The count is cast to short, so a list written here must hold at most 32767 entries
			// for the reader's loop to recover it; larger counts do not fit in the 16-bit prefix.
			ins.WriteShort((short)v.Count);
			// Elements go out in the order foreach yields them, and the reader appends them in
			// stream order, so the decoded list keeps that sequence.
			foreach( PtCntUserExchangeTypeGoodsInfo _v in v ) 
			{
				// The element writer decides how many bytes each entry takes; the list layout has
				// no per-element length, so the reader must consume exactly what this call
				// produced.
				PtCntUserExchangeTypeGoodsInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Rebuilds a goods list from the stream, consuming the short count and then that many
		/// encoded goods records.
		/// </summary>
		public static void PtCntUserExchangeTypeGoodsList_Read(OutStream os, out PtCntUserExchangeTypeGoodsList v)
		{
			// The list is created before anything is read, so the out parameter always holds a
			// list, and a count of zero returns an empty one.
			v = new PtCntUserExchangeTypeGoodsList();
			// The count must be read first because it is the first value the paired writer emits;
			// reading elements before it would misalign every later field.
			short sv_size = os.ReadShort();
			// The counter is a short like the count, and since the count is at most 32767 the
			// counter never overflows. A negative count makes the loop run zero times and yields
			// an empty list.
			for ( short c = 0; c < sv_size; c++ )
			{
				PtCntUserExchangeTypeGoodsInfo _v;
				// Each call advances the stream past one whole element, which leaves the position
				// at the start of the next element or of whatever follows the list.
				PtCntUserExchangeTypeGoodsInfo_Read(os, out _v);
				// Add appends, so the entry read first ends up first, matching the writer's order.
				v.Add(_v);
			}
		}

		/// <summary>
		/// Task conditions use the same count-then-elements layout. A list of 2 conditions writes
		/// 2, then two condition records.
		/// </summary>
		public static void PtCntUserTaskCondList_Write(InStream ins, PtCntUserTaskCondList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtCntUserTaskCondInfo _v in v ) 
			{
				PtCntUserTaskCondInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads the short count and then that many condition records; with a count of 0 the stream
		/// advances only past the count.
		/// </summary>
		public static void PtCntUserTaskCondList_Read(OutStream os, out PtCntUserTaskCondList v)
		{
			v = new PtCntUserTaskCondList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtCntUserTaskCondInfo _v;
				PtCntUserTaskCondInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Writes the task list. Its elements are task records whose own encoding comes from
		/// PtCntUserTaskInfo_Write, so any change to that record changes this list's bytes as well.
		/// </summary>
		public static void PtCntUserTaskList_Write(InStream ins, PtCntUserTaskList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtCntUserTaskInfo _v in v ) 
			{
				PtCntUserTaskInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Decodes task records in the order they were written; the list is complete only once all
		/// sv_size records have been read.
		/// </summary>
		public static void PtCntUserTaskList_Read(OutStream os, out PtCntUserTaskList v)
		{
			v = new PtCntUserTaskList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtCntUserTaskInfo _v;
				PtCntUserTaskInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Visit log entries get the short-count prefix; an empty log still writes the count 0, so
		/// the reader always finds a count at this position.
		/// </summary>
		public static void PtCntUserVisitedLogList_Write(InStream ins, PtCntUserVisitedLogList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtCntUserVisitedLogInfo _v in v ) 
			{
				PtCntUserVisitedLogInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads back the visit log entries written by the matching writer, one record per loop
		/// pass.
		/// </summary>
		public static void PtCntUserVisitedLogList_Read(OutStream os, out PtCntUserVisitedLogList v)
		{
			v = new PtCntUserVisitedLogList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtCntUserVisitedLogInfo _v;
				PtCntUserVisitedLogInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Game log list writer; the shared layout means a log of 5 entries costs the count prefix
		/// plus five game log records.
		/// </summary>
		public static void PtCntUserGameLogList_Write(InStream ins, PtCntUserGameLogList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtCntUserGameLogInfo _v in v ) 
			{
				PtCntUserGameLogInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// A count of 5 here drives five calls to the game log reader, each appending one entry.
		/// </summary>
		public static void PtCntUserGameLogList_Read(OutStream os, out PtCntUserGameLogList v)
		{
			v = new PtCntUserGameLogList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtCntUserGameLogInfo _v;
				PtCntUserGameLogInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Friend list writer, using the same prefix and order rules as the goods list above.
		/// </summary>
		public static void PtCntUserFriendList_Write(InStream ins, PtCntUserFriendList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtCntUserFriendInfo _v in v ) 
			{
				PtCntUserFriendInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Friend records come back in stream order; no duplicate checks are made, so repeated
		/// entries in the stream stay repeated in the list.
		/// </summary>
		public static void PtCntUserFriendList_Read(OutStream os, out PtCntUserFriendList v)
		{
			v = new PtCntUserFriendList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtCntUserFriendInfo _v;
				PtCntUserFriendInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Message list writer; messages are written in enumeration order after the 16-bit count.
		/// </summary>
		public static void PtCntUserMessageList_Write(InStream ins, PtCntUserMessageList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtCntUserMessageInfo _v in v ) 
			{
				PtCntUserMessageInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads the message count, then each message record in turn.
		/// </summary>
		public static void PtCntUserMessageList_Read(OutStream os, out PtCntUserMessageList v)
		{
			v = new PtCntUserMessageList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtCntUserMessageInfo _v;
				PtCntUserMessageInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Mail attachment lists use the same layout. A mail record that holds such a list would
		/// carry its own count prefix inside the mail's encoding.
		/// </summary>
		public static void PtCntUserMailAttachList_Write(InStream ins, PtCntUserMailAttachList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtCntUserMailAttachInfo _v in v ) 
			{
				PtCntUserMailAttachInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Decodes attachment records until the read count is reached.
		/// </summary>
		public static void PtCntUserMailAttachList_Read(OutStream os, out PtCntUserMailAttachList v)
		{
			v = new PtCntUserMailAttachList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtCntUserMailAttachInfo _v;
				PtCntUserMailAttachInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Mail list writer; each element goes through PtCntUserMailInfo_Write, so the bytes per
		/// mail depend on that record's layout.
		/// </summary>
		public static void PtCntUserMailList_Write(InStream ins, PtCntUserMailList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtCntUserMailInfo _v in v ) 
			{
				PtCntUserMailInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Each mail read consumes its full record before the next loop pass starts.
		/// </summary>
		public static void PtCntUserMailList_Read(OutStream os, out PtCntUserMailList v)
		{
			v = new PtCntUserMailList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtCntUserMailInfo _v;
				PtCntUserMailInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Writes attachments to be sent, prefixed by their count, in enumeration order.
		/// </summary>
		public static void PtCntMailAttachSendList_Write(InStream ins, PtCntMailAttachSendList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtCntMailAttachSendInfo _v in v ) 
			{
				PtCntMailAttachSendInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads the send-attachment count and that many records into a new list.
		/// </summary>
		public static void PtCntMailAttachSendList_Read(OutStream os, out PtCntMailAttachSendList v)
		{
			v = new PtCntMailAttachSendList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtCntMailAttachSendInfo _v;
				PtCntMailAttachSendInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Writes the comment list as count then comment records.
		/// </summary>
		public static void PtCntUserBroadCommentList_Write(InStream ins, PtCntUserBroadCommentList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtCntUserBroadCommentInfo _v in v ) 
			{
				PtCntUserBroadCommentInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads comments back in the order they were written.
		/// </summary>
		public static void PtCntUserBroadCommentList_Read(OutStream os, out PtCntUserBroadCommentList v)
		{
			v = new PtCntUserBroadCommentList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtCntUserBroadCommentInfo _v;
				PtCntUserBroadCommentInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Writes the broad list, count first.
		/// </summary>
		public static void PtCntUserBroadList_Write(InStream ins, PtCntUserBroadList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtCntUserBroadInfo _v in v ) 
			{
				PtCntUserBroadInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads the broad list; a zero count gives an empty list without touching any element
		/// reader.
		/// </summary>
		public static void PtCntUserBroadList_Read(OutStream os, out PtCntUserBroadList v)
		{
			v = new PtCntUserBroadList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtCntUserBroadInfo _v;
				PtCntUserBroadInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Matchable users are written as a short count followed by each user's record.
		/// </summary>
		public static void PtCntUserMatchableList_Write(InStream ins, PtCntUserMatchableList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtCntUserMatchableInfo _v in v ) 
			{
				PtCntUserMatchableInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads matchable users until the count read from the stream is exhausted.
		/// </summary>
		public static void PtCntUserMatchableList_Read(OutStream os, out PtCntUserMatchableList v)
		{
			v = new PtCntUserMatchableList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtCntUserMatchableInfo _v;
				PtCntUserMatchableInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Search results are encoded with the same count-then-elements layout as every other list
		/// here.
		/// </summary>
		public static void PtSearchedUserList_Write(InStream ins, PtSearchedUserList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtSearchedUserInfo _v in v ) 
			{
				PtSearchedUserInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads the searched-user count and then each searched user record.
		/// </summary>
		public static void PtSearchedUserList_Read(OutStream os, out PtSearchedUserList v)
		{
			v = new PtSearchedUserList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtSearchedUserInfo _v;
				PtSearchedUserInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Online user list writer; for 0 users only the count value 0 is written.
		/// </summary>
		public static void PtOnlineUserList_Write(InStream ins, PtOnlineUserList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtOnlineUserInfo _v in v ) 
			{
				PtOnlineUserInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Decodes online users in stream order.
		/// </summary>
		public static void PtOnlineUserList_Read(OutStream os, out PtOnlineUserList v)
		{
			v = new PtOnlineUserList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtOnlineUserInfo _v;
				PtOnlineUserInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Visit user list writer, count prefix then records.
		/// </summary>
		public static void PtVisitUserList_Write(InStream ins, PtVisitUserList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtVisitUserInfo _v in v ) 
			{
				PtVisitUserInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads visit user records one per loop pass.
		/// </summary>
		public static void PtVisitUserList_Read(OutStream os, out PtVisitUserList v)
		{
			v = new PtVisitUserList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtVisitUserInfo _v;
				PtVisitUserInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Rank entries are written in list order, so a list already sorted by rank stays sorted
		/// after a round trip.
		/// </summary>
		public static void PtUserRankList_Write(InStream ins, PtUserRankList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtUserRankInfo _v in v ) 
			{
				PtUserRankInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Appending in stream order keeps the rank order the writer used.
		/// </summary>
		public static void PtUserRankList_Read(OutStream os, out PtUserRankList v)
		{
			v = new PtUserRankList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtUserRankInfo _v;
				PtUserRankInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Writes property change entries, count first.
		/// </summary>
		public static void PtRolePropChangeList_Write(InStream ins, PtRolePropChangeList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtRolePropChangeInfo _v in v ) 
			{
				PtRolePropChangeInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads the property change entries back in order.
		/// </summary>
		public static void PtRolePropChangeList_Read(OutStream os, out PtRolePropChangeList v)
		{
			v = new PtRolePropChangeList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtRolePropChangeInfo _v;
				PtRolePropChangeInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Daily draw entries follow the shared layout.
		/// </summary>
		public static void PtUserDailyDrawList_Write(InStream ins, PtUserDailyDrawList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtUserDailyDrawInfo _v in v ) 
			{
				PtUserDailyDrawInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads daily draw records until the count is reached.
		/// </summary>
		public static void PtUserDailyDrawList_Read(OutStream os, out PtUserDailyDrawList v)
		{
			v = new PtUserDailyDrawList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtUserDailyDrawInfo _v;
				PtUserDailyDrawInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Activity list writer.
		/// </summary>
		public static void PtCntActivityList_Write(InStream ins, PtCntActivityList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtCntActivityInfo _v in v ) 
			{
				PtCntActivityInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads activity records into a new list.
		/// </summary>
		public static void PtCntActivityList_Read(OutStream os, out PtCntActivityList v)
		{
			v = new PtCntActivityList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtCntActivityInfo _v;
				PtCntActivityInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Active card list writer, count then cards.
		/// </summary>
		public static void PtActiveCardList_Write(InStream ins, PtActiveCardList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtActiveCardInfo _v in v ) 
			{
				PtActiveCardInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads active cards in stream order.
		/// </summary>
		public static void PtActiveCardList_Read(OutStream os, out PtActiveCardList v)
		{
			v = new PtActiveCardList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtActiveCardInfo _v;
				PtActiveCardInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Daily race list writer.
		/// </summary>
		public static void PtCntDailyRaceList_Write(InStream ins, PtCntDailyRaceList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtCntDailyRaceInfo _v in v ) 
			{
				PtCntDailyRaceInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads daily race records.
		/// </summary>
		public static void PtCntDailyRaceList_Read(OutStream os, out PtCntDailyRaceList v)
		{
			v = new PtCntDailyRaceList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtCntDailyRaceInfo _v;
				PtCntDailyRaceInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Writes accepted race award entries after their count.
		/// </summary>
		public static void PtCntAcceptRaceAwardList_Write(InStream ins, PtCntAcceptRaceAwardList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtCntAcceptRaceAwardInfo _v in v ) 
			{
				PtCntAcceptRaceAwardInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads accepted race award entries.
		/// </summary>
		public static void PtCntAcceptRaceAwardList_Read(OutStream os, out PtCntAcceptRaceAwardList v)
		{
			v = new PtCntAcceptRaceAwardList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtCntAcceptRaceAwardInfo _v;
				PtCntAcceptRaceAwardInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Push notification list writer.
		/// </summary>
		public static void PtPushNotifyList_Write(InStream ins, PtPushNotifyList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtPushNotifyInfo _v in v ) 
			{
				PtPushNotifyInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads push notifications one by one.
		/// </summary>
		public static void PtPushNotifyList_Read(OutStream os, out PtPushNotifyList v)
		{
			v = new PtPushNotifyList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtPushNotifyInfo _v;
				PtPushNotifyInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Cash log list writer; entries keep their order on the wire.
		/// </summary>
		public static void PtCashLogList_Write(InStream ins, PtCashLogList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtCashLogInfo _v in v ) 
			{
				PtCashLogInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads cash log entries back in written order.
		/// </summary>
		public static void PtCashLogList_Read(OutStream os, out PtCashLogList v)
		{
			v = new PtCashLogList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtCashLogInfo _v;
				PtCashLogInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Car equipment entries are written as a count followed by equipment records.
		/// </summary>
		public static void PtGmUserCarEquipList_Write(InStream ins, PtGmUserCarEquipList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtGmUserCarEquipInfo _v in v ) 
			{
				PtGmUserCarEquipInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads car equipment records.
		/// </summary>
		public static void PtGmUserCarEquipList_Read(OutStream os, out PtGmUserCarEquipList v)
		{
			v = new PtGmUserCarEquipList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtGmUserCarEquipInfo _v;
				PtGmUserCarEquipInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Car list writer.
		/// </summary>
		public static void PtGmUserCarList_Write(InStream ins, PtGmUserCarList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtGmUserCarInfo _v in v ) 
			{
				PtGmUserCarInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads car records.
		/// </summary>
		public static void PtGmUserCarList_Read(OutStream os, out PtGmUserCarList v)
		{
			v = new PtGmUserCarList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtGmUserCarInfo _v;
				PtGmUserCarInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Level mode score entries are written after their count.
		/// </summary>
		public static void PtGmUserLevelModeScoreList_Write(InStream ins, PtGmUserLevelModeScoreList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtGmUserLevelModeScoreInfo _v in v ) 
			{
				PtGmUserLevelModeScoreInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads level mode score records.
		/// </summary>
		public static void PtGmUserLevelModeScoreList_Read(OutStream os, out PtGmUserLevelModeScoreList v)
		{
			v = new PtGmUserLevelModeScoreList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtGmUserLevelModeScoreInfo _v;
				PtGmUserLevelModeScoreInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Map result list writer.
		/// </summary>
		public static void PtGmUserMapResultList_Write(InStream ins, PtGmUserMapResultList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtGmUserMapResultInfo _v in v ) 
			{
				PtGmUserMapResultInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads map result records.
		/// </summary>
		public static void PtGmUserMapResultList_Read(OutStream os, out PtGmUserMapResultList v)
		{
			v = new PtGmUserMapResultList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtGmUserMapResultInfo _v;
				PtGmUserMapResultInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Goods list writer for the PtGm record set, which is separate from the PtCnt goods list
		/// above despite the similar layout.
		/// </summary>
		public static void PtGmUserGoodsList_Write(InStream ins, PtGmUserGoodsList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtGmUserGoodsInfo _v in v ) 
			{
				PtGmUserGoodsInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads PtGm goods records; the element reader differs from the PtCnt one, so the two
		/// lists cannot be swapped on the wire.
		/// </summary>
		public static void PtGmUserGoodsList_Read(OutStream os, out PtGmUserGoodsList v)
		{
			v = new PtGmUserGoodsList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtGmUserGoodsInfo _v;
				PtGmUserGoodsInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Exchange-type goods writer for the PtGm records.
		/// </summary>
		public static void PtGmUserExchangeTypeGoodsList_Write(InStream ins, PtGmUserExchangeTypeGoodsList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtGmUserExchangeTypeGoodsInfo _v in v ) 
			{
				PtGmUserExchangeTypeGoodsInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads PtGm exchange-type goods records.
		/// </summary>
		public static void PtGmUserExchangeTypeGoodsList_Read(OutStream os, out PtGmUserExchangeTypeGoodsList v)
		{
			v = new PtGmUserExchangeTypeGoodsList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtGmUserExchangeTypeGoodsInfo _v;
				PtGmUserExchangeTypeGoodsInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Task condition list writer for the PtGm records.
		/// </summary>
		public static void PtGmUserTaskCondList_Write(InStream ins, PtGmUserTaskCondList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtGmUserTaskCondInfo _v in v ) 
			{
				PtGmUserTaskCondInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads PtGm task condition records.
		/// </summary>
		public static void PtGmUserTaskCondList_Read(OutStream os, out PtGmUserTaskCondList v)
		{
			v = new PtGmUserTaskCondList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtGmUserTaskCondInfo _v;
				PtGmUserTaskCondInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Task list writer for the PtGm records.
		/// </summary>
		public static void PtGmUserTaskList_Write(InStream ins, PtGmUserTaskList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtGmUserTaskInfo _v in v ) 
			{
				PtGmUserTaskInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads PtGm task records.
		/// </summary>
		public static void PtGmUserTaskList_Read(OutStream os, out PtGmUserTaskList v)
		{
			v = new PtGmUserTaskList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtGmUserTaskInfo _v;
				PtGmUserTaskInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Championship user list writer.
		/// </summary>
		public static void PtChampionshipsUserList_Write(InStream ins, PtChampionshipsUserList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtChampionshipsUserInfo _v in v ) 
			{
				PtChampionshipsUserInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads championship users.
		/// </summary>
		public static void PtChampionshipsUserList_Read(OutStream os, out PtChampionshipsUserList v)
		{
			v = new PtChampionshipsUserList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtChampionshipsUserInfo _v;
				PtChampionshipsUserInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Championship group list writer.
		/// </summary>
		public static void PtChampionshipsGroupList_Write(InStream ins, PtChampionshipsGroupList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtChampionshipsGroupInfo _v in v ) 
			{
				PtChampionshipsGroupInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads championship groups.
		/// </summary>
		public static void PtChampionshipsGroupList_Read(OutStream os, out PtChampionshipsGroupList v)
		{
			v = new PtChampionshipsGroupList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtChampionshipsGroupInfo _v;
				PtChampionshipsGroupInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Writes championship state entries.
		/// </summary>
		public static void PtUserChampionshipsStateList_Write(InStream ins, PtUserChampionshipsStateList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtUserChampionshipsStateInfo _v in v ) 
			{
				PtUserChampionshipsStateInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads championship state entries.
		/// </summary>
		public static void PtUserChampionshipsStateList_Read(OutStream os, out PtUserChampionshipsStateList v)
		{
			v = new PtUserChampionshipsStateList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtUserChampionshipsStateInfo _v;
				PtUserChampionshipsStateInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Group rank list writer; order is preserved, as with the other rank lists.
		/// </summary>
		public static void PtUserGroupRankList_Write(InStream ins, PtUserGroupRankList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtUserGroupRankInfo _v in v ) 
			{
				PtUserGroupRankInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads group rank entries in written order.
		/// </summary>
		public static void PtUserGroupRankList_Read(OutStream os, out PtUserGroupRankList v)
		{
			v = new PtUserGroupRankList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtUserGroupRankInfo _v;
				PtUserGroupRankInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Championship award list writer.
		/// </summary>
		public static void PtChampionshipsUserAwardList_Write(InStream ins, PtChampionshipsUserAwardList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtChampionshipsUserAwardInfo _v in v ) 
			{
				PtChampionshipsUserAwardInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads championship award entries.
		/// </summary>
		public static void PtChampionshipsUserAwardList_Read(OutStream os, out PtChampionshipsUserAwardList v)
		{
			v = new PtChampionshipsUserAwardList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtChampionshipsUserAwardInfo _v;
				PtChampionshipsUserAwardInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Daily championship user list writer.
		/// </summary>
		public static void PtDailyChampionshipsUserList_Write(InStream ins, PtDailyChampionshipsUserList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtDailyChampionshipsUserInfo _v in v ) 
			{
				PtDailyChampionshipsUserInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads daily championship users.
		/// </summary>
		public static void PtDailyChampionshipsUserList_Read(OutStream os, out PtDailyChampionshipsUserList v)
		{
			v = new PtDailyChampionshipsUserList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtDailyChampionshipsUserInfo _v;
				PtDailyChampionshipsUserInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Daily championship rank list writer.
		/// </summary>
		public static void PtUserDailyChampionshipsRankList_Write(InStream ins, PtUserDailyChampionshipsRankList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtUserDailyChampionshipsRankInfo _v in v ) 
			{
				PtUserDailyChampionshipsRankInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads daily championship rank entries.
		/// </summary>
		public static void PtUserDailyChampionshipsRankList_Read(OutStream os, out PtUserDailyChampionshipsRankList v)
		{
			v = new PtUserDailyChampionshipsRankList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtUserDailyChampionshipsRankInfo _v;
				PtUserDailyChampionshipsRankInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Daily championship award list writer.
		/// </summary>
		public static void PtDailyChampionshipsUserAwardList_Write(InStream ins, PtDailyChampionshipsUserAwardList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtDailyChampionshipsUserAwardInfo _v in v ) 
			{
				PtDailyChampionshipsUserAwardInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads daily championship award entries.
		/// </summary>
		public static void PtDailyChampionshipsUserAwardList_Read(OutStream os, out PtDailyChampionshipsUserAwardList v)
		{
			v = new PtDailyChampionshipsUserAwardList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtDailyChampionshipsUserAwardInfo _v;
				PtDailyChampionshipsUserAwardInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// World boss fight user list writer.
		/// </summary>
		public static void PtWorldBossFightUserList_Write(InStream ins, PtWorldBossFightUserList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtWorldBossFightUserInfo _v in v ) 
			{
				PtWorldBossFightUserInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads world boss fight users.
		/// </summary>
		public static void PtWorldBossFightUserList_Read(OutStream os, out PtWorldBossFightUserList v)
		{
			v = new PtWorldBossFightUserList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtWorldBossFightUserInfo _v;
				PtWorldBossFightUserInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// World boss fight rank list writer.
		/// </summary>
		public static void PtUserWorldBossFightRankList_Write(InStream ins, PtUserWorldBossFightRankList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtUserWorldBossFightRankInfo _v in v ) 
			{
				PtUserWorldBossFightRankInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads world boss fight rank entries.
		/// </summary>
		public static void PtUserWorldBossFightRankList_Read(OutStream os, out PtUserWorldBossFightRankList v)
		{
			v = new PtUserWorldBossFightRankList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtUserWorldBossFightRankInfo _v;
				PtUserWorldBossFightRankInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// World boss fight award list writer.
		/// </summary>
		public static void PtWorldBossFightUserAwardList_Write(InStream ins, PtWorldBossFightUserAwardList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtWorldBossFightUserAwardInfo _v in v ) 
			{
				PtWorldBossFightUserAwardInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads world boss fight award entries.
		/// </summary>
		public static void PtWorldBossFightUserAwardList_Read(OutStream os, out PtWorldBossFightUserAwardList v)
		{
			v = new PtWorldBossFightUserAwardList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtWorldBossFightUserAwardInfo _v;
				PtWorldBossFightUserAwardInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Invite value list writer.
		/// </summary>
		public static void PtInviteValueList_Write(InStream ins, PtInviteValueList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtInviteValueInfo _v in v ) 
			{
				PtInviteValueInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads invite value entries.
		/// </summary>
		public static void PtInviteValueList_Read(OutStream os, out PtInviteValueList v)
		{
			v = new PtInviteValueList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtInviteValueInfo _v;
				PtInviteValueInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Login value list writer; this is the last list in the set to use the count-then-elements
		/// layout.
		/// </summary>
		public static void PtLoginValueList_Write(InStream ins, PtLoginValueList v)
		{
			ins.WriteShort((short)v.Count);
			foreach( PtLoginValueInfo _v in v ) 
			{
				PtLoginValueInfo_Write(ins, _v);
			}
		}

		/// <summary>
		/// Reads login value entries into a new list.
		/// </summary>
		public static void PtLoginValueList_Read(OutStream os, out PtLoginValueList v)
		{
			v = new PtLoginValueList();
			short sv_size = os.ReadShort();
			for ( short c = 0; c < sv_size; c++ )
			{
				PtLoginValueInfo _v;
				PtLoginValueInfo_Read(os, out _v);
				v.Add(_v);
			}
		}

		/// <summary>
		/// Encodes the update type as an int code through WriteInt, not through the short used for
		/// list counts.
		/// </summary>
		public static void EnumUserInfoUpdType_Write(InStream ins, EnumUserInfoUpdType v)
		{
			// The switch writes an explicit code for each member instead of casting the enum, so
			// the wire value stays fixed even if the enum's declared values or order change. A
			// value that matches none of the six cases writes nothing at all.
			switch(v)
			{
			case EnumUserInfoUpdType.EUIUT_All:
				// EUIUT_All is written as code 0; the remaining cases count up to 5 in the order
				// listed.
				ins.WriteInt(0);
				break;
			case EnumUserInfoUpdType.EUIUT_LoginInfo:
				ins.WriteInt(1);
				break;
			case EnumUserInfoUpdType.EUIUT_AccountInfo:
				ins.WriteInt(2);
				break;
			case EnumUserInfoUpdType.EUIUT_OnlineInfo:
				ins.WriteInt(3);
				break;
			case EnumUserInfoUpdType.EUIUT_State:
				ins.WriteInt(4);
				break;
			// EUIUT_GagState maps to 5, the highest code this writer emits.
			case EnumUserInfoUpdType.EUIUT_GagState:
				ins.WriteInt(5);
				break;
			}
		}
	}
}
