/*
 * Declares four callback interfaces, all named IReceiveRequest and each in its own ClientRequest
 * namespace: GM tools, guilds, home visits and mail. A client object implements them to receive
 * server messages. Each method stands for one incoming message, returns nothing, and takes that
 * message's fields in order. Every method ends with an int sessionID, so the handler gets the
 * session of each message with its data. Most messages come as OK/Fail pairs: the Fail form puts a
 * PtKeyValueInfo errinfo first and then repeats request fields instead of giving result data.
 */
using protocol;


//---------------------------------------------------------
namespace protocol.GmProto.ClientRequest
{
	/// GmProto
	public interface IReceiveRequest
	{
		/// <summary>
		/// Both forms of this lookup repeat loginname, which lets a handler pair each reply with
		/// the name it asked about. Only the OK form adds the single int userid found.
		/// </summary>
		void On_GMS2C_GmGetUseridByLoginNameOK(string loginname,int userid,int sessionID); // 根据玩家name查询用户ID返回

		void On_GMS2C_GmGetUseridByLoginNameFail(PtKeyValueInfo errinfo,string loginname,int sessionID); // 根据玩家name查询用户ID失败

		/// <summary>
		/// Unlike the login-name lookup, which returns one int, a role-name match comes back as a
		/// PtKeyValueList. Handlers should therefore read the result as a list rather than as a
		/// single user id.
		/// </summary>
		void On_GMS2C_GmGetUseridByRoleNameOK(string rolename,PtKeyValueList resultlist,int sessionID); // 根据玩家角色name查询用户ID返回

		void On_GMS2C_GmGetUseridByRoleNameFail(PtKeyValueInfo errinfo,string rolename,int sessionID); // 根据角色名查询用户ID失败

		/// <summary>
		/// The OK form passes only the PtUserInfo object and no targetuserid, while the Fail form
		/// does pass targetuserid. A handler that matches replies by id has to treat the two forms
		/// differently.
		/// </summary>
		void On_GMS2C_GmGetUserInfoOK(PtUserInfo userinfo,int sessionID); // GM请求指定用户请求信息

		void On_GMS2C_GmGetUserInfoFail(PtKeyValueInfo errinfo,int targetuserid,int sessionID); // GM请求指定用户请求信息

		void On_GMS2C_GmGetUserRoleInfoOK(PtGmUserRoleInfo userrole,int sessionID); // GM请求指定用户角色信息

		void On_GMS2C_GmGetUserRoleInfoFail(PtKeyValueInfo errinfo,int targetuserid,int sessionID); // GM请求指定用户角色信息

		/// <summary>
		/// This goods reply and the later exchange-type, car, level-mode score, operation and task
		/// list replies share one shape: targetuserid, a typed list, then two bytes, orderid and
		/// transover. Both bytes are limited to 0–255. Their Fail forms carry neither byte.
		/// </summary>
		void On_GMS2C_GmGetUserGoodsListOK(int targetuserid,PtGmUserGoodsList goodslist,byte orderid,byte transover,int sessionID); // GM请求指定用户物品背包条目

		void On_GMS2C_GmGetUserGoodsListFail(PtKeyValueInfo errinfo,int targetuserid,int sessionID); // GM请求指定用户物品背包条目

		void On_GMS2C_GmGetUserExchangeTypeGoodsListOK(int targetuserid,PtGmUserExchangeTypeGoodsList exchangetypegoodslist,byte orderid,byte transover,int sessionID); // GM请求指定用户等级背包物品条目

		void On_GMS2C_GmGetUserExchangeTypeGoodsListFail(PtKeyValueInfo errinfo,int targetuserid,int sessionID); // GM请求指定用户等级背包物品条目

		void On_GMS2C_GmGetUserCarListOK(int targetuserid,PtGmUserCarList carlist,byte orderid,byte transover,int sessionID); // GM请求指定用户车辆背包条目

		void On_GMS2C_GmGetUserCarListFail(PtKeyValueInfo errinfo,int targetuserid,int sessionID); // GM请求指定用户车辆背包条目

		void On_GMS2C_GmGetUserLevelModeScoreListOK(int targetuserid,PtGmUserLevelModeScoreList levelmodescorelist,byte orderid,byte transover,int sessionID); // GM请求指定用户等级模式最好成绩列表

		void On_GMS2C_GmGetUserLevelModeScoreListFail(PtKeyValueInfo errinfo,int targetuserid,int sessionID); // GM请求指定用户等级模式最好成绩列表

		/// <summary>
		/// The operation list uses PtUserOperActList, while the other list replies in this group
		/// use PtGm-prefixed list types.
		/// </summary>
		void On_GMS2C_GmGetUserOperActListOK(int targetuserid,PtUserOperActList operactlist,byte orderid,byte transover,int sessionID); // GM请求指定用户的操作列表

		void On_GMS2C_GmGetUserOperActListFail(PtKeyValueInfo errinfo,int targetuserid,int sessionID); // GM请求指定用户的操作列表

		void On_GMS2C_GmGetUserTaskListOK(int targetuserid,PtGmUserTaskList tasklist,byte orderid,byte transover,int sessionID); // GM请求指定用户的任务列表

		void On_GMS2C_GmGetUserTaskListFail(PtKeyValueInfo errinfo,int targetuserid,int sessionID); // GM请求指定用户的任务列表

		/// <summary>
		/// A successful kick carries only targetuserid. Both forms give the handler nothing beyond
		/// the id and, on failure, the error.
		/// </summary>
		void On_GMS2C_GmKickOffPlayerOK(int targetuserid,int sessionID); // GM号令踢指定玩家下线

		void On_GMS2C_GmKickOffPlayerFail(PtKeyValueInfo errinfo,int targetuserid,int sessionID); // GM踢指定玩家下线

		void On_GMS2C_GmCleanPlayerCacheOK(int targetuserid,int sessionID); // GM请求清除指定玩家的缓存

		void On_GMS2C_GmCleanPlayerCacheFail(PtKeyValueInfo errinfo,int targetuserid,int sessionID); // GM请求清除指定玩家的缓存

