/*
 * Declares one callback per login-family reply, each taking the reply's decoded fields followed by
 * an int sessionID. Every failure callback leads with a PtKeyValueInfo errinfo, and most also
 * receive the request's own inputs back. Successful enter-game, create-role and reconnect replies
 * are split into numbered Send parts and a closing SendOver part, all taking a loadguid, so an
 * implementer must keep state across several calls.
 */
namespace protocol.UserLoginProto.ClientRequest
{
	/// <summary>
	/// Receives the login family's replies; Netbase implements it.
	/// </summary>
	public interface IReceiveRequest
	{
		/// <summary>
		/// Along with the error, this receives the submitted login name, password, email and device
		/// type.
		/// </summary>
		void On_AS2C_UserRegAccountFail(PtKeyValueInfo errinfo, string loginName, string password, string email, byte devicetype, int sessionID);
		void On_AS2C_UserRegAccountOK(int userid, string loginName, int sessionID);
		void On_AS2C_UserChangePassFail(PtKeyValueInfo errinfo, string oldpassword, string newpassword, int sessionID);
		void On_AS2C_UserChangePassOK(string oldpassword, string newpassword, int sessionID);
		/// <summary>
		/// loginMode and devicetype arrive as raw bytes, not enums, so any range check is left to
		/// the implementer.
		/// </summary>
		void On_AS2C_UserLoginFail(PtKeyValueInfo errinfo, string loginName, string password, string currMacCode, string platKey, byte loginMode, byte devicetype, int sessionID);
		void On_AS2C_UserLoginOK(PtCntUserInfo userinfo, string svrtime, int sessionID);
		void On_AS2C_UserLoginWithMacCodeFail(PtKeyValueInfo errinfo, string macCode, byte devicetype, int sessionID);
		void On_AS2C_UserLoginWithMacCodeOK(PtCntUserInfo userinfo, string svrtime, int sessionID);
		void On_AS2C_UserNeedCreateRole(int sessionID);
		void On_AS2C_AllowUserEnterGame(byte isAllow, int waitSeconds, int sessionID);
		void On_LS2C_UserEnterGameFail(PtKeyValueInfo errinfo, int sessionID);
		/// <summary>
		/// Send1 carries the role and self info and, unlike the later parts, has no orderid.
		/// </summary>
		void On_LS2C_UserEnterGameOK_Send1(int loadguid, PtCntUserRoleInfo userrole, PtCntUserSelfInfo userself, int sessionID);
		/// <summary>
		/// From Send2 on, each part carries a byte orderid next to loadguid, and its list argument
		/// arrives as a whole typed list.
		/// </summary>
		void On_LS2C_UserEnterGameOK_Send2(int loadguid, byte orderid, PtCntUserGoodsList goodsbag, int sessionID);
		void On_LS2C_UserEnterGameOK_Send3(int loadguid, byte orderid, PtCntUserExchangeTypeGoodsList exchangetypegoodsbag, int sessionID);
		void On_LS2C_UserEnterGameOK_Send5(int loadguid, byte orderid, PtCntUserCarList carlist, int sessionID);
		void On_LS2C_UserEnterGameOK_Send6(int loadguid, byte orderid, PtCntUserLevelModeScoreList levelmodescorelist, int sessionID);
		/// <summary>
		/// SendOver takes no list, only loadguid and one int value.
		/// </summary>
		void On_LS2C_UserEnterGameOK_SendOver(int loadguid, int cashbuygoldtimes, int sessionID);
		/// <summary>
		/// reason is a raw byte here, not an EnumLogoutReason.
		/// </summary>
		void On_S2C_WillDisconnect(byte reason, string remark, int sessionID);
		void On_LS2C_UserCreateRoleFail(PtKeyValueInfo errinfo, PtUserRoleCreateInfo rolecreate, int sessionID);
		void On_LS2C_UserCreateRoleOK_Send1(int loadguid, PtCntUserRoleInfo userrole, PtCntUserSelfInfo userself, int sessionID);
		void On_LS2C_UserCreateRoleOK_Send2(int loadguid, byte orderid, PtCntUserGoodsList goodsbag, int sessionID);
		void On_LS2C_UserCreateRoleOK_Send5(int loadguid, byte orderid, PtCntUserCarList carlist, int sessionID);
		void On_LS2C_UserCreateRoleOK_Send6(int loadguid, byte orderid, PtCntUserLevelModeScoreList levelmodescorelist, int sessionID);
		/// <summary>
		/// The create-role sequence ends with currCash, while enter-game ends with
		/// cashbuygoldtimes, so the two SendOver callbacks cannot share one handler signature.
		/// </summary>
		void On_LS2C_UserCreateRoleOK_SendOver(int loadguid, int currCash, int sessionID);
		void On_LS2C_UserHasExpiredGoods(int sessionID);
		void On_LS2C_UserGoodsExpired(PtCntUserGoodsInfo expiredusergoods, int sessionID);
		void On_LS2C_CarEquipExpired(int usercarid, int equipid, string uniqueid, int sessionID);
		void On_LS2C_RacingCarExpired(int usercarid, int caritemid, string uniqueid, int sessionID);
		void On_LS2C_RacingCarColorExpired(int usercarid, int racingcaritemid, string uniqueid, int sessionID);
		void On_LS2C_RacingRoleExpired(int usercarid, int roleitemid, string uniqueid, int sessionID);
		/// <summary>
		/// Level values come as bytes and experience values as ints.
		/// </summary>
		void On_LS2C_UserRoleLevelUp(byte addlevel, byte currlevel, int currexp, int upgradeexp, byte openednewparknum, int curractionforce, int sessionID);
		void On_LS2C_VipChanged(byte C_Vip, int CurrActionForceLimit, int CurrFriendNumLimit, int sessionID);
		void On_LS2C_Reload4ReconnUseXcodeFail(PtKeyValueInfo errinfo, int sessionID);
		void On_LS2C_Reload4ReconnUseXcodeOK_Send1(int loadguid, PtCntUserRoleInfo userrole, PtCntUserSelfInfo userself, int sessionID);
		void On_LS2C_Reload4ReconnUseXcodeOK_Send2(int loadguid, byte orderid, PtCntUserGoodsList goodsbag, int sessionID);
		void On_LS2C_Reload4ReconnUseXcodeOK_Send3(int loadguid, byte orderid, PtCntUserExchangeTypeGoodsList exchangetypegoodsbag, int sessionID);
		void On_LS2C_Reload4ReconnUseXcodeOK_Send5(int loadguid, byte orderid, PtCntUserCarList carlist, int sessionID);
		void On_LS2C_Reload4ReconnUseXcodeOK_Send6(int loadguid, byte orderid, PtCntUserLevelModeScoreList levelmodescorelist, int sessionID);
		/// <summary>
		/// The reconnect SendOver takes only loadguid and sessionID.
		/// </summary>
		void On_LS2C_Reload4ReconnUseXcodeOK_SendOver(int loadguid, int sessionID);
	}
}
