/*
 * Decodes rob and premier replies for an IReceiveRequest. Parse reads the short message id from a
 * new OutStream and passes the stream to the matching __parse_ method. That method reads its
 * fields in wire order and forwards them with sessionID to the receiver's On_ callback. Unknown
 * ids return false without calling the receiver, and the case labels are not in numeric order.
 */
using VirtualWorld;

namespace protocol.RobProto.ClientRequest{
public sealed class ReceiveRequest
{
	public ReceiveRequest()
	{
	}

	public static void __parse_LS2C_AskPremierFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo Code;
		METHODS.PtKeyValueInfo_Read(os, out Code);
		int granddestuserID = os.ReadInt();
		receiver.On_LS2C_AskPremierFail(Code,granddestuserID, sessionID);
	}

	/// <summary>
	/// The success reply carries an int list, the source user's role and car list, then granddid
	/// read as a long, the destination id and a timeout. PremierOverOK also reads granddid first,
	/// as a long.
	/// </summary>
	public static void __parse_LS2C_AskPremierOK(IReceiveRequest receiver,OutStream os,int sessionID){
		PtIntList OpList;
		METHODS.PtIntList_Read(os, out OpList);
		PtCntUserRoleInfo SrcUser;
		METHODS.PtCntUserRoleInfo_Read(os, out SrcUser);
		PtCntUserCarList SrcUserCarList;
		METHODS.PtCntUserCarList_Read(os, out SrcUserCarList);
		long granddid = os.ReadLong();
		int granddestuserID = os.ReadInt();
		int timeout = os.ReadInt();
		receiver.On_LS2C_AskPremierOK(OpList,SrcUser,SrcUserCarList,granddid,granddestuserID,timeout, sessionID);
	}

	/// <summary>
	/// This layout matches RobOverOK field for field, except that RobOverOK adds a trailing rival
	/// name string.
	/// </summary>
	public static void __parse_LS2C_PremierOverOK(IReceiveRequest receiver,OutStream os,int sessionID){
		long granddid = os.ReadLong();
		byte gb_result = os.ReadByte();
		byte yourin = os.ReadByte();
		int yourMoney = os.ReadInt();
		int yourbaometian = os.ReadInt();
		int curMoneyVal = os.ReadInt();
		int curExperienceVal = os.ReadInt();
		PtCntUserGoodsList yourlist;
		METHODS.PtCntUserGoodsList_Read(os, out yourlist);
		receiver.On_LS2C_PremierOverOK(granddid,gb_result,yourin,yourMoney,yourbaometian,curMoneyVal,curExperienceVal,yourlist, sessionID);
	}

	public static void __parse_LS2C_AskRobFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo Code;
		METHODS.PtKeyValueInfo_Read(os, out Code);
		int destuserID = os.ReadInt();
		receiver.On_LS2C_AskRobFail(Code,destuserID, sessionID);
	}

	/// <summary>
	/// This is the AskPremierOK layout followed by one extra string, destNickName, which is read
	/// last.
	/// </summary>
	public static void __parse_LS2C_AskRobOK(IReceiveRequest receiver,OutStream os,int sessionID){
		PtIntList OpList;
		METHODS.PtIntList_Read(os, out OpList);
		PtCntUserRoleInfo SrcUser;
		METHODS.PtCntUserRoleInfo_Read(os, out SrcUser);
		PtCntUserCarList SrcUserCarList;
		METHODS.PtCntUserCarList_Read(os, out SrcUserCarList);
		long did = os.ReadLong();
		int destuserID = os.ReadInt();
		int timeout = os.ReadInt();
		string destNickName = os.ReadString();
		receiver.On_LS2C_AskRobOK(OpList,SrcUser,SrcUserCarList,did,destuserID,timeout,destNickName, sessionID);
	}

	/// <summary>
	/// After the code, the failure echoes robid and the result and evaluation bytes, in the order
	/// C2FS_RobOver sent them. Its success counterpart is LS2C_RobOverOK, under a different prefix.
	/// </summary>
	public static void __parse_FS2C_RobOverFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo Code;
		METHODS.PtKeyValueInfo_Read(os, out Code);
		long robid = os.ReadLong();
		byte result = os.ReadByte();
		byte fight_evaluate = os.ReadByte();
		receiver.On_FS2C_RobOverFail(Code,robid,result,fight_evaluate, sessionID);
	}

	public static void __parse_LS2C_RobOverOK(IReceiveRequest receiver,OutStream os,int sessionID){
		long robid = os.ReadLong();
		byte gb_result = os.ReadByte();
		byte yourin = os.ReadByte();
		int yourMoney = os.ReadInt();
		int yourbaometian = os.ReadInt();
		int curMoneyVal = os.ReadInt();
		int curExperienceVal = os.ReadInt();
		PtCntUserGoodsList yourlist;
		METHODS.PtCntUserGoodsList_Read(os, out yourlist);
		string rivalname = os.ReadString();
		receiver.On_LS2C_RobOverOK(robid,gb_result,yourin,yourMoney,yourbaometian,curMoneyVal,curExperienceVal,yourlist,rivalname, sessionID);
	}

	/// <summary>
	/// Strings and ints alternate at the end, so each ReadString must consume exactly one encoded
	/// string for vsid and vsspeedid to be read from the right place.
	/// </summary>
	public static void __parse_LS2C_HasFightOver(IReceiveRequest receiver,OutStream os,int sessionID){
		byte luckman = os.ReadByte();
		byte Fightevaluate = os.ReadByte();
		byte yourin = os.ReadByte();
		string vsname = os.ReadString();
		int vsid = os.ReadInt();
		string vsspeedname = os.ReadString();
		int vsspeedid = os.ReadInt();
		receiver.On_LS2C_HasFightOver(luckman,Fightevaluate,yourin,vsname,vsid,vsspeedname,vsspeedid, sessionID);
	}

	public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
	{
		OutStream __os__ = new OutStream(stream);
		short message_id = 0;
		// Request ids from the Rob SendCallback sit just below their replies: 2212 before 2213 and
		// 2214, 2219 before 2220, and 2297 before 2298 and 2299.
		message_id = __os__.ReadShort();
		switch (message_id)
		{
		case 2298:
   			__parse_LS2C_AskPremierFail(receiver,__os__, sessionID);
   			return true;

		case 2299:
   			__parse_LS2C_AskPremierOK(receiver,__os__, sessionID);
   			return true;

		case 2302:
   			__parse_LS2C_PremierOverOK(receiver,__os__, sessionID);
   			return true;

		case 2213:
   			__parse_LS2C_AskRobFail(receiver,__os__, sessionID);
   			return true;

		case 2214:
   			__parse_LS2C_AskRobOK(receiver,__os__, sessionID);
   			return true;

		case 2220:
   			__parse_FS2C_RobOverFail(receiver,__os__, sessionID);
   			return true;

		case 2223:
   			__parse_LS2C_RobOverOK(receiver,__os__, sessionID);
   			return true;

		case 2362:
   			__parse_LS2C_HasFightOver(receiver,__os__, sessionID);
   			return true;

		// Any other id leaves the receiver untouched and makes Parse return false.
		default:
			return false;
		}
	}
}
}