		/// <summary>
		/// This cache clean-up has no target user. The OK form returns an int count, notifyToLsNum,
		/// in place of an id, and the Fail form carries errinfo alone.
		/// </summary>
		void On_GMS2C_GmCleanAllOffCacheOK(int notifyToLsNum,int sessionID); // GM请求清除所有非LS玩家缓存

		void On_GMS2C_GmCleanAllOffCacheFail(PtKeyValueInfo errinfo,int sessionID); // GM请求清除所有离线玩家缓存

		/// <summary>
		/// blockholddays is a short, so it can hold -32768 to 32767. The Fail form repeats it as
		/// well, so a handler can report which duration was refused.
		/// </summary>
		void On_GMS2C_GmBlockUserOK(int targetuserid,short blockholddays,int sessionID); // GM请求冻结指定玩家，冻结后玩家下线并无法再进行登录  blockholddays=0表示永久冻结

		void On_GMS2C_GmBlockUserFail(PtKeyValueInfo errinfo,int targetuserid,short blockholddays,int sessionID); // GM请求冻结指定玩家 blockholddays=0表示永久冻结

		/// <summary>
		/// The gag length is an int counted in minutes, while the block length above is a short
		/// counted in days. A handler must not mix the two units.
		/// </summary>
		void On_GMS2C_GmGagUserOK(int targetuserid,int gagholdminutes,int sessionID); // GM请求禁言指定玩家

		void On_GMS2C_GmGagUserFail(PtKeyValueInfo errinfo,int targetuserid,int gagholdminutes,int sessionID); // GM请求禁言指定玩家

		/// <summary>
		/// Both forms repeat account and password exactly as they were passed in the request. On
		/// success no extra result data is added.
		/// </summary>
		void On_GMS2C_GmBindAccountOK(int targetuserid,string account,string password,int sessionID); // GM请求绑定指定玩家的帐号密码

		void On_GMS2C_GmBindAccountFail(PtKeyValueInfo errinfo,int targetuserid,string account,string password,int sessionID); // GM请求绑定指定玩家的帐号密码

		/// <summary>
		/// Only the OK form carries currcash, the balance after the change. After a failure the
		/// handler has cashadded but no balance figure.
		/// </summary>
		void On_GMS2C_GmAddUserCashOK(int targetuserid,int cashadded,int currcash,int sessionID); // GM为指定用户添加现金

		void On_GMS2C_GmAddUserCashFail(PtKeyValueInfo errinfo,int targetuserid,int cashadded,int sessionID); // GM为指定用户添加现金

		/// <summary>
		/// asVip is a byte rather than a bool. The OK form adds chargedCash, which the Fail form
		/// leaves out.
		/// </summary>
		void On_GMS2C_GmModifyUserVipOK(int targetuserid,byte asVip,int chargedCash,int sessionID); // GM请求修改指定玩家的VIP状态

		void On_GMS2C_GmModifyUserVipFail(PtKeyValueInfo errinfo,int targetuserid,byte asVip,int sessionID); // GM请求修改指定玩家的VIP状态

		/// <summary>
		/// As with the other dates and times in these interfaces, firstTakeTime arrives as a
		/// string, so any parsing is up to the handler. Both forms repeat chargedCash.
		/// </summary>
		void On_GMS2C_GmActiveDayPresent4ChargeAwardOK(int targetuserid,int chargedCash,string firstTakeTime,int sessionID); // GM请求累计充值每日领取返送活动礼物

		void On_GMS2C_GmActiveDayPresent4ChargeAwardFail(PtKeyValueInfo errinfo,int targetuserid,int chargedCash,string firstTakeTime,int sessionID); // GM请求累计充值每日领取返送活动礼物

		/// <summary>
		/// Gold follows the same pattern as cash: the amount added is always passed, and the
		/// current balance (currgold) only on success.
		/// </summary>
		void On_GMS2C_GmAddUserGoldOK(int targetuserid,int goldadded,int currgold,int sessionID); // GM为指定用户添加金币

		void On_GMS2C_GmAddUserGoldFail(PtKeyValueInfo errinfo,int targetuserid,int goldadded,int sessionID); // GM为指定用户添加金币

		/// <summary>
		/// Patch currency again mirrors the cash and gold handlers: patchadded in both forms,
		/// currpatch only in the OK form.
		/// </summary>
		void On_GMS2C_GmAddUserPatchOK(int targetuserid,int patchadded,int currpatch,int sessionID); // GM为指定用户添加补丁币

		void On_GMS2C_GmAddUserPatchFail(PtKeyValueInfo errinfo,int targetuserid,int patchadded,int sessionID); // GM为指定用户添加补丁币

		/// <summary>
		/// The OK form returns a PtGmUserGoodsList, the same type used by the goods list reply.
		/// Here, though, it comes in a single call with no orderid or transover bytes.
		/// </summary>
		void On_GMS2C_GmPresentGoodsOK(int targetuserid,int goodsid,int num,PtGmUserGoodsList goodslist,int sessionID); // GM向指定用户赠送物品道具

		void On_GMS2C_GmPresentGoodsFail(PtKeyValueInfo errinfo,int targetuserid,int goodsid,int num,int sessionID); // GM向指定用户赠送物品道具

		/// <summary>
		/// The mail id is a long and exists only once the send succeeds, so the Fail form repeats
		/// title, context, attachid and attachnum but has no mailid.
		/// </summary>
		void On_GMS2C_GmSendMailOK(int targetuserid,string title,string context,int attachid,int attachnum,long mailid,int sessionID); // GM向指定用户发送邮件

		void On_GMS2C_GmSendMailFail(PtKeyValueInfo errinfo,int targetuserid,string title,string context,int attachid,int attachnum,int sessionID); // GM向指定用户发送邮件

		/// <summary>
		/// From here on each Fail form is declared before its OK form. Declaration order inside an
		/// interface has no effect on implementers.
		/// </summary>
		void On_GMS2C_GmGetUserBroadListFail(PtKeyValueInfo errinfo,string langType,int sessionID); // GM请求用户公告信息列表

		/// <summary>
		/// The announcement list is tied to the langType string, which both forms repeat. A handler
		/// can use it to keep lists for different languages apart.
		/// </summary>
		void On_GMS2C_GmGetUserBroadListOK(string langType,PtUserBroadList userbroadlist,int sessionID); // GM请求用户公告信息列表

