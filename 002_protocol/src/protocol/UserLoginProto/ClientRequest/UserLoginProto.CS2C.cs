/*
 * Decodes incoming login-protocol packets. Parse wraps the bytes in an OutStream, reads a short
 * command code and dispatches to the matching __parse method. That method reads the message's
 * fields in wire order and forwards them, with sessionID unchanged, to the IReceiveRequest
 * callback. Nested structures are read by METHODS helpers that consume their part of the same
 * stream, so each later read starts where the previous one ended. Several replies arrive as
 * numbered runs, Send1 through SendOver, whose readers all begin with an int sequence number.
 */
using OutStream = VirtualWorld.OutStream;

namespace protocol.UserLoginProto.ClientRequest
{
    public sealed class ReceiveRequest
    {
        /// <summary>
        /// Every Fail reader in this class starts with a PtKeyValueInfo, and no OK reader reads
        /// one. Each read advances the stream, so swapping any two reads here misaligns every later
        /// field.
        /// </summary>
        static public void __parse_AS2C_UserRegAccountFail( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            PtKeyValueInfo errinfo; METHODS.PtKeyValueInfo_Read(os, out errinfo); 
			string loginUname = os.ReadString();;
			string loginEmail = os.ReadString();;
			string loginIDCard = os.ReadString();;
			byte isunametips = os.ReadByte();
			receiver.On_AS2C_UserRegAccountFail( errinfo, loginUname, loginEmail, loginIDCard, isunametips, sessionID);
		}

		/// <summary>
		/// The int ID comes off the stream before the string, matching the order the fields occupy
		/// in the packet.
		/// </summary>
		static public void __parse_AS2C_UserRegAccountOK( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int loginUserID = os.ReadInt();
			string email = os.ReadString();;
			receiver.On_AS2C_UserRegAccountOK( loginUserID, email, sessionID);
		}

		/// <summary>
		/// This has the same shape as the registration failure but with two strings and no trailing
		/// byte, so the two readers are not interchangeable.
		/// </summary>
		static public void __parse_AS2C_UserChangePassFail( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            PtKeyValueInfo failinfo; METHODS.PtKeyValueInfo_Read(os, out failinfo); 
			string loginUname = os.ReadString();;
			string loginpassword = os.ReadString();;
			receiver.On_AS2C_UserChangePassFail( failinfo, loginUname, loginpassword, sessionID);
		}

		static public void __parse_AS2C_UserChangePassOK( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            string loginuser = os.ReadString();;
			string newpassword = os.ReadString();;
			receiver.On_AS2C_UserChangePassOK( loginuser, newpassword, sessionID);
		}

		/// <summary>
		/// The widest fixed layout here: the error structure, four strings, then two flag bytes,
		/// seven reads before the callback.
		/// </summary>
		static public void __parse_AS2C_UserLoginFail( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            PtKeyValueInfo failinfo; METHODS.PtKeyValueInfo_Read(os, out failinfo); 
			string loginname = os.ReadString();;
			string loginpassword = os.ReadString();;
			string logincurrmac = os.ReadString();;
			string loginPlatformKey = os.ReadString();;
			byte samemac = os.ReadByte();
			byte isSafeMacCode = os.ReadByte();
			receiver.On_AS2C_UserLoginFail( failinfo, loginname, loginpassword, logincurrmac, loginPlatformKey, samemac, isSafeMacCode, sessionID);
		}

		/// <summary>
		/// Same layout as __parse_AS2C_UserLoginWithMacCodeOK, a user structure followed by one
		/// string, but it calls a different receiver method.
		/// </summary>
		static public void __parse_AS2C_UserLoginOK( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            PtCntUserInfo cntinfo; METHODS.PtCntUserInfo_Read(os, out cntinfo); 
			string lastVersion = os.ReadString();;
			receiver.On_AS2C_UserLoginOK( cntinfo, lastVersion, sessionID);
		}

