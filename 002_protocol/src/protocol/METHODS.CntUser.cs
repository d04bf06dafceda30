namespace protocol {
public partial class METHODS
{
    /*
	 * [GStructDef("PtUserRoleCreateInfo", 88)]
	 * struct PtUserRoleCreateInfo {
	 * 	[GMemberDef({"RoleName", 28})] string RoleName; //角色名字
	 * 	[GMemberDef({"Gender", 6})] u8 Gender; //性别(和Patch保存在一起）
	 * 	[GMemberDef({"Icon", 7})] string Icon; //头像
	 * 	[GMemberDef({"Birthday", 10})] string Birthday; //出生日期.格式:%YYYY-%MM-%DD
	 * 	[GMemberDef({"Age", 9})] s32 Age; //年龄
	 * 	[GMemberDef({"Blood", 16})] string Blood; //血型
	 * 	[GMemberDef({"WallPaperID", 13})] s32 WallPaperID; //文化墙壁纸
	 * 	[GMemberDef({"RacingRoleID", 14})] s32 RacingRoleID; //赛场上角色玩家
	 * 	[GMemberDef({"RacingCarID", 14})] s32 RacingCarID; //赛场上角色车
	 * };
	 */
	public static void PtUserRoleCreateInfo_Write(VirtualWorld.InStream ins, PtUserRoleCreateInfo v)
 	{		
		// Fields go out in exactly this order with no tags or lengths, so
		// PtUserRoleCreateInfo_Read must consume them in the same order and with the same widths.
		ins.WriteString(v.RoleName); //角色名字
		ins.WriteByte(v.Gender); //性别(和Patch保存在一起）
		ins.WriteString(v.Icon); //头像
		ins.WriteString(v.Birthday); //出生日期.格式:%YYYY-%MM-%DD
		ins.WriteInt(v.Age); //年龄
		ins.WriteString(v.Blood); //血型
		ins.WriteInt(v.WallPaperID); //文化墙壁纸
		ins.WriteInt(v.RacingRoleID); //赛场上角色玩家
		ins.WriteInt(v.RacingCarID); //赛场上角色车
	}
	/// <summary>
	/// Mirror of PtUserRoleCreateInfo_Write. The stream carries no field names, so moving, adding
	/// or retyping a line here without the same change in the writer misreads every field after it.
	/// </summary>
	public static void PtUserRoleCreateInfo_Read(VirtualWorld.OutStream os, out PtUserRoleCreateInfo v)
 	{				
		// The record is built first so the out parameter is assigned before any read. A short
		// stream then fails partway through and leaves no half-decoded value with the caller.
		v = new PtUserRoleCreateInfo();
		v.RoleName = os.ReadString(); //角色名字
		v.Gender = os.ReadByte(); //性别(和Patch保存在一起）
		v.Icon = os.ReadString(); //头像
		v.Birthday = os.ReadString(); //出生日期.格式:%YYYY-%MM-%DD
		v.Age = os.ReadInt(); //年龄
		v.Blood = os.ReadString(); //血型
		v.WallPaperID = os.ReadInt(); //文化墙壁纸
		v.RacingRoleID = os.ReadInt(); //赛场上角色玩家
		v.RacingCarID = os.ReadInt(); //赛场上角色车
	}

    /*
	 * [GStructDef("PtUserRoleModifyInfo", 59)]
	 * struct PtUserRoleModifyInfo {
	 * 	[GMemberDef({"Gender", 6})] u8 Gender; //性别(和Patch保存在一起）
	 * 	[GMemberDef({"Birthday", 10})] string Birthday; //出生日期.格式:%YYYY-%MM-%DD
	 * 	[GMemberDef({"Age", 9})] s32 Age; //年龄
	 * 	[GMemberDef({"Blood", 16})] string Blood; //血型
	 * 	[GMemberDef({"Country", 13})] string Country; //国家
	 * 	[GMemberDef({"City", 13})] string City; //城市
	 * 	[GMemberDef({"Signature", 26})] string Signature; //个性签名
	 * };
	 */
	public static void PtUserRoleModifyInfo_Write(VirtualWorld.InStream ins, PtUserRoleModifyInfo v)
 	{		
		// Gender comes first here, unlike PtUserRoleCreateInfo, where RoleName leads. Each record
		// needs its own reader.
		ins.WriteByte(v.Gender); //性别(和Patch保存在一起）
		ins.WriteString(v.Birthday); //出生日期.格式:%YYYY-%MM-%DD
		ins.WriteInt(v.Age); //年龄
		ins.WriteString(v.Blood); //血型
		ins.WriteString(v.Country); //国家
		ins.WriteString(v.City); //城市
		ins.WriteString(v.Signature); //个性签名
	}
	public static void PtUserRoleModifyInfo_Read(VirtualWorld.OutStream os, out PtUserRoleModifyInfo v)
 	{				
		v = new PtUserRoleModifyInfo();
		v.Gender = os.ReadByte(); //性别(和Patch保存在一起）
		v.Birthday = os.ReadString(); //出生日期.格式:%YYYY-%MM-%DD
		v.Age = os.ReadInt(); //年龄
		v.Blood = os.ReadString(); //血型
		v.Country = os.ReadString(); //国家
		v.City = os.ReadString(); //城市
		v.Signature = os.ReadString(); //个性签名
	}

    /*
	 * [GStructDef("PtCntGoodsMallInfo", 23)]
	 * struct PtCntGoodsMallInfo {
	 * 	[GMemberDef({"ViewClass", 27})] string ViewClass; //在界面上显示时所使用的界面Class
	 * 	[GMemberDef({"GoodsID", 12})] s32 GoodsID; //物品ID
	 * 	[GMemberDef({"NeedMallLevel", 25})] u8 NeedMallLevel; //解锁需要的商城等级
	 * 	[GMemberDef({"CurrCashPrice", 26})] s32 CurrCashPrice; //现金的当前价格
	 * 	[GMemberDef({"OldCashPrice", 26})] s32 OldCashPrice; //现金打折前的原价格
	 * 	[GMemberDef({"CurrGoldPrice", 26})] s32 CurrGoldPrice; //金币的当前价格
	 * 	[GMemberDef({"OldGoldPrice", 26})] s32 OldGoldPrice; //金币打折前的原价格
	 * 	[GMemberDef({"IsDiscount", 14})] u8 IsDiscount; //是否为打折的
	 * 	[GMemberDef({"IsHotSell", 13})] u8 IsHotSell; //是否为最热卖
	 * 	[GMemberDef({"IsNewSell", 13})] u8 IsNewSell; //是否为最新上市
	 * };
	 */
	public static void PtCntGoodsMallInfo_Write(VirtualWorld.InStream ins, PtCntGoodsMallInfo v)
 	{		
		// The string leads the record, so its encoded length decides where GoodsID starts on the
		// read side.
		ins.WriteString(v.ViewClass); //在界面上显示时所使用的界面Class
		ins.WriteInt(v.GoodsID); //物品ID
		ins.WriteByte(v.NeedMallLevel); //解锁需要的商城等级
		ins.WriteInt(v.CurrCashPrice); //现金的当前价格
		ins.WriteInt(v.OldCashPrice); //现金打折前的原价格
		ins.WriteInt(v.CurrGoldPrice); //金币的当前价格
		ins.WriteInt(v.OldGoldPrice); //金币打折前的原价格
		ins.WriteByte(v.IsDiscount); //是否为打折的
		ins.WriteByte(v.IsHotSell); //是否为最热卖
		ins.WriteByte(v.IsNewSell); //是否为最新上市
	}
	public static void PtCntGoodsMallInfo_Read(VirtualWorld.OutStream os, out PtCntGoodsMallInfo v)
 	{				
		v = new PtCntGoodsMallInfo();
		v.ViewClass = os.ReadString(); //在界面上显示时所使用的界面Class
		v.GoodsID = os.ReadInt(); //物品ID
		v.NeedMallLevel = os.ReadByte(); //解锁需要的商城等级
		v.CurrCashPrice = os.ReadInt(); //现金的当前价格
		v.OldCashPrice = os.ReadInt(); //现金打折前的原价格
		v.CurrGoldPrice = os.ReadInt(); //金币的当前价格
		v.OldGoldPrice = os.ReadInt(); //金币打折前的原价格
		v.IsDiscount = os.ReadByte(); //是否为打折的
		v.IsHotSell = os.ReadByte(); //是否为最热卖
		v.IsNewSell = os.ReadByte(); //是否为最新上市
	}

    /*
	 * [GStructDef("PtCntCarMallInfo", 13)]
	 * struct PtCntCarMallInfo {
	 * 	[GMemberDef({"CarItemID", 12})] s32 CarItemID; //物品ID
	 * 	[GMemberDef({"CurrCashPrice", 26})] s32 CurrCashPrice; //现金的当前价格
	 * 	[GMemberDef({"CurrGoldPrice", 26})] s32 CurrGoldPrice; //金币的当前价格
	 * };
	 */
	public static void PtCntCarMallInfo_Write(VirtualWorld.InStream ins, PtCntCarMallInfo v)
 	{		
		// Three ints in a fixed order. The reader takes them back in the same order.
		ins.WriteInt(v.CarItemID); //物品ID
		ins.WriteInt(v.CurrCashPrice); //现金的当前价格
		ins.WriteInt(v.CurrGoldPrice); //金币的当前价格
	}
	public static void PtCntCarMallInfo_Read(VirtualWorld.OutStream os, out PtCntCarMallInfo v)
 	{				
		v = new PtCntCarMallInfo();
		v.CarItemID = os.ReadInt(); //物品ID
		v.CurrCashPrice = os.ReadInt(); //现金的当前价格
		v.CurrGoldPrice = os.ReadInt(); //金币的当前价格
	}

    /*
	 * [GStructDef("PtGuildMemberInfo", 64)]
	 * struct PtGuildMemberInfo {
	 * 	[GMemberDef({"GuildID", 9})] s32 GuildID; //帮会编号
	 * 	[GMemberDef({"UserID", 8})] s32 UserID; //玩家编号
	 * 	[GMemberDef({"C_RoleName", 30})] string C_RoleName; //玩家角色名字
	 * 	[GMemberDef({"C_Gender", 15})] u8 C_Gender; //玩家性别(和Patch保存在一起）
	 * 	[GMemberDef({"C_Icon", 12})] string C_Icon; //玩家头像
	 * 	[GMemberDef({"C_Level", 14})] u8 C_Level; //玩家等级
	 * 	[GMemberDef({"C_MemberExpireTime", 32})] string C_MemberExpireTime; //会员过期时间
	 * 	[GMemberDef({"C_IsVip", 10})] u8 C_IsVip; //是否会员
	 * 	[GMemberDef({"C_Contribution", 16})] s32 C_Contribution; //贡献度
	 * 	[GMemberDef({"JoinTime", 11})] string JoinTime; //加入时间
	 * 	[GMemberDef({"GuildPost", 16})] EnumGuildPostType GuildPost; //加入时间
	 * 	[GMemberDef({"C_IsOnline", 15})] u8 C_IsOnline; //是否在线
	 * 	[GMemberDef({"C_IsLocked", 13})] u8 C_IsLocked; //是否锁定
	 * 	[GMemberDef({"C_LockTime", 18})] string C_LockTime; //锁定时间
	 * };
	 */
	public static void PtGuildMemberInfo_Write(VirtualWorld.InStream ins, PtGuildMemberInfo v)
 	{		
		// GuildID and UserID come first. The reader has to consume both before the role name
		// string.
		ins.WriteInt(v.GuildID); //帮会编号
		ins.WriteInt(v.UserID); //玩家编号
		ins.WriteString(v.C_RoleName); //玩家角色名字
		ins.WriteByte(v.C_Gender); //玩家性别(和Patch保存在一起）
		ins.WriteString(v.C_Icon); //玩家头像
		ins.WriteByte(v.C_Level); //玩家等级
		ins.WriteString(v.C_MemberExpireTime); //会员过期时间
		ins.WriteByte(v.C_IsVip); //是否会员
		ins.WriteInt(v.C_Contribution); //贡献度
		ins.WriteString(v.JoinTime); //加入时间
		// The enum's width on the wire is set by EnumGuildPostType_Write, not by this method. The
		// reader must use the matching EnumGuildPostType_Read at the same position.
		EnumGuildPostType_Write(ins,v.GuildPost); //加入时间
		ins.WriteByte(v.C_IsOnline); //是否在线
		ins.WriteByte(v.C_IsLocked); //是否锁定
		ins.WriteString(v.C_LockTime); //锁定时间
	}
	public static void PtGuildMemberInfo_Read(VirtualWorld.OutStream os, out PtGuildMemberInfo v)
 	{				
		v = new PtGuildMemberInfo();
		v.GuildID = os.ReadInt(); //帮会编号
		v.UserID = os.ReadInt(); //玩家编号
		v.C_RoleName = os.ReadString(); //玩家角色名字
		v.C_Gender = os.ReadByte(); //玩家性别(和Patch保存在一起）
		v.C_Icon = os.ReadString(); //玩家头像
		v.C_Level = os.ReadByte(); //玩家等级
		v.C_MemberExpireTime = os.ReadString(); //会员过期时间
		v.C_IsVip = os.ReadByte(); //是否会员
		v.C_Contribution = os.ReadInt(); //贡献度
		v.JoinTime = os.ReadString(); //加入时间
		// Paired with EnumGuildPostType_Write. Both sides must agree on the enum's encoded width.
		EnumGuildPostType_Read(os,out v.GuildPost); //加入时间
		v.C_IsOnline = os.ReadByte(); //是否在线
		v.C_IsLocked = os.ReadByte(); //是否锁定
		v.C_LockTime = os.ReadString(); //锁定时间
	}

    /*
	 * [GStructDef("PtGuildInfo", 46)]
	 * struct PtGuildInfo {
	 * 	[GMemberDef({"GuildID", 9})] s32 GuildID; //帮会编号
	 * 	[GMemberDef({"GuildName", 16})] string GuildName; //帮会名字
	 * 	[GMemberDef({"Level", 10})] u8 Level; //帮会等级
	 * 	[GMemberDef({"Exp", 7})] s32 Exp; //经验
	 * 	[GMemberDef({"C_UpdNeedExp", 19})] s32 C_UpdNeedExp; //升级需要经验
	 * 	[GMemberDef({"CreateUserID", 18})] s32 CreateUserID; //创建者会员编号
	 * 	[GMemberDef({"C_CreateRoleName", 30})] string C_CreateRoleName; //创建者角色名字
	 * 	[GMemberDef({"CreateTime", 16})] string CreateTime; //加入时间
	 * 	[GMemberDef({"C_ChairUserID", 17})] s32 C_ChairUserID; //帮主会员编号
	 * 	[GMemberDef({"C_ChairRoleName", 29})] string C_ChairRoleName; //帮主角色名字
	 * 	[GMemberDef({"GuildFlag", 13})] s32 GuildFlag; //帮会标示
	 * 	[GMemberDef({"GuildPurpose", 19})] string GuildPurpose; //帮会宗旨
	 * 	[GMemberDef({"GuildBroad", 14})] string GuildBroad; //帮会公告
	 * 	[GMemberDef({"C_MemberCount", 17})] s32 C_MemberCount; //成员数量
	 * 	[GMemberDef({"C_MaxMemberLimit", 21})] s32 C_MaxMemberLimit; //最大成员限制
	 * 	[GMemberDef({"JoinAuditType", 16})] u8 JoinAuditType; //加入审核类型
	 * 	[GMemberDef({"C_State", 11})] u8 C_State; //帮会状态
	 * };
	 */
	public static void PtGuildInfo_Write(VirtualWorld.InStream ins, PtGuildInfo v)
 	{		
		// Scalar and string fields alternate. Each read must match the writer's type at the same
		// position.
		ins.WriteInt(v.GuildID); //帮会编号
		ins.WriteString(v.GuildName); //帮会名字
		ins.WriteByte(v.Level); //帮会等级
		ins.WriteInt(v.Exp); //经验
		ins.WriteInt(v.C_UpdNeedExp); //升级需要经验
		ins.WriteInt(v.CreateUserID); //创建者会员编号
		ins.WriteString(v.C_CreateRoleName); //创建者角色名字
		ins.WriteString(v.CreateTime); //加入时间
		ins.WriteInt(v.C_ChairUserID); //帮主会员编号
		ins.WriteString(v.C_ChairRoleName); //帮主角色名字
		ins.WriteInt(v.GuildFlag); //帮会标示
		ins.WriteString(v.GuildPurpose); //帮会宗旨
		ins.WriteString(v.GuildBroad); //帮会公告
		ins.WriteInt(v.C_MemberCount); //成员数量
		ins.WriteInt(v.C_MaxMemberLimit); //最大成员限制
		ins.WriteByte(v.JoinAuditType); //加入审核类型
		ins.WriteByte(v.C_State); //帮会状态
	}
	public static void PtGuildInfo_Read(VirtualWorld.OutStream os, out PtGuildInfo v)
 	{				
		v = new PtGuildInfo();
		v.GuildID = os.ReadInt(); //帮会编号
		v.GuildName = os.ReadString(); //帮会名字
		v.Level = os.ReadByte(); //帮会等级
		v.Exp = os.ReadInt(); //经验
		v.C_UpdNeedExp = os.ReadInt(); //升级需要经验
		v.CreateUserID = os.ReadInt(); //创建者会员编号
		v.C_CreateRoleName = os.ReadString(); //创建者角色名字
		v.CreateTime = os.ReadString(); //加入时间
		v.C_ChairUserID = os.ReadInt(); //帮主会员编号
		v.C_ChairRoleName = os.ReadString(); //帮主角色名字
		v.GuildFlag = os.ReadInt(); //帮会标示
		v.GuildPurpose = os.ReadString(); //帮会宗旨
		v.GuildBroad = os.ReadString(); //帮会公告
		v.C_MemberCount = os.ReadInt(); //成员数量
		v.C_MaxMemberLimit = os.ReadInt(); //最大成员限制
		v.JoinAuditType = os.ReadByte(); //加入审核类型
		v.C_State = os.ReadByte(); //帮会状态
	}

    /*
	 * [GStructDef("PtGuildJoinApplyInfo", 45)]
	 * struct PtGuildJoinApplyInfo {
	 * 	[GMemberDef({"GuildID", 9})] s32 GuildID; //帮会编号
	 * 	[GMemberDef({"UserID", 8})] s32 UserID; //玩家编号
	 * 	[GMemberDef({"C_RoleName", 30})] string C_RoleName; //玩家角色名字
	 * 	[GMemberDef({"C_Gender", 15})] u8 C_Gender; //玩家性别(和Patch保存在一起）
	 * 	[GMemberDef({"C_Icon", 12})] string C_Icon; //玩家头像
	 * 	[GMemberDef({"C_Level", 14})] u8 C_Level; //玩家等级
	 * 	[GMemberDef({"C_MemberExpireTime", 32})] string C_MemberExpireTime; //会员过期时间
	 * 	[GMemberDef({"C_IsVip", 10})] u8 C_IsVip; //是否会员
	 * 	[GMemberDef({"ApplyTime", 15})] string ApplyTime; //申请时间
	 * };
	 */
	public static void PtGuildJoinApplyInfo_Write(VirtualWorld.InStream ins, PtGuildJoinApplyInfo v)
 	{		
		// Shares its leading fields with PtGuildMemberInfo but ends after ApplyTime, so the two
		// records cannot be read with each other's reader.
		ins.WriteInt(v.GuildID); //帮会编号
		ins.WriteInt(v.UserID); //玩家编号
		ins.WriteString(v.C_RoleName); //玩家角色名字
		ins.WriteByte(v.C_Gender); //玩家性别(和Patch保存在一起）
		ins.WriteString(v.C_Icon); //玩家头像
		ins.WriteByte(v.C_Level); //玩家等级
		ins.WriteString(v.C_MemberExpireTime); //会员过期时间
		ins.WriteByte(v.C_IsVip); //是否会员
		ins.WriteString(v.ApplyTime); //申请时间
	}
	public static void PtGuildJoinApplyInfo_Read(VirtualWorld.OutStream os, out PtGuildJoinApplyInfo v)
 	{				
		v = new PtGuildJoinApplyInfo();
		v.GuildID = os.ReadInt(); //帮会编号
		v.UserID = os.ReadInt(); //玩家编号
		v.C_RoleName = os.ReadString(); //玩家角色名字
		v.C_Gender = os.ReadByte(); //玩家性别(和Patch保存在一起）
		v.C_Icon = os.ReadString(); //玩家头像
		v.C_Level = os.ReadByte(); //玩家等级
		v.C_MemberExpireTime = os.ReadString(); //会员过期时间
		v.C_IsVip = os.ReadByte(); //是否会员
		v.ApplyTime = os.ReadString(); //申请时间
	}

    /*
	 * [GStructDef("PtCntUserCarEquipInfo", 44)]
	 * struct PtCntUserCarEquipInfo {
	 * 	[GMemberDef({"CarID", 8})] s32 CarID; //车ID
	 * 	[GMemberDef({"EquipmentItemID", 17})] s32 EquipmentItemID; //装备物品ID
	 * 	[GMemberDef({"UniqueID", 10})] string UniqueID; //真正唯一ID(如果是装备，则该UniqueID = EquipmentItemID)
	 * 	[GMemberDef({"Num", 4})] s32 Num; //拥有数量
	 * 	[GMemberDef({"ExpireTime", 12})] string ExpireTime; //到期时间
	 * 	[GMemberDef({"C_EquipName", 21})] string C_EquipName; //装备名字
	 * 	[GMemberDef({"C_EquipPart", 16})] EnumEquipPart C_EquipPart; //装备部份
	 * };
	 */
	public static void PtCntUserCarEquipInfo_Write(VirtualWorld.InStream ins, PtCntUserCarEquipInfo v)
 	{		
		// The reader must take CarID and EquipmentItemID back as ints before the UniqueID string.
		ins.WriteInt(v.CarID); //车ID
		ins.WriteInt(v.EquipmentItemID); //装备物品ID
		ins.WriteString(v.UniqueID); //真正唯一ID(如果是装备，则该UniqueID = EquipmentItemID)
		ins.WriteInt(v.Num); //拥有数量
		ins.WriteString(v.ExpireTime); //到期时间
		ins.WriteString(v.C_EquipName); //装备名字
		// The enum is written through its own helper, so its width comes from EnumEquipPart_Write.
		EnumEquipPart_Write(ins,v.C_EquipPart); //装备部份
	}
	public static void PtCntUserCarEquipInfo_Read(VirtualWorld.OutStream os, out PtCntUserCarEquipInfo v)
 	{				
		v = new PtCntUserCarEquipInfo();
		v.CarID = os.ReadInt(); //车ID
		v.EquipmentItemID = os.ReadInt(); //装备物品ID
		v.UniqueID = os.ReadString(); //真正唯一ID(如果是装备，则该UniqueID = EquipmentItemID)
		v.Num = os.ReadInt(); //拥有数量
		v.ExpireTime = os.ReadString(); //到期时间
		v.C_EquipName = os.ReadString(); //装备名字
		EnumEquipPart_Read(os,out v.C_EquipPart); //装备部份
	}

    /*
	 * [GStructDef("PtCntUserCarInfo", 85)]
	 * struct PtCntUserCarInfo {
	 * 	[GMemberDef({"UserCarID", 10})] s32 UserCarID; //用户的车ID
	 * 	[GMemberDef({"RacingCarItemID", 16})] s32 RacingCarItemID; //赛车物品ID
	 * 	[GMemberDef({"StarLevel", 11})] s32 StarLevel; //星级
	 * 	[GMemberDef({"Level", 7})] s16 Level; //级别
	 * 	[GMemberDef({"HoleNum", 9})] s16 HoleNum; //现有空位数
	 * 	[GMemberDef({"ExpireTime", 12})] string ExpireTime; //到期时间
	 * 	[GMemberDef({"NickName", 10})] string NickName; //赛车昵称
	 * 	[GMemberDef({"Color", 8})] s32 Color; //赛车颜色
	 * 	[GMemberDef({"ColorExpireTime", 16})] string ColorExpireTime; //颜色过期时间
	 * 	[GMemberDef({"IsShow", 8})] u8 IsShow; //是否展出
	 * 	[GMemberDef({"ParkingID", 11})] u8 ParkingID; //所在车位编号
	 * 	[GMemberDef({"C_CalcProduceMoneyNum", 21})] s32 C_CalcProduceMoneyNum; //计算下一次产币限制数
	 * 	[GMemberDef({"C_ProduceMoneyNeedMinutes", 25})] s32 C_ProduceMoneyNeedMinutes; //计算产币限制时间(单位:分钟)
	 * 	[GMemberDef({"ProduceMoneyExpireTime", 23})] string ProduceMoneyExpireTime; //产币过期时间
	 * 	[GMemberDef({"C_ProduceMoneyCoolTime", 22})] s32 C_ProduceMoneyCoolTime; // skip
	 * 	[GMemberDef({"IsAccelerated", 14})] u8 IsAccelerated; //是否加速过
	 * 	[GMemberDef({"C_CurrProduceMoneyNum", 22})] s32 C_CurrProduceMoneyNum; //当前产币限制数
	 * 	[GMemberDef({"C_Grade", 9})] s32 C_Grade; //车辆评分
	 * 	[GMemberDef({"C_Quality", 10})] s32 C_Quality; //品质分数
	 * 	[GMemberDef({"C_CarClass", 13})] s16 C_CarClass; //车类型
	 * 	[GStructMemberDef({"CarEquipList", 13, 44, PtCntUserCarEquipList}) PtCntUserCarEquipList CarEquipList;
	 * };
	 */
	public static void PtCntUserCarInfo_Write(VirtualWorld.InStream ins, PtCntUserCarInfo v)
 	{		
		ins.WriteInt(v.UserCarID); //用户的车ID
		ins.WriteInt(v.RacingCarItemID); //赛车物品ID
		ins.WriteInt(v.StarLevel); //星级
		// Level and HoleNum are both 16-bit. If the reader swapped them, the values would move
		// silently with no error. For example, Level 5 and HoleNum 2 would read back as Level 2
		// and HoleNum 5.
		ins.WriteShort(v.Level); //级别
		ins.WriteShort(v.HoleNum); //现有空位数
		ins.WriteString(v.ExpireTime); //到期时间
		ins.WriteString(v.NickName); //赛车昵称
		ins.WriteInt(v.Color); //赛车颜色
		ins.WriteString(v.ColorExpireTime); //颜色过期时间
		ins.WriteByte(v.IsShow); //是否展出
		ins.WriteByte(v.ParkingID); //所在车位编号
		ins.WriteInt(v.C_CalcProduceMoneyNum); //计算下一次产币限制数
		ins.WriteInt(v.C_ProduceMoneyNeedMinutes); //计算产币限制时间(单位:分钟)
		ins.WriteString(v.ProduceMoneyExpireTime); //产币过期时间
		ins.WriteInt(v.C_ProduceMoneyCoolTime); // skip
		ins.WriteByte(v.IsAccelerated); //是否加速过
		ins.WriteInt(v.C_CurrProduceMoneyNum); //当前产币限制数
		ins.WriteInt(v.C_Grade); //车辆评分
		ins.WriteInt(v.C_Quality); //品质分数
		ins.WriteShort(v.C_CarClass); //车类型
		// The equipment list goes after every scalar field of the car. The reader only finds it if
		// PtCntUserCarInfo_Read calls PtCntUserCarEquipList_Read at the same point.
		PtCntUserCarEquipList_Write(ins,  v.CarEquipList);		
	}
	public static void PtCntUserCarInfo_Read(VirtualWorld.OutStream os, out PtCntUserCarInfo v)
 	{				
		v = new PtCntUserCarInfo();
		v.UserCarID = os.ReadInt(); //用户的车ID
		v.RacingCarItemID = os.ReadInt(); //赛车物品ID
		v.StarLevel = os.ReadInt(); //星级
		// Must use ReadShort to match WriteShort in the writer. A ReadInt here would swallow
		// HoleNum as well and shift every field after it.
		v.Level = os.ReadShort(); //级别
		v.HoleNum = os.ReadShort(); //现有空位数
		v.ExpireTime = os.ReadString(); //到期时间
		v.NickName = os.ReadString(); //赛车昵称
		v.Color = os.ReadInt(); //赛车颜色
		v.ColorExpireTime = os.ReadString(); //颜色过期时间
		v.IsShow = os.ReadByte(); //是否展出
		v.ParkingID = os.ReadByte(); //所在车位编号
		v.C_CalcProduceMoneyNum = os.ReadInt(); //计算下一次产币限制数
		v.C_ProduceMoneyNeedMinutes = os.ReadInt(); //计算产币限制时间(单位:分钟)
		v.ProduceMoneyExpireTime = os.ReadString(); //产币过期时间
		v.C_ProduceMoneyCoolTime = os.ReadInt(); // skip
		v.IsAccelerated = os.ReadByte(); //是否加速过
		v.C_CurrProduceMoneyNum = os.ReadInt(); //当前产币限制数
		v.C_Grade = os.ReadInt(); //车辆评分
		v.C_Quality = os.ReadInt(); //品质分数
		v.C_CarClass = os.ReadShort(); //车类型
		// Must stay the last read, matching the writer. Anything read after it would land inside
		// or after the list bytes.
		PtCntUserCarEquipList_Read(os, out v.CarEquipList);
	}

    /*
	 * [GStructDef("PtCntUserLevelModeScoreInfo", 34)]
	 * struct PtCntUserLevelModeScoreInfo {
	 * 	[GMemberDef({"BaseLevelID", 13})] s32 BaseLevelID; //基础关卡ID
	 * 	[GMemberDef({"LittleLevelID", 14})] s32 LittleLevelID; //小关ID
	 * 	[GMemberDef({"Difficulty", 11})] s32 Difficulty; //难度等级
	 * 	[GMemberDef({"IsComplete", 12})] u8 IsComplete; //是否完成
	 * 	[GMemberDef({"CurrStarNum", 13})] s16 CurrStarNum; //当前完成的星级数
	 * 	[GMemberDef({"BestResult", 11})] s32 BestResult; //最佳名次
	 * 	[GMemberDef({"WhenGetBest", 12})] string WhenGetBest; //获取最佳名次时间
	 * 	[GMemberDef({"TodayLeftPlayTimes", 19})] s32 TodayLeftPlayTimes; //今天剩余次数
	 * 	[GMemberDef({"LastPlayTime", 12})] string LastPlayTime; //最后挑战时间
	 * 	[GMemberDef({"TotalPlayTimes", 15})] s32 TotalPlayTimes; //总挑战剩余次数
	 * };
	 */
	public static void PtCntUserLevelModeScoreInfo_Write(VirtualWorld.InStream ins, PtCntUserLevelModeScoreInfo v)
 	{		
		// IsComplete is one byte and CurrStarNum is 16-bit. The reader has to keep both widths.
		ins.WriteInt(v.BaseLevelID); //基础关卡ID
		ins.WriteInt(v.LittleLevelID); //小关ID
		ins.WriteInt(v.Difficulty); //难度等级
		ins.WriteByte(v.IsComplete); //是否完成
		ins.WriteShort(v.CurrStarNum); //当前完成的星级数
		ins.WriteInt(v.BestResult); //最佳名次
		ins.WriteString(v.WhenGetBest); //获取最佳名次时间
		ins.WriteInt(v.TodayLeftPlayTimes); //今天剩余次数
		ins.WriteString(v.LastPlayTime); //最后挑战时间
		ins.WriteInt(v.TotalPlayTimes); //总挑战剩余次数
	}
	public static void PtCntUserLevelModeScoreInfo_Read(VirtualWorld.OutStream os, out PtCntUserLevelModeScoreInfo v)
 	{				
		v = new PtCntUserLevelModeScoreInfo();
		v.BaseLevelID = os.ReadInt(); //基础关卡ID
		v.LittleLevelID = os.ReadInt(); //小关ID
		v.Difficulty = os.ReadInt(); //难度等级
		v.IsComplete = os.ReadByte(); //是否完成
		v.CurrStarNum = os.ReadShort(); //当前完成的星级数
		v.BestResult = os.ReadInt(); //最佳名次
		v.WhenGetBest = os.ReadString(); //获取最佳名次时间
		v.TodayLeftPlayTimes = os.ReadInt(); //今天剩余次数
		v.LastPlayTime = os.ReadString(); //最后挑战时间
		v.TotalPlayTimes = os.ReadInt(); //总挑战剩余次数
	}

    /*
	 * [GStructDef("PtCntUserGoodsInfo", 50)]
	 * struct PtCntUserGoodsInfo {
	 * 	[GMemberDef({"GoodsID", 12})] s32 GoodsID; //物品ID
	 * 	[GMemberDef({"UniqueID", 10})] string UniqueID; //唯一ID(和所有的GoodsClass为10-20 车饰无关)
	 * 	[GMemberDef({"Num", 4})] s32 Num; //拥有数量
	 * 	[GMemberDef({"ExpireTime", 12})] string ExpireTime; //到期时间
	 * 	[GMemberDef({"C_HasExpired", 14})] u8 C_HasExpired; //是否过期
	 * 	[GMemberDef({"C_GoodsName", 14})] string C_GoodsName; //物品名
	 * 	[GMemberDef({"C_GoodsClass", 14})] EnumGoodsClass C_GoodsClass; //物品类型
	 * 	[GMemberDef({"C_SortOrder", 13})] s32 C_SortOrder; //排序号
	 * };
	 */
	public static void PtCntUserGoodsInfo_Write(VirtualWorld.InStream ins, PtCntUserGoodsInfo v)
 	{		
		ins.WriteInt(v.GoodsID); //物品ID
		ins.WriteString(v.UniqueID); //唯一ID(和所有的GoodsClass为10-20 车饰无关)
		ins.WriteInt(v.Num); //拥有数量
		ins.WriteString(v.ExpireTime); //到期时间
		ins.WriteByte(v.C_HasExpired); //是否过期
		ins.WriteString(v.C_GoodsName); //物品名
		// Encoded by EnumGoodsClass_Write. The same helper pair is used for
		// PtCntUserExchangeTypeGoodsInfo, so a change to it affects both records.
		EnumGoodsClass_Write(ins,v.C_GoodsClass); //物品类型
		ins.WriteInt(v.C_SortOrder); //排序号
	}
	public static void PtCntUserGoodsInfo_Read(VirtualWorld.OutStream os, out PtCntUserGoodsInfo v)
 	{				
		v = new PtCntUserGoodsInfo();
		v.GoodsID = os.ReadInt(); //物品ID
		v.UniqueID = os.ReadString(); //唯一ID(和所有的GoodsClass为10-20 车饰无关)
		v.Num = os.ReadInt(); //拥有数量
		v.ExpireTime = os.ReadString(); //到期时间
		v.C_HasExpired = os.ReadByte(); //是否过期
		v.C_GoodsName = os.ReadString(); //物品名
		EnumGoodsClass_Read(os,out v.C_GoodsClass); //物品类型
		v.C_SortOrder = os.ReadInt(); //排序号
	}

    /*
	 * [GStructDef("PtCntUserExchangeTypeGoodsInfo", 27)]
	 * struct PtCntUserExchangeTypeGoodsInfo {
	 * 	[GMemberDef({"GoodsID", 12})] s32 GoodsID; //物品ID
	 * 	[GMemberDef({"Num", 4})] s32 Num; //拥有数量
	 * 	[GMemberDef({"C_GoodsName", 14})] string C_GoodsName; //物品名
	 * 	[GMemberDef({"C_GoodsClass", 14})] EnumGoodsClass C_GoodsClass; //物品类型
	 * 	[GMemberDef({"C_SortOrder", 13})] s32 C_SortOrder; //排序号
	 * };
	 */
	public static void PtCntUserExchangeTypeGoodsInfo_Write(VirtualWorld.InStream ins, PtCntUserExchangeTypeGoodsInfo v)
 	{		
		// Has the same fields as PtCntUserGoodsInfo minus UniqueID, ExpireTime and C_HasExpired.
		// It has its own layout, so one reader cannot serve both records.
		ins.WriteInt(v.GoodsID); //物品ID
		ins.WriteInt(v.Num); //拥有数量
		ins.WriteString(v.C_GoodsName); //物品名
		EnumGoodsClass_Write(ins,v.C_GoodsClass); //物品类型
		ins.WriteInt(v.C_SortOrder); //排序号
	}
	public static void PtCntUserExchangeTypeGoodsInfo_Read(VirtualWorld.OutStream os, out PtCntUserExchangeTypeGoodsInfo v)
 	{				
		v = new PtCntUserExchangeTypeGoodsInfo();
		v.GoodsID = os.ReadInt(); //物品ID
		v.Num = os.ReadInt(); //拥有数量
		v.C_GoodsName = os.ReadString(); //物品名
		EnumGoodsClass_Read(os,out v.C_GoodsClass); //物品类型
		v.C_SortOrder = os.ReadInt(); //排序号
	}

    /*
	 * [GStructDef("PtCntUserTaskCondInfo", 38)]
	 * struct PtCntUserTaskCondInfo {
	 * 	[GMemberDef({"CondID", 8})] u8 CondID; //条件ID
	 * 	[GMemberDef({"DataWhenCreate", 16})] string DataWhenCreate; //创建任务时的数据
	 * 	[GMemberDef({"C_DataCurrent", 15})] string C_DataCurrent; //当前数据
	 * 	[GMemberDef({"C_NeedDataValue", 18})] string C_NeedDataValue; //需要的数据值
	 * 	[GMemberDef({"C_IsReach", 11})] u8 C_IsReach; //是否达成
	 * };
	 */
	public static void PtCntUserTaskCondInfo_Write(VirtualWorld.InStream ins, PtCntUserTaskCondInfo v)
 	{		
		// CondID is a single byte, while the three data values travel as strings.
		ins.WriteByte(v.CondID); //条件ID
		ins.WriteString(v.DataWhenCreate); //创建任务时的数据
		ins.WriteString(v.C_DataCurrent); //当前数据
		ins.WriteString(v.C_NeedDataValue); //需要的数据值
		ins.WriteByte(v.C_IsReach); //是否达成
	}
	public static void PtCntUserTaskCondInfo_Read(VirtualWorld.OutStream os, out PtCntUserTaskCondInfo v)
 	{				
		v = new PtCntUserTaskCondInfo();
		v.CondID = os.ReadByte(); //条件ID
		v.DataWhenCreate = os.ReadString(); //创建任务时的数据
		v.C_DataCurrent = os.ReadString(); //当前数据
		v.C_NeedDataValue = os.ReadString(); //需要的数据值
		v.C_IsReach = os.ReadByte(); //是否达成
	}

    /*
	 * [GStructDef("PtCntUserTaskInfo", 21)]
	 * struct PtCntUserTaskInfo {
	 * 	[GMemberDef({"TaskID", 8})] s32 TaskID; //任务ID
	 * 	[GMemberDef({"State", 7})] u8 State; //状态
	 * 	[GStructMemberDef({"CondList", 10, 38, PtCntUserTaskCondList}) PtCntUserTaskCondList CondList;
	 * };
	 */
	public static void PtCntUserTaskInfo_Write(VirtualWorld.InStream ins, PtCntUserTaskInfo v)
 	{		
		// The task ID comes first and is read back first by PtCntUserTaskInfo_Read.
		ins.WriteInt(v.TaskID); //任务ID
		ins.WriteByte(v.State); //状态
		// The condition list follows TaskID and State. Each condition is itself a variable-length
		// mix of bytes and strings.
		PtCntUserTaskCondList_Write(ins,  v.CondList);		
	}
	public static void PtCntUserTaskInfo_Read(VirtualWorld.OutStream os, out PtCntUserTaskInfo v)
 	{				
		v = new PtCntUserTaskInfo();
		v.TaskID = os.ReadInt(); //任务ID
		v.State = os.ReadByte(); //状态
		// Must remain the final read, mirroring PtCntUserTaskInfo_Write.
		PtCntUserTaskCondList_Read(os, out v.CondList);
	}

    /*
	 * [GStructDef("PtCntUserRoleInfo", 262)]
	 * struct PtCntUserRoleInfo {
	 * 	[GMemberDef({"UserID", 8})] s32 UserID; //会员编号
	 * 	[GMemberDef({"HouseNo", 9})] s32 HouseNo; //房间号
	 * 	[GMemberDef({"RoleName", 12})] string RoleName; //角色名字
	 * 	[GMemberDef({"CreateTime", 14})] string CreateTime; //创建时间
	 * 	[GMemberDef({"Gender", 8})] u8 Gender; //性别(和Patch保存在一起）
	 * 	[GMemberDef({"Icon", 7})] string Icon; //头像
	 * 	[GMemberDef({"Birthday", 10})] string Birthday; //生日
	 * 	[GMemberDef({"C_Age", 7})] s32 C_Age; //年龄
	 * 	[GMemberDef({"Blood", 8})] string Blood; //血型
	 * 	[GMemberDef({"Country", 9})] string Country; //国家
	 * 	[GMemberDef({"City", 7})] string City; //城市
	 * 	[GMemberDef({"Signature", 12})] string Signature; //个性签名
	 * 	[GMemberDef({"ReadyCatchline", 17})] string ReadyCatchline; //赛前广告语
	 * 	[GMemberDef({"OverTakeCatchline", 19})] string OverTakeCatchline; //超车广告语
	 * 	[GMemberDef({"OperType", 10})] EnumGameOperType OperType; //超车广告语
	 * 	[GMemberDef({"C_MyInviteCode", 16})] string C_MyInviteCode; //我的邀请码
	 * 	[GMemberDef({"MemberExpireTime", 19})] string MemberExpireTime; //会员过期时间
	 * 	[GMemberDef({"C_IsVip", 10})] u8 C_IsVip; //是否
	 * 	[GMemberDef({"Gold", 8})] s32 Gold; //金币
	 * 	[GMemberDef({"GoldBag", 10})] s32 GoldBag; //金币袋
	 * 	[GMemberDef({"TakeGoldBagTime", 18})] string TakeGoldBagTime; //领取金币袋时间
	 * 	[GMemberDef({"GoldBagLvl", 11})] u8 GoldBagLvl; //金币袋等级
	 * 	[GMemberDef({"C_GoldBagMax", 16})] s32 C_GoldBagMax; //金币袋最大可以存放数目
	 * 	[GMemberDef({"C_GoldBagUpdNeed", 21})] s32 C_GoldBagUpdNeed; //当前金币袋等级升级需要的钱
	 * 	[GMemberDef({"C_NextLevelBagMax", 21})] s32 C_NextLevelBagMax; //下一个升级袋可以存放的数量
	 * 	[GMemberDef({"Patch", 7})] s32 Patch; //补丁位(b0-b3: 0为男，1为女；b4-16:保留)
	 * 	[GMemberDef({"Level", 7})] u8 Level; //等级
	 * 	[GMemberDef({"Exp", 5})] s32 Exp; //经验
	 * 	[GMemberDef({"C_UpgradeExp", 13})] s32 C_UpgradeExp; //升级所需经验值
	 * 	[GMemberDef({"ProtectEndTime", 15})] string ProtectEndTime; //保护结束时间
	 * 	[GMemberDef({"C_VisitedToday", 16})] s32 C_VisitedToday; //今日被参观次数
	 * 	[GMemberDef({"VisitedTotal", 12})] s32 VisitedTotal; //被参观总次数
	 * 	[GMemberDef({"HousePraisedTimes", 18})] s32 HousePraisedTimes; //房间被赞次数
	 * 	[GMemberDef({"C_LastHousePraisedByMeTime", 26})] string C_LastHousePraisedByMeTime; //最后赞房间时间
	 * 	[GMemberDef({"HouseScore", 13})] s32 HouseScore; //房间分数
	 * 	[GMemberDef({"PremierCup", 12})] s32 PremierCup; //总冠军杯数
	 * 	[GMemberDef({"WallPaperID", 13})] s32 WallPaperID; //文化墙壁纸
	 * 	[GMemberDef({"WallPaperUniqueID", 18})] string WallPaperUniqueID; //文化墙壁纸唯一ID
	 * 	[GMemberDef({"WallPaperExpireTime", 20})] string WallPaperExpireTime; //文化墙壁纸到期时间
	 * 	[GMemberDef({"OpenedCarShowNum", 17})] u8 OpenedCarShowNum; //文化墙壁纸到期时间
	 * 	[GMemberDef({"OnceHasCarBreeds", 17})] string OnceHasCarBreeds; //曾经持有的车品牌
	 * 	[GMemberDef({"C_HasCarTitle", 13})] u8 C_HasCarTitle; //拥有冠军，亚军，季军
	 * 	[GMemberDef({"C_HasCarStarLevelTitle", 22})] u8 C_HasCarStarLevelTitle; //拥有车星级称号
	 * 	[GMemberDef({"C_HasCarLevelTitle", 18})] u8 C_HasCarLevelTitle; //拥有车级别称号
	 * 	[GMemberDef({"HasFreshCowryTimeSet", 21})] string HasFreshCowryTimeSet; //已经领取的财源滚滚的时间集合
	 * 	[GMemberDef({"CurrUserCarID", 13})] s32 CurrUserCarID; //当前用户的车ID
	 * 	[GMemberDef({"RacingRoleID", 14})] s32 RacingRoleID; //赛车场上的角色
	 * 	[GMemberDef({"RacingRoleUniqueID", 19})] string RacingRoleUniqueID; //赛车场上的角色
	 * 	[GMemberDef({"RacingRoleExpireTime", 21})] string RacingRoleExpireTime; //赛车场上的角色过期时间
	 * 	[GMemberDef({"HatID", 6})] s32 HatID; //赛车场上的角色
	 * 	[GMemberDef({"HatUniqueID", 11})] string HatUniqueID; //赛车场上的角色
	 * 	[GMemberDef({"HatExpireTime", 13})] string HatExpireTime; //赛车场上的角色过期时间
	 * 	[GMemberDef({"UserRacingState", 16})] u8 UserRacingState; //角色状态
	 * 	[GMemberDef({"InGuildID", 10})] s32 InGuildID; //在帮会的编号
	 * 	[GMemberDef({"InGuildName", 14})] string InGuildName; //在帮会的帮会名字
	 * 	[GMemberDef({"InGuildFlag", 13})] s32 InGuildFlag; //在帮会的帮会标示
	 * 	[GMemberDef({"InGuildPost", 13})] u8 InGuildPost; //在帮会的帮会职位
	 * 	[GStructMemberDef({"LevelModeScoreList", 20, 34, PtCntUserLevelModeScoreList}) PtCntUserLevelModeScoreList LevelModeScoreList;
	 * 	[GStructMemberDef({"CarList", 9, 85, PtCntUserCarList}) PtCntUserCarList CarList;
	 * 	[GStructMemberDef({"GoodsBag", 8, 50, PtCntUserGoodsList}) PtCntUserGoodsList GoodsBag;
	 * 	[GStructMemberDef({"ExchangeTypeGoodsBag", 18, 27, PtCntUserExchangeTypeGoodsList}) PtCntUserExchangeTypeGoodsList ExchangeTypeGoodsBag;
	 * };
	 */
	public static void PtCntUserRoleInfo_Write(VirtualWorld.InStream ins, PtCntUserRoleInfo v)
 	{		
		// This is the largest record. Every field after this one depends on all earlier fields
		// having been read with matching types.
		ins.WriteInt(v.UserID); //会员编号
		ins.WriteInt(v.HouseNo); //房间号
		ins.WriteString(v.RoleName); //角色名字
		ins.WriteString(v.CreateTime); //创建时间
		ins.WriteByte(v.Gender); //性别(和Patch保存在一起）
		ins.WriteString(v.Icon); //头像
		ins.WriteString(v.Birthday); //生日
		ins.WriteInt(v.C_Age); //年龄
		ins.WriteString(v.Blood); //血型
		ins.WriteString(v.Country); //国家
		ins.WriteString(v.City); //城市
		ins.WriteString(v.Signature); //个性签名
		ins.WriteString(v.ReadyCatchline); //赛前广告语
		ins.WriteString(v.OverTakeCatchline); //超车广告语
		// OperType sits between the overtake catchline and the invite code. Moving it shifts every
		// later string and number.
		EnumGameOperType_Write(ins,v.OperType); //超车广告语
		ins.WriteString(v.C_MyInviteCode); //我的邀请码
		ins.WriteString(v.MemberExpireTime); //会员过期时间
		ins.WriteByte(v.C_IsVip); //是否
		ins.WriteInt(v.Gold); //金币
		ins.WriteInt(v.GoldBag); //金币袋
		ins.WriteString(v.TakeGoldBagTime); //领取金币袋时间
		ins.WriteByte(v.GoldBagLvl); //金币袋等级
		ins.WriteInt(v.C_GoldBagMax); //金币袋最大可以存放数目
		ins.WriteInt(v.C_GoldBagUpdNeed); //当前金币袋等级升级需要的钱
		ins.WriteInt(v.C_NextLevelBagMax); //下一个升级袋可以存放的数量
		// Patch is a 32-bit int written next to the separate Gender byte. The reader takes both in
		// this order.
		ins.WriteInt(v.Patch); //补丁位(b0-b3: 0为男，1为女；b4-16:保留)
		ins.WriteByte(v.Level); //等级
		ins.WriteInt(v.Exp); //经验
		ins.WriteInt(v.C_UpgradeExp); //升级所需经验值
		ins.WriteString(v.ProtectEndTime); //保护结束时间
		ins.WriteInt(v.C_VisitedToday); //今日被参观次数
		ins.WriteInt(v.VisitedTotal); //被参观总次数
		ins.WriteInt(v.HousePraisedTimes); //房间被赞次数
		ins.WriteString(v.C_LastHousePraisedByMeTime); //最后赞房间时间
		ins.WriteInt(v.HouseScore); //房间分数
		ins.WriteInt(v.PremierCup); //总冠军杯数
		ins.WriteInt(v.WallPaperID); //文化墙壁纸
		ins.WriteString(v.WallPaperUniqueID); //文化墙壁纸唯一ID
		ins.WriteString(v.WallPaperExpireTime); //文化墙壁纸到期时间
		ins.WriteByte(v.OpenedCarShowNum); //文化墙壁纸到期时间
		ins.WriteString(v.OnceHasCarBreeds); //曾经持有的车品牌
		ins.WriteByte(v.C_HasCarTitle); //拥有冠军，亚军，季军
		ins.WriteByte(v.C_HasCarStarLevelTitle); //拥有车星级称号
		ins.WriteByte(v.C_HasCarLevelTitle); //拥有车级别称号
		ins.WriteString(v.HasFreshCowryTimeSet); //已经领取的财源滚滚的时间集合
		ins.WriteInt(v.CurrUserCarID); //当前用户的车ID
		ins.WriteInt(v.RacingRoleID); //赛车场上的角色
		ins.WriteString(v.RacingRoleUniqueID); //赛车场上的角色
		ins.WriteString(v.RacingRoleExpireTime); //赛车场上的角色过期时间
		ins.WriteInt(v.HatID); //赛车场上的角色
		ins.WriteString(v.HatUniqueID); //赛车场上的角色
		ins.WriteString(v.HatExpireTime); //赛车场上的角色过期时间
		ins.WriteByte(v.UserRacingState); //角色状态
		ins.WriteInt(v.InGuildID); //在帮会的编号
		ins.WriteString(v.InGuildName); //在帮会的帮会名字
		ins.WriteInt(v.InGuildFlag); //在帮会的帮会标示
		ins.WriteByte(v.InGuildPost); //在帮会的帮会职位
		// The four lists are written after all scalar fields, in this fixed order: level scores,
		// cars, goods bag, exchange goods bag. PtCntUserRoleInfo_Read reads them back in the same
		// order. Each car in turn carries its own equipment list, so a car record can be any size.
		PtCntUserLevelModeScoreList_Write(ins,  v.LevelModeScoreList);
		PtCntUserCarList_Write(ins,  v.CarList);
		PtCntUserGoodsList_Write(ins,  v.GoodsBag);
		PtCntUserExchangeTypeGoodsList_Write(ins,  v.ExchangeTypeGoodsBag);		
	}
	public static void PtCntUserRoleInfo_Read(VirtualWorld.OutStream os, out PtCntUserRoleInfo v)
 	{				
		v = new PtCntUserRoleInfo();
		v.UserID = os.ReadInt(); //会员编号
		v.HouseNo = os.ReadInt(); //房间号
		v.RoleName = os.ReadString(); //角色名字
		v.CreateTime = os.ReadString(); //创建时间
		v.Gender = os.ReadByte(); //性别(和Patch保存在一起）
		v.Icon = os.ReadString(); //头像
		v.Birthday = os.ReadString(); //生日
		v.C_Age = os.ReadInt(); //年龄
		v.Blood = os.ReadString(); //血型
		v.Country = os.ReadString(); //国家
		v.City = os.ReadString(); //城市
		v.Signature = os.ReadString(); //个性签名
		v.ReadyCatchline = os.ReadString(); //赛前广告语
		v.OverTakeCatchline = os.ReadString(); //超车广告语
		// Read at the same point where the writer put it, right after the two catchline strings.
		EnumGameOperType_Read(os,out v.OperType); //超车广告语
		v.C_MyInviteCode = os.ReadString(); //我的邀请码
		v.MemberExpireTime = os.ReadString(); //会员过期时间
		v.C_IsVip = os.ReadByte(); //是否
		v.Gold = os.ReadInt(); //金币
		v.GoldBag = os.ReadInt(); //金币袋
		v.TakeGoldBagTime = os.ReadString(); //领取金币袋时间
		v.GoldBagLvl = os.ReadByte(); //金币袋等级
		v.C_GoldBagMax = os.ReadInt(); //金币袋最大可以存放数目
		v.C_GoldBagUpdNeed = os.ReadInt(); //当前金币袋等级升级需要的钱
		v.C_NextLevelBagMax = os.ReadInt(); //下一个升级袋可以存放的数量
		v.Patch = os.ReadInt(); //补丁位(b0-b3: 0为男，1为女；b4-16:保留)
		v.Level = os.ReadByte(); //等级
		v.Exp = os.ReadInt(); //经验
		v.C_UpgradeExp = os.ReadInt(); //升级所需经验值
		v.ProtectEndTime = os.ReadString(); //保护结束时间
		v.C_VisitedToday = os.ReadInt(); //今日被参观次数
		v.VisitedTotal = os.ReadInt(); //被参观总次数
		v.HousePraisedTimes = os.ReadInt(); //房间被赞次数
		v.C_LastHousePraisedByMeTime = os.ReadString(); //最后赞房间时间
		v.HouseScore = os.ReadInt(); //房间分数
		v.PremierCup = os.ReadInt(); //总冠军杯数
		v.WallPaperID = os.ReadInt(); //文化墙壁纸
		v.WallPaperUniqueID = os.ReadString(); //文化墙壁纸唯一ID
		v.WallPaperExpireTime = os.ReadString(); //文化墙壁纸到期时间
		v.OpenedCarShowNum = os.ReadByte(); //文化墙壁纸到期时间
		v.OnceHasCarBreeds = os.ReadString(); //曾经持有的车品牌
		v.C_HasCarTitle = os.ReadByte(); //拥有冠军，亚军，季军
		v.C_HasCarStarLevelTitle = os.ReadByte(); //拥有车星级称号
		v.C_HasCarLevelTitle = os.ReadByte(); //拥有车级别称号
		v.HasFreshCowryTimeSet = os.ReadString(); //已经领取的财源滚滚的时间集合
		v.CurrUserCarID = os.ReadInt(); //当前用户的车ID
		v.RacingRoleID = os.ReadInt(); //赛车场上的角色
		v.RacingRoleUniqueID = os.ReadString(); //赛车场上的角色
		v.RacingRoleExpireTime = os.ReadString(); //赛车场上的角色过期时间
		v.HatID = os.ReadInt(); //赛车场上的角色
		v.HatUniqueID = os.ReadString(); //赛车场上的角色
		v.HatExpireTime = os.ReadString(); //赛车场上的角色过期时间
		v.UserRacingState = os.ReadByte(); //角色状态
		v.InGuildID = os.ReadInt(); //在帮会的编号
		v.InGuildName = os.ReadString(); //在帮会的帮会名字
		v.InGuildFlag = os.ReadInt(); //在帮会的帮会标示
		v.InGuildPost = os.ReadByte(); //在帮会的帮会职位
		// Same list order as the writer. Swapping two of these calls hands one list's bytes to
		// another list's reader and breaks the rest of the record.
		PtCntUserLevelModeScoreList_Read(os, out v.LevelModeScoreList);
		PtCntUserCarList_Read(os, out v.CarList);
		PtCntUserGoodsList_Read(os, out v.GoodsBag);
		PtCntUserExchangeTypeGoodsList_Read(os, out v.ExchangeTypeGoodsBag);
	}

    /*
	 * [GStructDef("PtCntUserSelfInfo", 90)]
	 * struct PtCntUserSelfInfo {
	 * 	[GMemberDef({"UserID", 8})] s32 UserID; //会员ID
	 * 	[GMemberDef({"UsedInviteCode", 15})] string UsedInviteCode; //已经使用过的邀请码
	 * 	[GMemberDef({"HasFreshCowryTimeSet", 21})] string HasFreshCowryTimeSet; //已经领取的财源滚滚的时间集合
	 * 	[GMemberDef({"NewGuidePos", 13})] u16 NewGuidePos; //新手引导当前位置
	 * 	[GMemberDef({"StarNum", 9})] s32 StarNum; //星星数量
	 * 	[GMemberDef({"DriveLevel", 10})] s32 DriveLevel; //驾照级别
	 * 	[GMemberDef({"CanTestDriveLevel", 17})] s32 CanTestDriveLevel; //可以考试的驾照级别
	 * 	[GMemberDef({"CurrActionForce", 15})] s32 CurrActionForce; //行动力剩余数量
	 * 	[GMemberDef({"ActionForceLimit", 16})] s32 ActionForceLimit; //行动力上限
	 * 	[GMemberDef({"ActionForceResumeTime", 21})] string ActionForceResumeTime; //行动力恢复时间
	 * 	[GMemberDef({"C_ActionForceResumeLeftCoolTime", 30})] s32 C_ActionForceResumeLeftCoolTime; //行动力恢复剩余冷却时间
	 * 	[GMemberDef({"ActionForceResumeInterval", 25})] s32 ActionForceResumeInterval; //行动力恢复间隔
	 * 	[GMemberDef({"C_TodayBuyActionForceTimes", 25})] s32 C_TodayBuyActionForceTimes; //今天已经购买行动力次数
	 * 	[GMemberDef({"C_BuyActionForceTimesLimit", 24})] s32 C_BuyActionForceTimesLimit; //购买行动力次数限制
	 * 	[GMemberDef({"DailyRacingContinueTimes", 22})] s32 DailyRacingContinueTimes; //每日车王赛挑战次数
	 * 	[GMemberDef({"LastDailyRacingTime", 19})] string LastDailyRacingTime; //最后一次车王赛挑战
	 * 	[GMemberDef({"DailyRacingStarNum", 18})] u8 DailyRacingStarNum; //每日车王赛星级数目
	 * 	[GMemberDef({"C_PassDailyRacingToday", 21})] u8 C_PassDailyRacingToday; //今天已挑战过车王赛
	 * 	[GMemberDef({"C_DailyChampionshipsLeftFreeTimes", 33})] s32 C_DailyChampionshipsLeftFreeTimes; //车王赛剩余免费次数
	 * 	[GMemberDef({"DailyRacingMapID", 16})] s32 DailyRacingMapID; //车王赛地图ID
	 * 	[GMemberDef({"DailyRacingCarID", 16})] s32 DailyRacingCarID; //车王赛玩家车ID
	 * 	[GMemberDef({"ActState", 8})] EnumRoleActState ActState; //车王赛玩家车ID
	 * 	[GMemberDef({"VisitedUserID", 14})] s32 VisitedUserID; //当前正在访问的用户ID
	 * 	[GMemberDef({"IsReturnVisit", 13})] u8 IsReturnVisit; //是否回访
	 * 	[GMemberDef({"C_NextTimeUnlockParkNeedLevel", 28})] u8 C_NextTimeUnlockParkNeedLevel; //增加车位需要的最小驾照等级
	 * 	[GMemberDef({"C_BuyMemberPackageCoolSeconds", 28})] s32 C_BuyMemberPackageCoolSeconds; //购买会员包裹的冷却剩余时间
	 * 	[GMemberDef({"C_FastFinishLevelModeTodayTimes", 31})] s32 C_FastFinishLevelModeTodayTimes; //挑战任务今日一键完成次数
	 * 	[GMemberDef({"C_FightWithOtherLeftFreeTimes", 27})] s32 C_FightWithOtherLeftFreeTimes; 
	 * };
	 */
	public static void PtCntUserSelfInfo_Write(VirtualWorld.InStream ins, PtCntUserSelfInfo v)
 	{		
		// The two strings follow UserID directly. Their encoded lengths set the offset of
		// NewGuidePos.
		ins.WriteInt(v.UserID); //会员ID
		ins.WriteString(v.UsedInviteCode); //已经使用过的邀请码
		ins.WriteString(v.HasFreshCowryTimeSet); //已经领取的财源滚滚的时间集合
		// NewGuidePos is declared u16 but goes through WriteShort, so it takes the 16-bit width.
		// The reader must use ReadShort at the same position.
		ins.WriteShort(v.NewGuidePos); //新手引导当前位置
		ins.WriteInt(v.StarNum); //星星数量
		ins.WriteInt(v.DriveLevel); //驾照级别
		ins.WriteInt(v.CanTestDriveLevel); //可以考试的驾照级别
		ins.WriteInt(v.CurrActionForce); //行动力剩余数量
		ins.WriteInt(v.ActionForceLimit); //行动力上限
		ins.WriteString(v.ActionForceResumeTime); //行动力恢复时间
		ins.WriteInt(v.C_ActionForceResumeLeftCoolTime); //行动力恢复剩余冷却时间
		ins.WriteInt(v.ActionForceResumeInterval); //行动力恢复间隔
		ins.WriteInt(v.C_TodayBuyActionForceTimes); //今天已经购买行动力次数
		ins.WriteInt(v.C_BuyActionForceTimesLimit); //购买行动力次数限制
		ins.WriteInt(v.DailyRacingContinueTimes); //每日车王赛挑战次数
		ins.WriteString(v.LastDailyRacingTime); //最后一次车王赛挑战
		ins.WriteByte(v.DailyRacingStarNum); //每日车王赛星级数目
		ins.WriteByte(v.C_PassDailyRacingToday); //今天已挑战过车王赛
		ins.WriteInt(v.C_DailyChampionshipsLeftFreeTimes); //车王赛剩余免费次数
		ins.WriteInt(v.DailyRacingMapID); //车王赛地图ID
		ins.WriteInt(v.DailyRacingCarID); //车王赛玩家车ID
		// ActState sits between DailyRacingCarID and VisitedUserID. Its width comes from
		// EnumRoleActState_Write.
		EnumRoleActState_Write(ins,v.ActState); //车王赛玩家车ID
		ins.WriteInt(v.VisitedUserID); //当前正在访问的用户ID
		ins.WriteByte(v.IsReturnVisit); //是否回访
		ins.WriteByte(v.C_NextTimeUnlockParkNeedLevel); //增加车位需要的最小驾照等级
		ins.WriteInt(v.C_BuyMemberPackageCoolSeconds); //购买会员包裹的冷却剩余时间
		ins.WriteInt(v.C_FastFinishLevelModeTodayTimes); //挑战任务今日一键完成次数
		ins.WriteInt(v.C_FightWithOtherLeftFreeTimes); 
	}
	public static void PtCntUserSelfInfo_Read(VirtualWorld.OutStream os, out PtCntUserSelfInfo v)
 	{				
		v = new PtCntUserSelfInfo();
		v.UserID = os.ReadInt(); //会员ID
		v.UsedInviteCode = os.ReadString(); //已经使用过的邀请码
		v.HasFreshCowryTimeSet = os.ReadString(); //已经领取的财源滚滚的时间集合
		// Matches the 16-bit WriteShort in PtCntUserSelfInfo_Write, so the following StarNum
		// starts at the right offset.
		v.NewGuidePos = os.ReadShort(); //新手引导当前位置
		v.StarNum = os.ReadInt(); //星星数量
		v.DriveLevel = os.ReadInt(); //驾照级别
		v.CanTestDriveLevel = os.ReadInt(); //可以考试的驾照级别
		v.CurrActionForce = os.ReadInt(); //行动力剩余数量
		v.ActionForceLimit = os.ReadInt(); //行动力上限
		v.ActionForceResumeTime = os.ReadString(); //行动力恢复时间
		v.C_ActionForceResumeLeftCoolTime = os.ReadInt(); //行动力恢复剩余冷却时间
		v.ActionForceResumeInterval = os.ReadInt(); //行动力恢复间隔
		v.C_TodayBuyActionForceTimes = os.ReadInt(); //今天已经购买行动力次数
		v.C_BuyActionForceTimesLimit = os.ReadInt(); //购买行动力次数限制
		v.DailyRacingContinueTimes = os.ReadInt(); //每日车王赛挑战次数
		v.LastDailyRacingTime = os.ReadString(); //最后一次车王赛挑战
		v.DailyRacingStarNum = os.ReadByte(); //每日车王赛星级数目
		v.C_PassDailyRacingToday = os.ReadByte(); //今天已挑战过车王赛
		v.C_DailyChampionshipsLeftFreeTimes = os.ReadInt(); //车王赛剩余免费次数
		v.DailyRacingMapID = os.ReadInt(); //车王赛地图ID
		v.DailyRacingCarID = os.ReadInt(); //车王赛玩家车ID
		// Paired with EnumRoleActState_Write at the same position.
		EnumRoleActState_Read(os,out v.ActState); //车王赛玩家车ID
		v.VisitedUserID = os.ReadInt(); //当前正在访问的用户ID
		v.IsReturnVisit = os.ReadByte(); //是否回访
		v.C_NextTimeUnlockParkNeedLevel = os.ReadByte(); //增加车位需要的最小驾照等级
		v.C_BuyMemberPackageCoolSeconds = os.ReadInt(); //购买会员包裹的冷却剩余时间
		v.C_FastFinishLevelModeTodayTimes = os.ReadInt(); //挑战任务今日一键完成次数
		v.C_FightWithOtherLeftFreeTimes = os.ReadInt(); 
	}

    /*
	 * [GStructDef("PtCntUserInfo", 41)]
	 * struct PtCntUserInfo {
	 * 	[GMemberDef({"UserID", 8})] s32 UserID; //用户ID
	 * 	[GMemberDef({"LoginName", 12})] string LoginName; //登陆名
	 * 	[GMemberDef({"PlatKey", 10})] string PlatKey; //平台实际的用户ID
	 * 	[GMemberDef({"RegTime", 9})] string RegTime; //平台实际的用户ID
	 * 	[GMemberDef({"EMail", 7})] string EMail; //电邮
	 * 	[GMemberDef({"IdentityCard", 14})] string IdentityCard; //身份证
	 * 	[GMemberDef({"Cash", 6})] s32 Cash; //现金币
	 * };
	 */
	public static void PtCntUserInfo_Write(VirtualWorld.InStream ins, PtCntUserInfo v)
 	{		
		// The strings between the two ints must all be read back as strings, in this order.
		ins.WriteInt(v.UserID); //用户ID
		ins.WriteString(v.LoginName); //登陆名
		ins.WriteString(v.PlatKey); //平台实际的用户ID
		ins.WriteString(v.RegTime); //平台实际的用户ID
		ins.WriteString(v.EMail); //电邮
		ins.WriteString(v.IdentityCard); //身份证
		ins.WriteInt(v.Cash); //现金币
	}
	public static void PtCntUserInfo_Read(VirtualWorld.OutStream os, out PtCntUserInfo v)
 	{				
		v = new PtCntUserInfo();
		v.UserID = os.ReadInt(); //用户ID
		v.LoginName = os.ReadString(); //登陆名
		v.PlatKey = os.ReadString(); //平台实际的用户ID
		v.RegTime = os.ReadString(); //平台实际的用户ID
		v.EMail = os.ReadString(); //电邮
		v.IdentityCard = os.ReadString(); //身份证
		v.Cash = os.ReadInt(); //现金币
	}

    /*
	 * [GStructDef("PtCntUserVisitedLogInfo", 61)]
	 * struct PtCntUserVisitedLogInfo {
	 * 	[GMemberDef({"VisitUserID", 13})] s32 VisitUserID; //参观用户ID
	 * 	[GMemberDef({"VisitTime", 11})] string VisitTime; //参观时间
	 * 	[GMemberDef({"IsVip", 7})] u8 IsVip; //是否会员
	 * 	[GMemberDef({"MemberExpireTime", 16})] string MemberExpireTime; //会员过期时间
	 * 	[GMemberDef({"RoleName", 10})] string RoleName; //角色名字
	 * 	[GMemberDef({"HouseNo", 9})] s32 HouseNo; //房间号
	 * 	[GMemberDef({"Gender", 8})] u8 Gender; //性别(和Patch保存在一起）
	 * 	[GMemberDef({"Birthday", 10})] string Birthday; //出生日期.格式:%YYYY-%MM-%DD
	 * 	[GMemberDef({"C_Age", 7})] s32 C_Age; //年龄
	 * 	[GMemberDef({"Country", 9})] string Country; //国家
	 * 	[GMemberDef({"City", 7})] string City; //城市
	 * 	[GMemberDef({"Icon", 7})] string Icon; //头像
	 * 	[GMemberDef({"Level", 7})] u8 Level; //玩家等级
	 * 	[GMemberDef({"CarItemIdSet", 14})] string CarItemIdSet; //参观时用户车辆情况
	 * };
	 */
	public static void PtCntUserVisitedLogInfo_Write(VirtualWorld.InStream ins, PtCntUserVisitedLogInfo v)
 	{		
		// VisitUserID and the other fields are read back by PtCntUserVisitedLogInfo_Read in this
		// same order.
		ins.WriteInt(v.VisitUserID); //参观用户ID
		ins.WriteString(v.VisitTime); //参观时间
		ins.WriteByte(v.IsVip); //是否会员
		ins.WriteString(v.MemberExpireTime); //会员过期时间
		ins.WriteString(v.RoleName); //角色名字
		ins.WriteInt(v.HouseNo); //房间号
		ins.WriteByte(v.Gender); //性别(和Patch保存在一起）
		ins.WriteString(v.Birthday); //出生日期.格式:%YYYY-%MM-%DD
		ins.WriteInt(v.C_Age); //年龄
		ins.WriteString(v.Country); //国家
		ins.WriteString(v.City); //城市
		ins.WriteString(v.Icon); //头像
		ins.WriteByte(v.Level); //玩家等级
		ins.WriteString(v.CarItemIdSet); //参观时用户车辆情况
	}
	public static void PtCntUserVisitedLogInfo_Read(VirtualWorld.OutStream os, out PtCntUserVisitedLogInfo v)
 	{				
		v = new PtCntUserVisitedLogInfo();
		v.VisitUserID = os.ReadInt(); //参观用户ID
		v.VisitTime = os.ReadString(); //参观时间
		v.IsVip = os.ReadByte(); //是否会员
		v.MemberExpireTime = os.ReadString(); //会员过期时间
		v.RoleName = os.ReadString(); //角色名字
		v.HouseNo = os.ReadInt(); //房间号
		v.Gender = os.ReadByte(); //性别(和Patch保存在一起）
		v.Birthday = os.ReadString(); //出生日期.格式:%YYYY-%MM-%DD
		v.C_Age = os.ReadInt(); //年龄
		v.Country = os.ReadString(); //国家
		v.City = os.ReadString(); //城市
		v.Icon = os.ReadString(); //头像
		v.Level = os.ReadByte(); //玩家等级
		v.CarItemIdSet = os.ReadString(); //参观时用户车辆情况
	}

    /*
	 * [GStructDef("PtCntUserGameLogInfo", 59)]
	 * struct PtCntUserGameLogInfo {
	 * 	[GMemberDef({"LogType", 12})] EnumGameLogType LogType; //记录类型
	 * 	[GMemberDef({"RelatedUserID", 17})] s32 RelatedUserID; //相关用户ID
	 * 	[GMemberDef({"RelatedIsVip", 16})] u8 RelatedIsVip; //相关用户是否会员
	 * 	[GMemberDef({"RelatedMemberExpireTime", 25})] string RelatedMemberExpireTime; //相关会员过期时间
	 * 	[GMemberDef({"RelatedRoleName", 17})] string RelatedRoleName; //相关角色名字
	 * 	[GMemberDef({"RelatedGender", 15})] u8 RelatedGender; //相关性别(和Patch保存在一起）
	 * 	[GMemberDef({"RelatedIcon", 12})] string RelatedIcon; //相关互动头像
	 * 	[GMemberDef({"RelatedLevel", 14})] u8 RelatedLevel; //相关玩家等级
	 * 	[GMemberDef({"LogTime", 7})] string LogTime; //记录时间
	 * 	[GMemberDef({"LogContext", 10})] EnumGameLogContext LogContext; //记录内容
	 * 	[GMemberDef({"LogParam", 8})] string LogParam; //记录参数
	 * 	[GMemberDef({"CommentID", 10})] s16 CommentID; //评论100条录([取模]1/100后的商和[取余]1/100后的余数)
	 * 	[GMemberDef({"CommentMsg", 11})] string CommentMsg; //评论内容
	 * 	[GMemberDef({"Audited", 7})] u8 Audited; 
	 * };
	 */
	public static void PtCntUserGameLogInfo_Write(VirtualWorld.InStream ins, PtCntUserGameLogInfo v)
 	{		
		// The record begins with an enum rather than an int, so the reader must start with
		// EnumGameLogType_Read.
		EnumGameLogType_Write(ins,v.LogType); //记录类型
		ins.WriteInt(v.RelatedUserID); //相关用户ID
		ins.WriteByte(v.RelatedIsVip); //相关用户是否会员
		ins.WriteString(v.RelatedMemberExpireTime); //相关会员过期时间
		ins.WriteString(v.RelatedRoleName); //相关角色名字
		ins.WriteByte(v.RelatedGender); //相关性别(和Patch保存在一起）
		ins.WriteString(v.RelatedIcon); //相关互动头像
		ins.WriteByte(v.RelatedLevel); //相关玩家等级
		ins.WriteString(v.LogTime); //记录时间
		// The second enum comes after LogTime and before LogParam. Both sides must keep this
		// order.
		EnumGameLogContext_Write(ins,v.LogContext); //记录内容
		ins.WriteString(v.LogParam); //记录参数
		// CommentID is 16-bit, and the reader must use ReadShort at this position.
		ins.WriteShort(v.CommentID); //评论100条录([取模]1/100后的商和[取余]1/100后的余数)
		ins.WriteString(v.CommentMsg); //评论内容
		ins.WriteByte(v.Audited); 
	}
	public static void PtCntUserGameLogInfo_Read(VirtualWorld.OutStream os, out PtCntUserGameLogInfo v)
 	{				
		v = new PtCntUserGameLogInfo();
		EnumGameLogType_Read(os,out v.LogType); //记录类型
		v.RelatedUserID = os.ReadInt(); //相关用户ID
		v.RelatedIsVip = os.ReadByte(); //相关用户是否会员
		v.RelatedMemberExpireTime = os.ReadString(); //相关会员过期时间
		v.RelatedRoleName = os.ReadString(); //相关角色名字
		v.RelatedGender = os.ReadByte(); //相关性别(和Patch保存在一起）
		v.RelatedIcon = os.ReadString(); //相关互动头像
		v.RelatedLevel = os.ReadByte(); //相关玩家等级
		v.LogTime = os.ReadString(); //记录时间
		EnumGameLogContext_Read(os,out v.LogContext); //记录内容
		v.LogParam = os.ReadString(); //记录参数
		v.CommentID = os.ReadShort(); //评论100条录([取模]1/100后的商和[取余]1/100后的余数)
		v.CommentMsg = os.ReadString(); //评论内容
		// Last field of the record. Nothing more is read after it.
		v.Audited = os.ReadByte(); 
	}

    /*
	 * [GStructDef("PtCntUserFriendInfo", 69)]
	 * struct PtCntUserFriendInfo {
	 * 	[GMemberDef({"FriendUserID", 14})] s32 FriendUserID; //好友编号
	 * 	[GMemberDef({"AddTime", 8})] string AddTime; //加为好友的时间
	 * 	[GMemberDef({"AddSource", 11})] string AddSource; //加好友的来源
	 * 	[GMemberDef({"RelationShip", 15})] s32 RelationShip; //好友亲密度
	 * 	[GMemberDef({"C_TodayInteractiveAddRelationShipTimes", 44})] u8 C_TodayInteractiveAddRelationShipTimes; //今天通过互动增加亲密度的次数
	 * 	[GMemberDef({"C_RelationShipLevel", 20})] u8 C_RelationShipLevel; //关系级别
	 * 	[GMemberDef({"C_RelationShipName", 19})] string C_RelationShipName; //关系级别名字
	 * 	[GMemberDef({"RoleName", 10})] string RoleName; //角色名字
	 * 	[GMemberDef({"IsVip", 7})] u8 IsVip; //是否会员
	 * 	[GMemberDef({"MemberExpireTime", 16})] string MemberExpireTime; //会员过期时间
	 * 	[GMemberDef({"HouseNo", 9})] s32 HouseNo; //房间号
	 * 	[GMemberDef({"Gender", 8})] u8 Gender; //性别(和Patch保存在一起）
	 * 	[GMemberDef({"Icon", 7})] string Icon; //头像
	 * 	[GMemberDef({"Birthday", 10})] string Birthday; //生日
	 * 	[GMemberDef({"C_Age", 7})] s32 C_Age; //年龄
	 * 	[GMemberDef({"Country", 9})] string Country; //国家
	 * 	[GMemberDef({"City", 7})] string City; //城市
	 * 	[GMemberDef({"Level", 7})] u8 Level; //等级
	 * 	[GMemberDef({"LastLogoutTime", 16})] string LastLogoutTime; //最后下线时间
	 * 	[GMemberDef({"RacingRoleItemID", 18})] s32 RacingRoleItemID; //赛车场上的角色
	 * 	[GMemberDef({"CarItemIdSet", 14})] string CarItemIdSet; //车ID串
	 * 	[GMemberDef({"RelationShipToMe", 17})] s32 RelationShipToMe; //好友对我亲密度
	 * 	[GMemberDef({"C_RelationShipToMeLevel", 26})] u8 C_RelationShipToMeLevel; //好友对我关系级别
	 * 	[GMemberDef({"C_RelationShipToMeName", 25})] string C_RelationShipToMeName; //好友对我关系名称
	 * 	[GMemberDef({"C_IsOnline", 15})] u8 C_IsOnline; //是否在线
	 * };
	 */
	public static void PtCntUserFriendInfo_Write(VirtualWorld.InStream ins, PtCntUserFriendInfo v)
 	{		
		// Fields are written in this fixed order with no tags. Any reader of this record has to
		// follow the same order and widths.
		ins.WriteInt(v.FriendUserID); //好友编号
		ins.WriteString(v.AddTime); //加为好友的时间
		ins.WriteString(v.AddSource); //加好友的来源
		ins.WriteInt(v.RelationShip); //好友亲密度
		ins.WriteByte(v.C_TodayInteractiveAddRelationShipTimes); //今天通过互动增加亲密度的次数
		ins.WriteByte(v.C_RelationShipLevel); //关系级别
		ins.WriteString(v.C_RelationShipName); //关系级别名字
		ins.WriteString(v.RoleName); //角色名字
		ins.WriteByte(v.IsVip); //是否会员
		ins.WriteString(v.MemberExpireTime); //会员过期时间
		ins.WriteInt(v.HouseNo); //房间号
		ins.WriteByte(v.Gender); //性别(和Patch保存在一起）
		ins.WriteString(v.Icon); //头像
		ins.WriteString(v.Birthday); //生日
		ins.WriteInt(v.C_Age); //年龄
		ins.WriteString(v.Country); //国家
		ins.WriteString(v.City); //城市
		ins.WriteByte(v.Level); //等级
		ins.WriteString(v.LastLogoutTime); //最后下线时间
		ins.WriteInt(v.RacingRoleItemID); //赛车场上的角色
		ins.WriteString(v.CarItemIdSet); //车ID串
		ins.WriteInt(v.RelationShipToMe); //好友对我亲密度
		ins.WriteByte(v.C_RelationShipToMeLevel); //好友对我关系级别
		ins.WriteString(v.C_RelationShipToMeName); //好友对我关系名称
		ins.WriteByte(v.C_IsOnline); //是否在线
	}
}
}