		/// <summary>
		/// Announcement ids are long here and in every announcement handler below. Comment ids are
		/// int.
		/// </summary>
		void On_GMS2C_GmGetUserBroadCommentFail(PtKeyValueInfo errinfo,long broadid,int sessionID); // GM请求指定公告的评论信息

		void On_GMS2C_GmGetUserBroadCommentOK(long broadid,PtUserBroadCommentList broadcommentlist,int sessionID); // GM请求指定公告的评论信息

		/// <summary>
		/// The Fail form repeats the request fields langType, broadContext and setTop, the last as
		/// a byte flag.
		/// </summary>
		void On_GMS2C_GmSendUserBroadFail(PtKeyValueInfo errinfo,string langType,string broadContext,byte setTop,int sessionID); // GM发送用户公告

		/// <summary>
		/// The OK form gives only the resulting PtUserBroadInfo and repeats none of the request
		/// fields.
		/// </summary>
		void On_GMS2C_GmSendUserBroadOK(PtUserBroadInfo userbroad,int sessionID); // GM发送用户公告

		void On_GMS2C_GmDelUserBroadFail(PtKeyValueInfo errinfo,long broadid,string delremark,int sessionID); // GM删除指定的公告

		/// <summary>
		/// Success adds deltime, a string, to the repeated broadid and delremark. Failure has no
		/// time value.
		/// </summary>
		void On_GMS2C_GmDelUserBroadOK(long broadid,string delremark,string deltime,int sessionID); // GM删除指定的公告

		void On_GMS2C_GmShieldUserBroadFail(PtKeyValueInfo errinfo,long broadid,string shieldremark,int sessionID); // GM屏蔽指定的公告

		/// <summary>
		/// The shield handlers mirror the delete handlers: the remark is repeated in both forms,
		/// and a time string is added only on success.
		/// </summary>
		void On_GMS2C_GmShieldUserBroadOK(long broadid,string shieldremark,string shieldtime,int sessionID); // GM屏蔽指定的公告

		/// <summary>
		/// Unlike delete and shield, the unshield Fail form carries no remark, only broadid.
		/// </summary>
		void On_GMS2C_GmUnShieldUserBroadFail(PtKeyValueInfo errinfo,long broadid,int sessionID); // GM取消屏蔽指定的公告

		/// <summary>
		/// The OK time value keeps the name shieldtime even though this reply is for unshielding.
		/// </summary>
		void On_GMS2C_GmUnShieldUserBroadOK(long broadid,string shieldtime,int sessionID); // GM取消屏蔽指定的公告

		/// <summary>
		/// Comment actions identify their target by the pair broadid and commentid. A handler needs
		/// both values, since the comment id is passed alongside an announcement id rather than
		/// alone.
		/// </summary>
		void On_GMS2C_GmDelUserBroadCommentFail(PtKeyValueInfo errinfo,long broadid,int commentid,string delremark,int sessionID); // GM删除指定公告的评论

		void On_GMS2C_GmDelUserBroadCommentOK(long broadid,int commentid,string delremark,string deltime,int sessionID); // GM删除指定公告的评论

		void On_GMS2C_GmShieldUserBroadCommentFail(PtKeyValueInfo errinfo,long broadid,int commentid,string shieldremark,int sessionID); // GM屏蔽指定公告的评论

		void On_GMS2C_GmShieldUserBroadCommentOK(long broadid,int commentid,string shieldremark,string shieldtime,int sessionID); // GM屏蔽指定公告的评论

		/// <summary>
		/// The comment unshield Fail form, like the announcement one, carries no remark, only the
		/// id pair.
		/// </summary>
		void On_GMS2C_GmUnShieldUserBroadCommentFail(PtKeyValueInfo errinfo,long broadid,int commentid,int sessionID); // GM取消屏蔽指定公告的评论

		void On_GMS2C_GmUnShieldUserBroadCommentOK(long broadid,int commentid,string shieldtime,int sessionID); // GM取消屏蔽指定公告的评论

		void On_GMS2C_GmSetTopUserBroadFail(PtKeyValueInfo errinfo,long broadid,int sessionID); // 设置指定公告为置顶公告

		/// <summary>
		/// Setting and unsetting top share a parameter named settoptime. Only the method called
		/// tells which action the time belongs to.
		/// </summary>
		void On_GMS2C_GmSetTopUserBroadOK(long broadid,string settoptime,int sessionID); // 设置指定公告为置顶公告

		void On_GMS2C_GmUnsetTopUserBroadFail(PtKeyValueInfo errinfo,long broadid,int sessionID); // 取消指定公告的置顶

		void On_GMS2C_GmUnsetTopUserBroadOK(long broadid,string settoptime,int sessionID); // 取消指定公告的置顶

		/// <summary>
		/// Both forms repeat langType and chatmsg. The OK form adds no result data, so a handler
		/// cannot learn from it how many players received the message.
		/// </summary>
		void On_GMS2C_GmSendSysChatFail(PtKeyValueInfo errinfo,string langType,string chatmsg,int sessionID); // GM通知所有连接上CH上的玩家（发送系统聊天）

		void On_GMS2C_GmSendSysChatOK(string langType,string chatmsg,int sessionID); // GM通知所有连接上CH上的玩家（发送系统聊天）

		/// <summary>
		/// All five request filters are strings and are repeated in both forms. Only the OK form
		/// adds the PtPushNotifyList that was found.
		/// </summary>
		void On_GMS2C_GmLoadPushNotifyFail(PtKeyValueInfo errinfo,string startPushTime,string endPushTime,string clientType,string langType,string notifyMsgInc,int sessionID); // GM加载推送通知配置信息

		void On_GMS2C_GmLoadPushNotifyOK(string startPushTime,string endPushTime,string clientType,string langType,string notifyMsgInc,PtPushNotifyList pushedNotifyList,int sessionID); // GM加载推送通知配置信息

		/// <summary>
		/// Here clientType is a byte, while in the load handlers above it is a string. A handler
		/// shared between them has to convert one to the other.
		/// </summary>
		void On_GMS2C_GmSendPushNotifyFail(PtKeyValueInfo errinfo,byte clientType,string langType,string filterCond,string notifyMsg,string cmdOper,string expireTime,int sessionID); // GM推送通知