		/// <summary>
		/// A shorter failure than the password login: the error structure, one string and one flag
		/// byte.
		/// </summary>
		static public void __parse_AS2C_UserLoginWithMacCodeFail( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            PtKeyValueInfo failinfo; METHODS.PtKeyValueInfo_Read(os, out failinfo); 
			string logincurrmac = os.ReadString();;
			byte isSafeMacCode = os.ReadByte();
			receiver.On_AS2C_UserLoginWithMacCodeFail( failinfo, logincurrmac, isSafeMacCode, sessionID);
		}

		static public void __parse_AS2C_UserLoginWithMacCodeOK( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            PtCntUserInfo cntinfo; METHODS.PtCntUserInfo_Read(os, out cntinfo); 
			string lastVersion = os.ReadString();;
			receiver.On_AS2C_UserLoginWithMacCodeOK( cntinfo, lastVersion, sessionID);
		}

		/// <summary>
		/// Carries no body; the command code alone identifies it, so nothing is read from os.
		/// </summary>
		static public void __parse_AS2C_UserNeedCreateRole( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            receiver.On_AS2C_UserNeedCreateRole( sessionID);
		}

		/// <summary>
		/// The byte comes before the int here, the reverse of the registration success reply, which
		/// starts with its int ID.
		/// </summary>
		static public void __parse_AS2C_AllowUserEnterGame( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            byte validreg = os.ReadByte();
			int loginuserid = os.ReadInt();
			receiver.On_AS2C_AllowUserEnterGame( validreg, loginuserid, sessionID);
		}

		/// <summary>
		/// The body is the error structure alone.
		/// </summary>
		static public void __parse_LS2C_UserEnterGameFail( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            PtKeyValueInfo failinfo; METHODS.PtKeyValueInfo_Read(os, out failinfo); 
			receiver.On_LS2C_UserEnterGameFail( failinfo, sessionID);
		}

		/// <summary>
		/// Opens the enter-game run: the sequence number, then the role structure, then the
		/// self-info structure, in that order.
		/// </summary>
		static public void __parse_LS2C_UserEnterGameOK_Send1( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int seqno = os.ReadInt();
			PtCntUserRoleInfo userroleinfo; METHODS.PtCntUserRoleInfo_Read(os, out userroleinfo); 
			PtCntUserSelfInfo selfuserinfo; METHODS.PtCntUserSelfInfo_Read(os, out selfuserinfo); 
			receiver.On_LS2C_UserEnterGameOK_Send1( seqno, userroleinfo, selfuserinfo, sessionID);
		}

		/// <summary>
		/// The middle replies of each run share one prefix, a sequence number and an update-type
		/// byte, followed by a single list structure whose reader depends on the message.
		/// </summary>
		static public void __parse_LS2C_UserEnterGameOK_Send2( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int seqno = os.ReadInt();
			byte updtype = os.ReadByte();
			PtCntUserGoodsList cntgiftlist; METHODS.PtCntUserGoodsList_Read(os, out cntgiftlist); 
			receiver.On_LS2C_UserEnterGameOK_Send2( seqno, updtype, cntgiftlist, sessionID);
		}

		/// <summary>
		/// Uses the exchange-type goods list reader, not the plain goods list reader of Send2,
		/// although the local variable has the same name.
		/// </summary>
		static public void __parse_LS2C_UserEnterGameOK_Send3( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int seqno = os.ReadInt();
			byte updtype = os.ReadByte();
			PtCntUserExchangeTypeGoodsList cntgiftlist; METHODS.PtCntUserExchangeTypeGoodsList_Read(os, out cntgiftlist); 
			receiver.On_LS2C_UserEnterGameOK_Send3( seqno, updtype, cntgiftlist, sessionID);
		}

		/// <summary>
		/// Same prefix as Send2, followed by a car list.
		/// </summary>
		static public void __parse_LS2C_UserEnterGameOK_Send5( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int seqno = os.ReadInt();
			byte updtype = os.ReadByte();
			PtCntUserCarList cntcarlist; METHODS.PtCntUserCarList_Read(os, out cntcarlist); 
			receiver.On_LS2C_UserEnterGameOK_Send5( seqno, updtype, cntcarlist, sessionID);
		}