		void On_GMS2C_GmSendPushNotifyOK(PtPushNotifyInfo pushedNotify,int sessionID); // GM推送通知

		/// <summary>
		/// The cash-log request has seven filters: user, byte operType, start and end time strings,
		/// an int cash range and a remark. Both forms repeat them all.
		/// </summary>
		void On_GMS2C_GmLoadCashLogFail(PtKeyValueInfo errinfo,int targetuserid,byte operType,string startTime,string endTime,int fromCash,int toCash,string remark,int sessionID); // GM加载玩家现金日志

		/// <summary>
		/// The OK form puts two bytes, sendord and sendover, between the repeated filters and the
		/// PtCashLogList. This matches the orderid/transover pair on the GM list replies.
		/// </summary>
		void On_GMS2C_GmLoadCashLogOK(int targetuserid,byte operType,string startTime,string endTime,int fromCash,int toCash,string remark,byte sendord,byte sendover,PtCashLogList cashLogList,int sessionID); // GM加载玩家现金日志

		/// <summary>
		/// The data statistic handlers from here on mostly repeat their date range, plus a byte
		/// stattype where the request had one. They return the figures as a PtKeyValueList, and
		/// dates arrive as strings.
		/// </summary>
		void On_GMS2C_GmDataStat_RegNumOK(string startdate,string enddate,byte stattype,PtKeyValueList datalist,int sessionID); // GM数据统计 按指定时间段统计角色的创建数量

		void On_GMS2C_GmDataStat_RegNumFail(PtKeyValueInfo errinfo,string startdate,string enddate,byte stattype,int sessionID); // GM数据统计 按指定时间段统计角色的创建数量

		/// <summary>
		/// This signature is identical to the one for registration counts above. An implementer can
		/// tell per-period figures from running totals only by which method is called.
		/// </summary>
		void On_GMS2C_GmDataStat_TotalRegNumOK(string startdate,string enddate,byte stattype,PtKeyValueList datalist,int sessionID); // GM数据统计 按指定时间段统计总创建数（含前面时间段统计的数量）

		void On_GMS2C_GmDataStat_TotalRegNumFail(PtKeyValueInfo errinfo,string startdate,string enddate,byte stattype,int sessionID); // GM数据统计 按指定时间段统计总创建数

		void On_GMS2C_GmDataStat_ActiveNumOK(string startdate,string enddate,byte stattype,PtKeyValueList datalist,int sessionID); // GM数据统计 按指定时间段统计活跃玩家数

		void On_GMS2C_GmDataStat_ActiveNumFail(PtKeyValueInfo errinfo,string startdate,string enddate,byte stattype,int sessionID); // GM数据统计 按指定时间段统计活跃玩家数

		void On_GMS2C_GmDataStat_TotalActiveNumOK(string startdate,string enddate,byte stattype,PtKeyValueList datalist,int sessionID); // GM数据统计 按指定时间段统计总活跃玩家数（含前面时间段统计的数量）

		void On_GMS2C_GmDataStat_TotalActiveNumFail(PtKeyValueInfo errinfo,string startdate,string enddate,byte stattype,int sessionID); // GM数据统计 按指定时间段统计总活跃玩家数

		/// <summary>
		/// This statistic takes no range or type, so both forms carry nothing but the result or
		/// error and sessionID.
		/// </summary>
		void On_GMS2C_GmDataStat_OwnFriendUserNumOK(PtKeyValueList datalist,int sessionID); // GM数据统计 统计拥有好友帐号的用户数

		void On_GMS2C_GmDataStat_OwnFriendUserNumFail(PtKeyValueInfo errinfo,int sessionID); // GM数据统计 统计拥有好友帐号的用户数

		/// <summary>
		/// Both forms carry one date string, seldate, rather than a start and end pair.
		/// </summary>
		void On_GMS2C_GmDataStat_OnlinePerHourOK(string seldate,PtKeyValueList datalist,int sessionID); // GM数据统计 统计指定天的用户登录情况

		void On_GMS2C_GmDataStat_OnlinePerHourFail(PtKeyValueInfo errinfo,string seldate,int sessionID); // GM数据统计 统计指定天的用户登录情况

		void On_GMS2C_GmDataStat_OnlineTimesPerDayOK(string startdate,string enddate,PtKeyValueList datalist,int sessionID); // GM数据统计 统计指定时间段的用户总登录次数

		void On_GMS2C_GmDataStat_OnlineTimesPerDayFail(PtKeyValueInfo errinfo,string startdate,string enddate,int sessionID); // GM数据统计 统计指定时间段的用户总登录次数

		/// <summary>
		/// The T-prefixed login statistics have the same signatures as their plain versions. Only
		/// the method called tells which kind of figure the list holds.
		/// </summary>
		void On_GMS2C_GmDataStat_TOnlineTimesNumPerDayOK(string startdate,string enddate,PtKeyValueList datalist,int sessionID); // GM数据统计 统计指定时间段的用户总登录次数(含前面时间段统计的数量）

		void On_GMS2C_GmDataStat_TOnlineTimesNumPerDayFail(PtKeyValueInfo errinfo,string startdate,string enddate,int sessionID); // GM数据统计 统计指定时间段的用户总登录次数

		void On_GMS2C_GmDataStat_TAverageOnlineTimesPerDayOK(string startdate,string enddate,PtKeyValueList datalist,int sessionID); // GM数据统计 统计指定时间段的候的用户日平均登录次数（含前面时间段统计的数量）

		void On_GMS2C_GmDataStat_TAverageOnlineTimesPerDayFail(PtKeyValueInfo errinfo,string startdate,string enddate,int sessionID); // GM数据统计 统计指定时间段的候的用户日平均登录次数（含前面时间段统计的数量）

		void On_GMS2C_GmDataStat_AverageOnlineTimesPerDayOK(string startdate,string enddate,PtKeyValueList datalist,int sessionID); // GM数据统计 统计指定时间段的候的用户日平均登录次数

		void On_GMS2C_GmDataStat_AverageOnlineTimesPerDayFail(PtKeyValueInfo errinfo,string startdate,string enddate,int sessionID); // GM数据统计 统计指定时间段的候的用户日平均登录次数