		/// <summary>
		/// Same prefix, followed by a level-mode score list.
		/// </summary>
		static public void __parse_LS2C_UserEnterGameOK_Send6( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int seqno = os.ReadInt();
			byte updtype = os.ReadByte();
			PtCntUserLevelModeScoreList ls; METHODS.PtCntUserLevelModeScoreList_Read(os, out ls); 
			receiver.On_LS2C_UserEnterGameOK_Send6( seqno, updtype, ls, sessionID);
		}

		/// <summary>
		/// Closes the run with the sequence number and an int version; unlike the other run
		/// members, it reads no update-type byte.
		/// </summary>
		static public void __parse_LS2C_UserEnterGameOK_SendOver( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int seqno = os.ReadInt();
			int lastversion = os.ReadInt();
			receiver.On_LS2C_UserEnterGameOK_SendOver( seqno, lastversion, sessionID);
		}

		/// <summary>
		/// The reason code is one byte, followed by a string, and both pass through without
		/// interpretation.
		/// </summary>
		static public void __parse_S2C_WillDisconnect( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            byte reasoncode = os.ReadByte();
			string comments = os.ReadString();;
			receiver.On_S2C_WillDisconnect( reasoncode, comments, sessionID);
		}

		/// <summary>
		/// After the error structure, the failure carries a role-create structure, read with the
		/// same METHODS family as the outgoing packet's writer.
		/// </summary>
		static public void __parse_LS2C_UserCreateRoleFail( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            PtKeyValueInfo createfail; METHODS.PtKeyValueInfo_Read(os, out createfail); 
			PtUserRoleCreateInfo rolecreate; METHODS.PtUserRoleCreateInfo_Read(os, out rolecreate); 
			receiver.On_LS2C_UserCreateRoleFail( createfail, rolecreate, sessionID);
		}

		/// <summary>
		/// Create-role success uses the same Send1 layout as the enter-game run.
		/// </summary>
		static public void __parse_LS2C_UserCreateRoleOK_Send1( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int seqno = os.ReadInt();
			PtCntUserRoleInfo userroleinfo; METHODS.PtCntUserRoleInfo_Read(os, out userroleinfo); 
			PtCntUserSelfInfo selfuserinfo; METHODS.PtCntUserSelfInfo_Read(os, out selfuserinfo); 
			receiver.On_LS2C_UserCreateRoleOK_Send1( seqno, userroleinfo, selfuserinfo, sessionID);
		}

		/// <summary>
		/// Same prefix-plus-goods-list layout as the enter-game Send2.
		/// </summary>
		static public void __parse_LS2C_UserCreateRoleOK_Send2( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int seqno = os.ReadInt();
			byte updtype = os.ReadByte();
			PtCntUserGoodsList cntgiftlist; METHODS.PtCntUserGoodsList_Read(os, out cntgiftlist); 
			receiver.On_LS2C_UserCreateRoleOK_Send2( seqno, updtype, cntgiftlist, sessionID);
		}

		static public void __parse_LS2C_UserCreateRoleOK_Send5( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int seqno = os.ReadInt();
			byte updtype = os.ReadByte();
			PtCntUserCarList cntcarlist; METHODS.PtCntUserCarList_Read(os, out cntcarlist); 
			receiver.On_LS2C_UserCreateRoleOK_Send5( seqno, updtype, cntcarlist, sessionID);
		}

		static public void __parse_LS2C_UserCreateRoleOK_Send6( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int seqno = os.ReadInt();
			byte updtype = os.ReadByte();
			PtCntUserLevelModeScoreList ls; METHODS.PtCntUserLevelModeScoreList_Read(os, out ls); 
			receiver.On_LS2C_UserCreateRoleOK_Send6( seqno, updtype, ls, sessionID);
		}

		/// <summary>
		/// Same closing layout as the enter-game SendOver: the sequence number, then an int
		/// version.
		/// </summary>
		static public void __parse_LS2C_UserCreateRoleOK_SendOver( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int seqno = os.ReadInt();
			int lastversion = os.ReadInt();
			receiver.On_LS2C_UserCreateRoleOK_SendOver( seqno, lastversion, sessionID);
		}