		void On_GMS2C_GmDataStat_LoginTimesNumPerDayOK(string startdate,string enddate,PtKeyValueList datalist,int sessionID); // GM数据统计 统计用户每日登录统计指定时间段的用户登录分布统计

		void On_GMS2C_GmDataStat_LoginTimesNumPerDayFail(PtKeyValueInfo errinfo,string startdate,string enddate,int sessionID); // GM数据统计 统计用户每日登录统计指定时间段的用户登录分布统计

		void On_GMS2C_GmDataStat_IpLoginNumOK(string startdate,string enddate,byte stattype,PtKeyValueList datalist,int sessionID); // GM数据统计 按指定时间段统计IP登录次数

		void On_GMS2C_GmDataStat_IpLoginNumFail(PtKeyValueInfo errinfo,string startdate,string enddate,byte stattype,int sessionID); // GM数据统计 按指定时间段统计IP登录次数

		void On_GMS2C_GmDataStat_LoginTimePointUserNumOK(string startdate,string enddate,PtKeyValueList datalist,int sessionID); // GM数据统计 按指定时间段统计用户各时间点的在线人数分布

		void On_GMS2C_GmDataStat_LoginTimePointUserNumFail(PtKeyValueInfo errinfo,string startdate,string enddate,int sessionID); // GM数据统计 按指定时间段统计用户各时间点的在线人数分布

		void On_GMS2C_GmDataStat_ActiveUserNumOK(string startdate,string enddate,byte stattype,PtKeyValueList datalist,int sessionID); // GM数据统计 按指定时间段统计活跃玩家数

		void On_GMS2C_GmDataStat_ActiveUserNumFail(PtKeyValueInfo errinfo,string startdate,string enddate,byte stattype,int sessionID); // GM数据统计 按指定时间段统计活跃玩家数

		/// <summary>
		/// This statistic also takes a single seldate rather than a range.
		/// </summary>
		void On_GMS2C_GmDataStat_OfflineWeekNumOK(string seldate,PtKeyValueList datalist,int sessionID); // GM数据统计 按指定时间段统计流失用户数

		void On_GMS2C_GmDataStat_OfflineWeekNumFail(PtKeyValueInfo errinfo,string seldate,int sessionID); // GM数据统计 按指定时间段统计流失用户数

		/// <summary>
		/// The result here is a PtThreeElementList. It is the only data statistic reply in this
		/// interface that does not use PtKeyValueList, so code written for the others cannot read
		/// it unchanged. days and showtype are bytes and are repeated in both forms.
		/// </summary>
		void On_GMS2C_GmDataStat_CalcKeepAliveUserRateOK(string startdate,string enddate,byte days,byte showtype,PtThreeElementList datalist,int sessionID); // GM数据统计 统计指定注册日期用户的留存率

		void On_GMS2C_GmDataStat_CalcKeepAliveUserRateFail(PtKeyValueInfo errinfo,string startdate,string enddate,byte days,byte showtype,int sessionID); // GM数据统计 统计指定注册日期用户的留存率

		/// <summary>
		/// ranklimit is an int and is repeated on failure. contexttype is a byte.
		/// </summary>
		void On_GMS2C_GmDataStat_GoodsBuyRankOK(string startdate,string enddate,byte contexttype,int ranklimit,PtKeyValueList datalist,int sessionID); // GM数据统计 统计道具购买排行

		void On_GMS2C_GmDataStat_GoodsBuyRankFail(PtKeyValueInfo errinfo,string startdate,string enddate,byte contexttype,int ranklimit,int sessionID); // GM数据统计 统计道具购买排行

		/// <summary>
		/// Trend statistics take one int goodsid with the date range, in place of a rank limit.
		/// </summary>
		void On_GMS2C_GmDataStat_GoodsBuyTrendOK(string startdate,string enddate,int goodsid,PtKeyValueList datalist,int sessionID); // GM数据统计 统计道具购买趋势

		void On_GMS2C_GmDataStat_GoodsBuyTrendFail(PtKeyValueInfo errinfo,string startdate,string enddate,int goodsid,int sessionID); // GM数据统计 统计道具购买趋势

		void On_GMS2C_GmDataStat_GoodsUseRankOK(string startdate,string enddate,int ranklimit,PtKeyValueList datalist,int sessionID); // GM数据统计 统计道具使用排行

		void On_GMS2C_GmDataStat_GoodsUseRankFail(PtKeyValueInfo errinfo,string startdate,string enddate,int ranklimit,int sessionID); // GM数据统计 统计道具使用排行

		void On_GMS2C_GmDataStat_GoodsUseTrendOK(string startdate,string enddate,int goodsid,PtKeyValueList datalist,int sessionID); // GM数据统计 统计道具使用趋势

		void On_GMS2C_GmDataStat_GoodsUseTrendFail(PtKeyValueInfo errinfo,string startdate,string enddate,int goodsid,int sessionID); // GM数据统计 统计道具使用趋势

		/// <summary>
		/// This statistic has a byte level range, fromlevel to tolevel, and no dates, so levels
		/// here run from 0 to 255.
		/// </summary>
		void On_GMS2C_GmDataStat_UserLevelDistributeOK(byte fromlevel,byte tolevel,byte contexttype,PtKeyValueList datalist,int sessionID); // GM数据统计 统计每日用户等级分布

		void On_GMS2C_GmDataStat_UserLevelDistributeFail(PtKeyValueInfo errinfo,byte fromlevel,byte tolevel,byte contexttype,int sessionID); // GM数据统计 统计每日用户等级分布

		void On_GMS2C_GmDataStat_GoldDayChangeOK(string startdate,string enddate,PtKeyValueList datalist,int sessionID); // GM数据统计 统计金币日变化量

		void On_GMS2C_GmDataStat_GoldDayChangeFail(PtKeyValueInfo errinfo,string startdate,string enddate,int sessionID); // GM数据统计 统计金币日变化量

		void On_GMS2C_GmDataStat_CashChargeDayChangeOK(string startdate,string enddate,PtKeyValueList datalist,int sessionID); // GM数据统计 统计现金充值日变化量