		/// <summary>
		/// Carries no body, like the need-create-role message.
		/// </summary>
		static public void __parse_LS2C_UserHasExpiredGoods( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            receiver.On_LS2C_UserHasExpiredGoods( sessionID);
		}

		/// <summary>
		/// The body is a single goods structure.
		/// </summary>
		static public void __parse_LS2C_UserGoodsExpired( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            PtCntUserGoodsInfo cntgoods; METHODS.PtCntUserGoodsInfo_Read(os, out cntgoods); 
			receiver.On_LS2C_UserGoodsExpired( cntgoods, sessionID);
		}

		/// <summary>
		/// The four expiry readers that follow (car equipment, racing car, car color and role)
		/// share one layout, two ints then a string, and differ only in the receiver method called.
		/// </summary>
		static public void __parse_LS2C_CarEquipExpired( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int goodid = os.ReadInt();
			int orderid = os.ReadInt();
			string carname = os.ReadString();;
			receiver.On_LS2C_CarEquipExpired( goodid, orderid, carname, sessionID);
		}

		static public void __parse_LS2C_RacingCarExpired( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int goodid = os.ReadInt();
			int orderid = os.ReadInt();
			string carname = os.ReadString();;
			receiver.On_LS2C_RacingCarExpired( goodid, orderid, carname, sessionID);
		}

		static public void __parse_LS2C_RacingCarColorExpired( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int goodid = os.ReadInt();
			int orderid = os.ReadInt();
			string carname = os.ReadString();;
			receiver.On_LS2C_RacingCarColorExpired( goodid, orderid, carname, sessionID);
		}

		static public void __parse_LS2C_RacingRoleExpired( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int goodid = os.ReadInt();
			int orderid = os.ReadInt();
			string carname = os.ReadString();;
			receiver.On_LS2C_RacingRoleExpired( goodid, orderid, carname, sessionID);
		}

		/// <summary>
		/// Six reads of mixed width, byte, byte, int, int, byte, int, so a width error at any step
		/// shifts every later value.
		/// </summary>
		static public void __parse_LS2C_UserRoleLevelUp( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            byte roletype = os.ReadByte();
			byte rolelevel = os.ReadByte();
			int rolemaxspeed = os.ReadInt();
			int rolemaxjump = os.ReadInt();
			byte userviplevel = os.ReadByte();
			int changemoney = os.ReadInt();
			receiver.On_LS2C_UserRoleLevelUp( roletype, rolelevel, rolemaxspeed, rolemaxjump, userviplevel, changemoney, sessionID);
		}

		/// <summary>
		/// One byte followed by two ints.
		/// </summary>
		static public void __parse_LS2C_VipChanged( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            byte viptype = os.ReadByte();
			int vipchange = os.ReadInt();
			int curvipdegree = os.ReadInt();
			receiver.On_LS2C_VipChanged( viptype, vipchange, curvipdegree, sessionID);
		}

		static public void __parse_LS2C_Reload4ReconnUseXcodeFail( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            PtKeyValueInfo failinfo; METHODS.PtKeyValueInfo_Read(os, out failinfo); 
			receiver.On_LS2C_Reload4ReconnUseXcodeFail( failinfo, sessionID);
		}

		/// <summary>
		/// The reconnect reload run reuses the enter-game layouts for Send1 through Send6,
		/// including the exchange-type list in Send3.
		/// </summary>
		static public void __parse_LS2C_Reload4ReconnUseXcodeOK_Send1( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int seqno = os.ReadInt();
			PtCntUserRoleInfo userroleinfo; METHODS.PtCntUserRoleInfo_Read(os, out userroleinfo); 
			PtCntUserSelfInfo selfuserinfo; METHODS.PtCntUserSelfInfo_Read(os, out selfuserinfo); 
			receiver.On_LS2C_Reload4ReconnUseXcodeOK_Send1( seqno, userroleinfo, selfuserinfo, sessionID);
		}