		void On_GMS2C_GmDataStat_CashChargeDayChangeFail(PtKeyValueInfo errinfo,string startdate,string enddate,int sessionID); // GM数据统计 统计现金充值日变化量

		void On_GMS2C_GmDataStat_CashChargeUserRankOK(string startdate,string enddate,PtKeyValueList datalist,int sessionID); // GM数据统计 统计现金充值的用户排行

		void On_GMS2C_GmDataStat_CashChargeUserRankFail(PtKeyValueInfo errinfo,string startdate,string enddate,int sessionID); // GM数据统计 统计现金充值的用户排行

		/// <summary>
		/// Like the friend-account count, this statistic repeats no request fields.
		/// </summary>
		void On_GMS2C_GmDataStat_TaskFinishInfoOK(PtKeyValueList datalist,int sessionID); // GM数据统计 统计指定任务的完成情况

		void On_GMS2C_GmDataStat_TaskFinishInfoFail(PtKeyValueInfo errinfo,int sessionID); // GM数据统计 统计指定任务的完成情况

		/// <summary>
		/// Page requests repeat pageno and rowperpage. Only the OK form adds pagetotal and the
		/// PtActiveCardList.
		/// </summary>
		void On_GMS2C_GmGetActiveCardPageFail(PtKeyValueInfo errinfo,int pageno,int rowperpage,int sessionID); // GM请求指定页的体验卡活动信息

		void On_GMS2C_GmGetActiveCardPageOK(int pageno,int rowperpage,int pagetotal,PtActiveCardList activecardlist,int sessionID); // GM请求指定页的体验卡活动信息

		/// <summary>
		/// Add and modify repeat the whole PtActiveCardInfo in both forms. The OK form gives no
		/// separate new id.
		/// </summary>
		void On_GMS2C_GmAddActiveCardFail(PtKeyValueInfo errinfo,PtActiveCardInfo activecard,int sessionID); // GM添加体验卡活动信息

		void On_GMS2C_GmAddActiveCardOK(PtActiveCardInfo activecard,int sessionID); // GM添加体验卡活动信息

		void On_GMS2C_GmModActiveCardFail(PtKeyValueInfo errinfo,PtActiveCardInfo activecard,int sessionID); // GM修改体验卡活动信息

		void On_GMS2C_GmModActiveCardOK(PtActiveCardInfo activecard,int sessionID); // GM修改体验卡活动信息

		/// <summary>
		/// Deletion is keyed by the int activeID alone.
		/// </summary>
		void On_GMS2C_GmDelActiveCardFail(PtKeyValueInfo errinfo,int activeID,int sessionID); // GM删除体验卡活动

		void On_GMS2C_GmDelActiveCardOK(int activeID,int sessionID); // GM删除体验卡活动

		void On_GMS2C_GmGetActiveCardCodePageFail(PtKeyValueInfo errinfo,int activeID,int pageno,int rowperpage,int sessionID); // GM请求查询指定页的体验卡激活码信息列表

		/// <summary>
		/// Activation codes come back as a PtKeyValueList, along with the same paging fields as the
		/// card list.
		/// </summary>
		void On_GMS2C_GmGetActiveCardCodePageOK(int activeID,int pageno,int rowperpage,int pagetotal,PtKeyValueList codelist,int sessionID); // GM请求查询指定页的体验卡激活码信息列表

		void On_GMS2C_GmGenActiveCardCodeFail(PtKeyValueInfo errinfo,int activeID,int genNum,int sessionID); // GM生成体验卡活动激活码

		/// <summary>
		/// The OK form reports both genNum, the requested count, and realGenNum. Because they are
		/// separate values, a handler should not assume the generated count equals the requested
		/// one.
		/// </summary>
		void On_GMS2C_GmGenActiveCardCodeOK(int activeID,int genNum,int realGenNum,int sessionID); // GM生成体验卡活动激活码
	}// end of interface
}// end of namespace
//---------------------------------------------------------
namespace protocol.GuildProto.ClientRequest
{
	/// GuildProto
	public interface IReceiveRequest
	{
		/// <summary>
		/// Guild handlers come from methods prefixed GS2C and, for join applications, LS2C.
		/// Creation returns the new PtGuildInfo with a consumedGold amount.
		/// </summary>
		void On_GS2C_CreateGuildFail(PtKeyValueInfo errinfo,string guildName,int sessionID); // 公会创建失败

		void On_GS2C_CreateGuildOK(PtGuildInfo guild,int consumedGold,int sessionID); // 公会创建成功

		void On_GS2C_ModifyGuildInfoFail(PtKeyValueInfo errinfo,int guildID,int sessionID); // 公会修改信息失败

		/// <summary>
		/// Modifying a guild reports consumedCash, while creation reports consumedGold.
		/// </summary>
		void On_GS2C_ModifyGuildInfoOK(PtGuildInfo guild,int consumedCash,int sessionID); // 公会修改信息成功

		/// <summary>
		/// The guild list has a single result method with no OK/Fail split or errinfo. It passes
		/// pageno, numperpage and pagetotal as ints.
		/// </summary>
		void On_GS2C_GetGuildListResult(int pageno,int numperpage,int pagetotal,PtGuildList guildlist,int sessionID); // 公会获取公会列表结果

		void On_GS2C_ViewGuildFail(PtKeyValueInfo errinfo,int guildID,int sessionID); // 公会查看公会失败

		void On_GS2C_ViewGuildOK(PtGuildInfo guild,int sessionID); // 公会查看公会成功

		void On_GS2C_SearchGuildFail(PtKeyValueInfo errinfo,string guildName,int sessionID); // 公会搜索公会失败

		void On_GS2C_SearchGuildOK(string guildName,PtGuildList guildlist,int sessionID); // 公会搜索公会成功

		void On_LS2C_ApplyJoinGuildFail(PtKeyValueInfo errinfo,int guildID,int sessionID); // 公会申请加入失败

		/// <summary>
		/// The OK form adds a byte joined alongside guildID.
		/// </summary>
		void On_LS2C_ApplyJoinGuildOK(int guildID,byte joined,int sessionID); // 公会申请加入成功

		/// <summary>
		/// This and the other Notify handlers have no paired Fail form. They carry data about
		/// another player or the guild rather than the result of the receiver's own request.
		/// </summary>
		void On_GS2C_NotifyHasOneApplyJoinGuild(PtGuildJoinApplyInfo joinapply,int sessionID); // 公会通知有玩家申请加入公会

		/// <summary>
		/// Its signature matches the one for an approved join application below: a
		/// PtGuildMemberInfo, the guild name and an int guildFlag.
		/// </summary>
		void On_GS2C_NotifyHasOneJoinGuild(PtGuildMemberInfo guildmember,string guildName,int guildFlag,int sessionID); // 公会通知有玩家加入本公会

		/// <summary>
		/// The application list result is paged like the guild list. It adds guildID first and has
		/// no Fail form.
		/// </summary>
		void On_GS2C_GetGuildJoinApplyListResult(int guildID,int pageno,int numperpage,int pagetotal,PtGuildJoinApplyList joinapplylist,int sessionID); // 公会获取公会加入申请列表结果

		/// <summary>
		/// auditResult is a byte and is repeated in both forms, together with guildID and
		/// applyUserID.
		/// </summary>
		void On_GS2C_AuditGuildJoinApplyFail(PtKeyValueInfo errinfo,int guildID,int applyUserID,byte auditResult,int sessionID); // 公会审核公会加入申请失败

		void On_GS2C_AuditGuildJoinApplyOK(int guildID,int applyUserID,byte auditResult,int sessionID); // 公会审核公会加入申请成功

		void On_GS2C_NotifyGuildJoinApplyPassed(PtGuildMemberInfo guildmember,string guildName,int guildFlag,int sessionID); // 公会通知申请加入公会被通过

		/// <summary>
		/// A rejection carries only guildID, with no member data.
		/// </summary>
		void On_GS2C_NotifyGuildJoinApplyRejected(int guildID,int sessionID); // 公会通知申请加入公会被拒绝

		void On_GS2C_ViewGuildMemberFail(PtKeyValueInfo errinfo,int guildID,int viewedUserID,int sessionID); // 公会查看公会会员失败

		void On_GS2C_ViewGuildMemberOK(PtGuildMemberInfo guildmember,int sessionID); // 公会查看公会会员成功

		/// <summary>
		/// The member list is paged with the same three int fields as the other guild lists.
		/// </summary>
		void On_GS2C_GetGuildMemberListResult(int guildID,int pageno,int numperpage,int pagetotal,PtGuildMemberList memberlist,int sessionID); // 公会获取公会成员列表

		void On_GS2C_GuildBroadMailFail(PtKeyValueInfo errinfo,int guildid,string title,int sessionID); // 公会广播邮件失败

		/// <summary>
		/// Only the OK form reports recvNum, the number of recipients.
		/// </summary>
		void On_GS2C_GuildBroadMailOK(int guildid,string title,int recvNum,int sessionID); // 公会广播邮件成功

		void On_GS2C_QuitGuildFail(PtKeyValueInfo errinfo,int guildID,int sessionID); // 公会退出公会失败

		void On_GS2C_QuitGuildOK(int guildID,int sessionID); // 公会退出公会成功

		/// <summary>
		/// Quit and kick notifications pass the player's roleName along with the user id.
		/// </summary>
		void On_GS2C_NotifyHasOneQuitGuild(int guildID,int userID,string roleName,int sessionID); // 有玩家退出本公会

		void On_GS2C_KickOffGuildFail(PtKeyValueInfo errinfo,int guildID,int kickedUserID,int sessionID); // 公会踢出公会失败

		void On_GS2C_KickOffGuildOK(int guildID,int kickedUserID,int sessionID); // 公会踢出公会成功

		void On_GS2C_NotifyHasOneKickedOffGuild(int guildID,int kickedUserID,string roleName,int sessionID); // 有玩家被踢出本公会

		void On_GS2C_ChangeGuildChairmanFail(PtKeyValueInfo errinfo,int guildID,int newChairmanUserID,int sessionID); // 公会更换公会会长失败

		/// <summary>
		/// The OK form carries guildID and the new chairman's member info. The notification below
		/// replaces guildID with oldChairmanUserID.
		/// </summary>
		void On_GS2C_ChangeGuildChairmanOK(int guildID,PtGuildMemberInfo newChairman,int sessionID); // 公会更换公会会长成功

		void On_GS2C_NotifyGuildChairmanChanged(int oldChairmanUserID,PtGuildMemberInfo newChairman,int sessionID); // 公会会长更换会长

		void On_GS2C_DisbandGuildFail(PtKeyValueInfo errinfo,int guildID,int sessionID); // 公会解散公会失败

		void On_GS2C_DisbandGuildOK(int guildID,int sessionID); // 公会解散公会成功

		/// <summary>
		/// The disband notification passes the guild's name plus a user id and roleName.
		/// </summary>
		void On_GS2C_NotifyGuildDisbanded(int guildID,string guildName,int userid,string roleName,int sessionID); // 公会会长解散公会
	}// end of interface
}// end of namespace
//---------------------------------------------------------
namespace protocol.InteractionProto.ClientRequest
{
	/// InteractionProto
	public interface IReceiveRequest
	{
		/// <summary>
		/// The OK form reports the new state as an EnumRoleActState, plus the visited user and a
		/// byte isReturnVisit flag.
		/// </summary>
		void On_LS2C_GoHomeFail(PtKeyValueInfo errinfo,int sessionID); // LS到家里返回失败

		void On_LS2C_GoHomeOK(EnumRoleActState actState,int visitedUserID,byte isReturnVisit,int sessionID); // LS到家里返回OK

		/// <summary>
		/// The Fail form repeats isreturnvisit and the short forcommentid from the request.
		/// </summary>
		void On_LS2C_VisitFriendFail(PtKeyValueInfo errinfo,int visiteduserid,byte isreturnvisit,short forcommentid,int sessionID); // LS访问好友失败

		/// <summary>
		/// A successful visit arrives in parts: Send1 with the role, Send3 with car list pieces,
		/// then SendOver. Each part carries the same visiteduserid and loadguid, which a handler
		/// can use to group them.
		/// </summary>
		void On_LS2C_VisitFriendOK_Send1(int visiteduserid,int loadguid,PtCntUserRoleInfo userrole,int sessionID); // LS访问好友成功,发送1，（装扮角色）