		static public void __parse_LS2C_Reload4ReconnUseXcodeOK_Send2( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int seqno = os.ReadInt();
			byte updtype = os.ReadByte();
			PtCntUserGoodsList cntgiftlist; METHODS.PtCntUserGoodsList_Read(os, out cntgiftlist); 
			receiver.On_LS2C_Reload4ReconnUseXcodeOK_Send2( seqno, updtype, cntgiftlist, sessionID);
		}

		static public void __parse_LS2C_Reload4ReconnUseXcodeOK_Send3( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int seqno = os.ReadInt();
			byte updtype = os.ReadByte();
			PtCntUserExchangeTypeGoodsList cntgiftlist; METHODS.PtCntUserExchangeTypeGoodsList_Read(os, out cntgiftlist); 
			receiver.On_LS2C_Reload4ReconnUseXcodeOK_Send3( seqno, updtype, cntgiftlist, sessionID);
		}

		static public void __parse_LS2C_Reload4ReconnUseXcodeOK_Send5( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int seqno = os.ReadInt();
			byte updtype = os.ReadByte();
			PtCntUserCarList cntcarlist; METHODS.PtCntUserCarList_Read(os, out cntcarlist); 
			receiver.On_LS2C_Reload4ReconnUseXcodeOK_Send5( seqno, updtype, cntcarlist, sessionID);
		}

		static public void __parse_LS2C_Reload4ReconnUseXcodeOK_Send6( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int seqno = os.ReadInt();
			byte updtype = os.ReadByte();
			PtCntUserLevelModeScoreList ls; METHODS.PtCntUserLevelModeScoreList_Read(os, out ls); 
			receiver.On_LS2C_Reload4ReconnUseXcodeOK_Send6( seqno, updtype, ls, sessionID);
		}

		/// <summary>
		/// Unlike the enter-game and create-role closers, this one reads only the sequence number,
		/// with no version int.
		/// </summary>
		static public void __parse_LS2C_Reload4ReconnUseXcodeOK_SendOver( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            int seqno = os.ReadInt();
			receiver.On_LS2C_Reload4ReconnUseXcodeOK_SendOver( seqno, sessionID);
		}

		/// <summary>
		/// Returns true when the command code matches a case and its reader has run. Otherwise it
		/// returns false after reading only the command short. Readers never check that the packet
		/// was fully consumed, so trailing bytes are ignored.
		/// </summary>
		static public bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			OutStream os = new OutStream(stream);
			short cmd = 0;
			cmd = os.ReadShort();
			switch(cmd)
			{
				case 1808:
				{
					__parse_AS2C_UserRegAccountFail(receiver, os, sessionID);
				}
				return true;
				case 1812:
				{
					__parse_AS2C_UserRegAccountOK(receiver, os, sessionID);
				}
				return true;
				case 1814:
				{
					__parse_AS2C_UserChangePassFail(receiver, os, sessionID);
				}
				return true;
				case 1818:
				{
					__parse_AS2C_UserChangePassOK(receiver, os, sessionID);
				}
				return true;
				case 1820:
				{
					__parse_AS2C_UserLoginFail(receiver, os, sessionID);
				}
				return true;
				case 1824:
				{
					__parse_AS2C_UserLoginOK(receiver, os, sessionID);
				}
				return true;
				case 1826:
				{
					__parse_AS2C_UserLoginWithMacCodeFail(receiver, os, sessionID);
				}
				return true;
				case 1830:
				{
					__parse_AS2C_UserLoginWithMacCodeOK(receiver, os, sessionID);
				}
				return true;
				case 1834:
				{
					__parse_AS2C_UserNeedCreateRole(receiver, os, sessionID);
				}
				return true;
				case 1837:
				{
					__parse_AS2C_AllowUserEnterGame(receiver, os, sessionID);
				}
				return true;
				case 1839:
				{
					__parse_LS2C_UserEnterGameFail(receiver, os, sessionID);
				}
				return true;
				case 1840:
				{
					__parse_LS2C_UserEnterGameOK_Send1(receiver, os, sessionID);
				}
				return true;
				case 1841:
				{
					__parse_LS2C_UserEnterGameOK_Send2(receiver, os, sessionID);
				}
				return true;
				// 2291 stands between 1841 and 1842 in the switch yet maps to Send3. Matching is
				// by value, so the order of the cases has no effect, and duplicate codes are
				// rejected at compile time.
				case 2291:
				{
					__parse_LS2C_UserEnterGameOK_Send3(receiver, os, sessionID);
				}
				return true;
				case 1842:
				{
					__parse_LS2C_UserEnterGameOK_Send5(receiver, os, sessionID);
				}
				return true;
				case 1843:
				{
					__parse_LS2C_UserEnterGameOK_Send6(receiver, os, sessionID);
				}
				return true;
				case 1844:
				{
					__parse_LS2C_UserEnterGameOK_SendOver(receiver, os, sessionID);
				}
				return true;
				case 1853:
				{
					__parse_S2C_WillDisconnect(receiver, os, sessionID);
				}
				return true;
				case 1858:
				{
					__parse_LS2C_UserCreateRoleFail(receiver, os, sessionID);
				}
				return true;
				case 1868:
				{
					__parse_LS2C_UserCreateRoleOK_Send1(receiver, os, sessionID);
				}
				return true;
				case 1869:
				{
					__parse_LS2C_UserCreateRoleOK_Send2(receiver, os, sessionID);
				}
				return true;
				case 1870:
				{
					__parse_LS2C_UserCreateRoleOK_Send5(receiver, os, sessionID);
				}
				return true;
				case 1916:
				{
					__parse_LS2C_UserCreateRoleOK_Send6(receiver, os, sessionID);
				}
				return true;
				// 1675 is lower than the other create-role codes but dispatches to their SendOver
				// reader, so the codes within a run are not contiguous.
				case 1675:
				{
					__parse_LS2C_UserCreateRoleOK_SendOver(receiver, os, sessionID);
				}
				return true;
				case 1872:
				{
					__parse_LS2C_UserHasExpiredGoods(receiver, os, sessionID);
				}
				return true;
				case 1873:
				{
					__parse_LS2C_UserGoodsExpired(receiver, os, sessionID);
				}
				return true;
				case 1874:
				{
					__parse_LS2C_CarEquipExpired(receiver, os, sessionID);
				}
				return true;
				case 1875:
				{
					__parse_LS2C_RacingCarExpired(receiver, os, sessionID);
				}
				return true;
				// 2148 handles the car-color expiry, apart from the neighbouring expiry codes.
				case 2148:
				{
					__parse_LS2C_RacingCarColorExpired(receiver, os, sessionID);
				}
				return true;
				case 1876:
				{
					__parse_LS2C_RacingRoleExpired(receiver, os, sessionID);
				}
				return true;
				case 1877:
				{
					__parse_LS2C_UserRoleLevelUp(receiver, os, sessionID);
				}
				return true;
				case 1879:
				{
					__parse_LS2C_VipChanged(receiver, os, sessionID);
				}
				return true;
				case 1881:
				{
					__parse_LS2C_Reload4ReconnUseXcodeFail(receiver, os, sessionID);
				}
				return true;
				case 1882:
				{
					__parse_LS2C_Reload4ReconnUseXcodeOK_Send1(receiver, os, sessionID);
				}
				return true;
				case 1883:
				{
					__parse_LS2C_Reload4ReconnUseXcodeOK_Send2(receiver, os, sessionID);
				}
				return true;
				case 2293:
				{
					__parse_LS2C_Reload4ReconnUseXcodeOK_Send3(receiver, os, sessionID);
				}
				return true;
				case 1884:
				{
					__parse_LS2C_Reload4ReconnUseXcodeOK_Send5(receiver, os, sessionID);
				}
				return true;
				case 1885:
				{
					__parse_LS2C_Reload4ReconnUseXcodeOK_Send6(receiver, os, sessionID);
				}
				return true;
				case 1886:
				{
					__parse_LS2C_Reload4ReconnUseXcodeOK_SendOver(receiver, os, sessionID);
				}
				return true;
			}
			// Reached only when no case matched.
			return false;
		}
    }
}