		/// <summary>
		/// Send3 adds a byte orderid with each PtCntUserCarList, like the ordered GM list replies.
		/// </summary>
		void On_LS2C_VisitFrinendOK_Send3(int visiteduserid,int loadguid,byte orderid,PtCntUserCarList carlist,int sessionID); // LS访问好友成功,发送3，（车辆背包）

		/// <summary>
		/// The closing part repeats isreturnvisit and forcommentid, so those request fields come
		/// back only after the data parts.
		/// </summary>
		void On_LS2C_VisitFriendOK_SendOver(int visiteduserid,byte isreturnvisit,short forcommentid,int loadguid,int sessionID); // LS访问好友成功,发送结束

		/// <summary>
		/// The Fail form gives the whole PtIntList of target users plus the requestfor string. On
		/// success each part instead carries a single targetuserid.
		/// </summary>
		void On_LS2C_RequestSomeUserDataFail(PtKeyValueInfo errinfo,string requestfor,PtIntList targetuserlist,int sessionID); // LS请求某用户数据失败

		void On_LS2C_RequestSomeUserDataOK_Send1(int targetuserid,int loadguid,PtCntUserRoleInfo targetuserrole,int sessionID); // LS请求某用户数据成功,发送1，装扮角色

		void On_LS2C_RequestSomeUserDataOK_Send3(int targetuserid,int loadguid,byte orderid,PtCntUserCarList carlist,int sessionID); // LS请求某用户数据成功,发送3, 车辆背包

		/// <summary>
		/// The closing part repeats requestfor. It is the only success part here that tells the
		/// handler what the data was requested for.
		/// </summary>
		void On_LS2C_RequestSomeUserDataOK_SendOver(int targetuserid,int loadguid,string requestfor,int sessionID); // LS请求某用户数据成功,是发送完毕

		/// <summary>
		/// An arrival passes a full PtVisitUserInfo. A departure passes only the visitor's int id.
		/// </summary>
		void On_LS2C_OneFriendVisitIn(PtVisitUserInfo visitUser,int sessionID); // 服务器通知一个好友到访

		void On_LS2C_OneFriendVisitOut(int visitUserID,int sessionID); // 服务器通知一个好友离开家居
	}// end of interface
}// end of namespace
//---------------------------------------------------------
namespace protocol.MailProto.ClientRequest
{
	/// MailProto
	public interface IReceiveRequest
	{
		/// <summary>
		/// This call and the clean-mailbox OK call are the only methods in the document whose sole
		/// parameter is sessionID.
		/// </summary>
		void On_BS2C_HasUnreadMail(int sessionID); // 我邮箱里有未读邮件

		/// <summary>
		/// Mail paging uses bytes for pageno and totalpage, so at most 255 pages can be numbered.
		/// The guild and GM lists use ints for paging.
		/// </summary>
		void On_BS2C_GetMyMailListOK(byte pageno,byte totalpage,PtCntUserMailList maillist,int sessionID); // 玩家获取自己的邮件成功

		void On_BS2C_GetMyMailListFail(PtKeyValueInfo errinfo,byte pageno,int sessionID); // 玩家获取自己的指定页邮件失败

		/// <summary>
		/// Mail ids are long here, matching the mailid in the GM send-mail reply.
		/// </summary>
		void On_BS2C_GetMyMailOK(PtCntUserMailInfo mail,int sessionID); // 玩家明确读取某封邮件的内容和附件信息

		void On_BS2C_GetMyMailFail(PtKeyValueInfo errinfo,long mailid,int sessionID); // 玩家明确读取某封邮件失败

		void On_BS2C_DelMailFail(PtKeyValueInfo errinfo,long mailid,int sessionID); // 玩家删除某封邮件失败

		void On_BS2C_DelMailOK(long mailid,int sessionID); // 玩家删除某封邮件成功

		void On_BS2C_CleanMailFail(PtKeyValueInfo errinfo,int sessionID); // 玩家清空邮箱 失败

		void On_BS2C_CleanMailOK(int sessionID); // 玩家清空邮箱成功

		/// <summary>
		/// The Fail form repeats the whole request, including the PtCntMailAttachSendList. The OK
		/// form gives only targetuserid.
		/// </summary>
		void On_BS2C_SendMailFail(PtKeyValueInfo errinfo,int targetuserid,string title,string context,PtCntMailAttachSendList attachsendlist,int sessionID); // 玩家发邮件给某人 不成功

		void On_BS2C_SendMailOK(int targetuserid,int sessionID); // 玩家发邮件给某人 成功

		/// <summary>
		/// A new mail arrives as the same PtCntUserMailInfo type returned when one mail is read.
		/// </summary>
		void On_BS2C_HasReceiveOneMail(PtCntUserMailInfo mail,int sessionID); // 有一封新邮件到达邮箱,通知我

		/// <summary>
		/// Here attachid is a byte, while the GM send-mail handlers use an int attachid.
		/// </summary>
		void On_BS2C_RecvMailAttachFail(PtKeyValueInfo errinfo,long mailid,byte attachid,int sessionID); // 领取某封邮件的指定附件失败

		/// <summary>
		/// Received attachments are split into three int amounts (cash, gold and actionforce) plus
		/// a PtCntUserGoodsList for items.
		/// </summary>
		void On_BS2C_RecvMailAttachOK(long mailid,byte attachid,int recvedcash,int recvedgold,int recvedactionforce,PtCntUserGoodsList recvedgoodslist,int sessionID); // 领取某封邮件的指定附件成功

		void On_BS2C_RecvMailAllAttachFail(PtKeyValueInfo errinfo,long mailid,int sessionID); // 玩家领取邮件的所有附件失败

		/// <summary>
		/// Taking all attachments returns the same four values, but with no attachid since none was
		/// chosen.
		/// </summary>
		void On_BS2C_RecvMailAllAttachOK(long mailid,int recvedcash,int recvedgold,int recvedactionforce,PtCntUserGoodsList recvedgoodslist,int sessionID); // 玩家领取邮件的所有附件成功
	}// end of interface
}// end of namespace
