/*
 * Declares the callbacks a client implements to receive server replies for the mall and related
 * features: car and goods shops, chests and gift packs, item and car exchange, expired-item
 * handling, activation cards, top-ups, membership, gold purchase, fight protection, activities,
 * sign-in, VIP relief, item use, daily draw, stamina and level retries. Most features come as an
 * OK/Fail pair. Each Fail member takes a PtKeyValueInfo errinfo first and then repeats the
 * request's identifying values, such as ids, unique ids, page numbers or amounts, so a handler can
 * match the failure to what was asked. Every member ends with an int sessionID.
 */
using engine.core;
using engine.helper;
using engine.entrance;

using SystemDataSerializer;
using DataTypeTranslator;

namespace protocol
{
    namespace MallProto
    {
        namespace ClientRequest
        {
            /// <summary>
            /// An implementer must supply every member, even ones it ignores. Replies differ in how
            /// they report money. Some give only deltas, as CashBuyGoldOK does with addgold and
            /// consumedcash. Others give both a delta and the new balance, as BuyFightProtectOK
            /// does with consumedCash and leftCash. A handler must apply each value correctly,
            /// adding deltas and replacing balances. Paging values in the expired-item callbacks,
            /// and counters such as hasSignInTimes, are bytes, so they range from 0 to 255.
            /// Purchase failures for cars and goods repeat the currency as EnumMoneyType, so the
            /// caller can tell which payment path failed.
            /// </summary>
            public interface IReceiveRequest
            {
                #region 商城系统 汽车
                // 生成汽车商城 (S2C)
                //      mallcarlist     汽车商城内的所有汽车信息列表
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_OpenCarMallResult(PtCntCarMallList mallcarlist, int sessionID);

                //      购买汽车失败
                //      errinfo         区分“做什么时发生的错误”与“发生了什么错误”
                //      caritemid               当前购买ID
                //      carnickname             当前汽车的昵称
                //      usemoneytpye            使用何种货币进行购买
                //      sessionID               服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_BuyCarFail(PtKeyValueInfo errinfo, int caritemid, string carnickname, EnumMoneyType usemoneytpye, int sessionID);

                // 购买汽车成功
                //      usercar                 购买成功的车辆信息
                //      onceHasCarBreeds        本次获取新车后，玩家所拥有的车品种数量里个位数是否发生变化————仅通知客户端，用于“成就系统”
                //      C_HasCarStarLevelTitle 	本次获取新车后，玩家所拥有的车星级和等级称号是否发生变化
                //          1000000     0000000
                //          星1-5       等1-7
                //      sessionID               服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_BuyCarOK(PtCntUserCarInfo usercar, string onceHasCarBreeds, byte C_HasCarStarLevelTitle, byte C_HasCarLevelTitle, int sessionID);
                #endregion

                #region 商城系统 物品
                // 生成杂货商城 (S2C)
                //      mallid           杂货商城的编号
                //      viewclass        当前界面需要显示的商品类别
                //      mallgoodslist    杂货商城内的所有物品种类信息列表
                //      sessionID        服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_OpenGoodsMallResult(int mallid, string viewclass, PtCntGoodsMallList mallgoodslist, int sessionID);

                //      购买物品失败
                //      errinfo         区分“做什么时发生的错误”与“发生了什么错误”
                //      mallid          当前所在杂货商城ID
                //      goodsid         当前购买物品ID
                //      buynum          当前购买物品数量
                //      usemoneytpye    使用何种货币进行购买
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_BuyGoodsFail(PtKeyValueInfo errinfo, int mallid, int goodsid, int buynum, EnumMoneyType usemoneytpye, int sessionID);

                // 购买物品成功
                //      mallid                 当前所在杂货商城ID
                //      recvedusergoodslist    购买物品列表信息
                //      sessionID              服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_BuyGoodsOK(int mallid, PtCntUserGoodsList recvedusergoodslist, int sessionID);
                #endregion

                #region 商城系统 宝箱（物品宝箱和汽车宝箱）

                //      打开物品宝箱失败
                //      errinfo         区分“做什么时发生的错误”与“发生了什么错误”
                //      chestid         物品宝箱的编号
                //      uniqueid        物品开启时的唯一编号
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_OpenChestFail(PtKeyValueInfo errinfo, int chestid, string uniqueid, int sessionID);

                // 打开物品宝箱成功
                //      addcash                 开物品宝箱后增加的点卷
                //      addgold                 开物品宝箱后增加的金币
                //      addpatch                开物品宝箱后增加的碎片
                //      recvedusergoodslist     开物品宝箱后获取的物品列表
                //      sessionID               服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_OpenChestOK(int addcash, int addgold, int addpatch, PtCntUserGoodsList recvedusergoodslist, int sessionID);

                //      打开汽车宝箱失败
                //      errinfo         区分“做什么时发生的错误”与“发生了什么错误”
                //      carchestid      汽车宝箱的编号
                //      uniqueid        汽车宝箱开启时的唯一编号
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_OpenCarChestFail(PtKeyValueInfo errinfo, int carchestid, string uniqueid, int sessionID);

                // 打开汽车宝箱成功
                //      getCar                          是否开出汽车
                //      usercar                         开到的车辆信息（如果有新车）
                //      C_HasCarStarLevelTitle 	        本次开宝箱后玩家新车星级和等级称号是否发生变化
                //                                            1000000     0000000
                //                                            星1-5       等1-7
                //      sessionID                       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_OpenCarChestOK(byte getCar, PtCntUserCarInfo usercar, byte C_HasCarStarLevelTitle, byte C_HasCarLevelTitle, int sessionID);

                //      打开物品礼包失败
                //      errinfo         区分“做什么时发生的错误”与“发生了什么错误”
                //      goodssetid      物品礼包的编号
                //      uniqueid        物品礼包开启时的唯一编号
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_OpenGoodsSetFail(PtKeyValueInfo errinfo, int goodssetid, string uniqueid, int sessionID);

                //打开物品礼包成功
                //      recvedusergoodslist     开物品礼包后获取的物品列表
                //      sessionID               服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_OpenGoodsSetOK(PtCntUserGoodsList recvedusergoodslist, int sessionID);

                #endregion

                #region 商城系统 转换
                // 物品转换失败
                //      errinfo          区分“做什么时发生的错误”与“发生了什么错误”
                //      targetgoodsid    要转换到的物品ID
                //      exchangeway      转换方式
                //      usedcash         转换所花点卷
                //      sessionID        服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_GoodsExchangeFail(PtKeyValueInfo errinfo, int targetgoodsid, byte exchangeway, int usedcash, int sessionID);


                // 物品转换成功
                //      targetgoodsid    要转换到的物品ID
                //      exchangeway      转换方式
                //      usedcash         转换所花点卷
                //      sessionID        服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_GoodsExchangeOK(int targetgoodsid, byte exchangeway, int usedcash, int sessionID);

                //      汽车转换失败
                //      errinfo         区分“做什么时发生的错误”与“发生了什么错误”
                //      targetcarid     要转换到的汽车ID
                //      exchangeway     转换方式
                //      usedcash        转换所花点卷
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_CarExchangeFail(PtKeyValueInfo errinfo, int targetcarid, byte exchangeway, int usedcash, int sessionID);


                // 汽车转换成功
                //      targetcarid     要转换到的汽车ID
                //      exchangeway     转换方式
                //      usedcash        转换所花点卷
                //      C_HasCarStarLevelTitle 	转换成功后玩家新车星级和等级称号是否发生变化
                //                                      1000000     0000000
                //                                      星1-5       等1-7
                //      newusercar      转换获取的新车信息，客户端依靠此参数增加车辆信息
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_CarExchangeOK(int targetcarid, byte exchangeway, int usedcash, byte C_HasCarStarLevelTitle, byte C_HasCarLevelTitle, PtCntUserCarInfo newusercar, int sessionID);
                #endregion

                #region 商城系统 已（过期）物品处理
                // 获取可处理的已（过期）物品列表成功
                //      pageno                 当前页码
                //      totalpage              总页码
                //      goodsexpiredloglist    当前页的记录列表
                //      sessionID              服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_GetGoodsExpiredLogListOK(byte pageno, byte totalpage, PtCntUserGameLogList goodsexpiredloglist, int sessionID);

                // 获取可处理的已（过期）物品列表失败
                //      errinfo         区分“做什么时发生的错误”与“发生了什么错误”
                //      pageno          查找请求的页码
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_GetGoodsExpiredLogListFail(PtKeyValueInfo errinfo, byte pageno, int sessionID);

                // 回收物品失败
                //      errinfo         区分“做什么时发生的错误”与“发生了什么错误”
                //      goodsid         物品ID
                //      uniqueid        物品的唯一编号
                //      backnum         回收数量
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_RecoveryGoodsFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int backnum, int sessionID);

                // 回收物品成功
                void On_LS2C_RecoveryGoodsOK(int goodsid, string uniqueid, int backnum, int sessionID);

                // 续费物品失败
                //      errinfo         区分“做什么时发生的错误”与“发生了什么错误”
                //      goodsid         物品ID
                //      uniqueid        物品的唯一编号
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_RenewGoodsFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID);

                // 续费物品成功
                void On_LS2C_RenewGoodsOK(int goodsid, string uniqueid, int sessionID);
                #endregion

                #region 商城系统 激活卡
                // 兑换激活卡失败
                //      errinfo         区分“做什么时发生的错误”与“发生了什么错误”
                //      cardcode        激活卡号
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_ExchangeActiveCardFail(PtKeyValueInfo errinfo, string cardcode, int sessionID);

                // 兑换激活卡成功
                //      cardcode                激活卡号
                //      presentgoodsid          赠送的物品ID
                //      presentnum              赠送的物品数量
                //      recvedusergoodslist     获取的物品列表
                //      sessionID               服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_ExchangeActiveCardOK(string cardcode, int presentgoodsid, int presentnum, PtCntUserGoodsList recvedusergoodslist, int sessionID);
                #endregion

                #region 商城系统 充值
                // 苹果商店购买点卷失败
                void On_LS2C_BuyCashOnAppleFail(PtKeyValueInfo errinfo, string productID, string receiptdata, int sessionID);

                // 苹果商店购买点卷成功
                void On_LS2C_BuyCashOnAppleOK(string productID, int cashnum, string receiptdata, string transactionid, int sessionID);

                // 网页购买点卷成功
                void On_LS2C_BuyCashOnWebOK(int buyInCash, int rechargedCash, int sessionID);
                #endregion

                #region 商城系统 会员
                // 激活会员失败
                void On_LS2C_ActiveMemberFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID);

                // 激活会员成功
                void On_LS2C_ActiveMemberOK(int goodsid, string uniqueid, string memberExpireTime, int CurrActionForceLimit, int CurrFriendNumLimit, int sessionID);
                #endregion

                #region 商城系统 点卷购买金币
                // 点卷购买金币失败
                void On_LS2C_CashBuyGoldFail(PtKeyValueInfo errinfo, int buygoldnum, string callfor, int sessionID);

                // 点卷购买金币成功
                void On_LS2C_CashBuyGoldOK(int buygoldnum, string callfor, int addgold, int buytimes, byte addpowernum, int consumedcash, int sessionID);
                #endregion

                #region 商城系统 对战保护
                // 购买对战保护失败
                void On_LS2C_BuyFightProtectFail(PtKeyValueInfo errinfo, byte fightProtectID, int sessionID);

                // 购买对战保护成功
                void On_LS2C_BuyFightProtectOK(byte fightProtectID, int consumedCash, int leftCash, int addProtectMinutes, string protectStartTime, int protectHoldSeconds, int buyProtectCoolMinutes, int sessionID);
                #endregion

                #region 活动
                // 获取活动列表失败
                void On_LS2C_GetActivityListFail(PtKeyValueInfo errinfo, byte activityType, int sessionID);

                // 获取活动列表成功
                void On_LS2C_GetActivityListOK(byte activityType, PtCntActivityList activityList, int sessionID);

                // 领取财神奖励失败
                void On_LS2C_TakeGodOfWealthAwardFail(PtKeyValueInfo errinfo, int activityID, int inputCash, int sessionID);

                // 领取财神奖励成功
                void On_LS2C_TakeGodOfWealthAwardOK(int activityID, int inputCash, int awardcash, int sessionID);

                // 领取活动奖励失败
                void On_LS2C_TakeActivityAwardFail(PtKeyValueInfo errinfo, byte activityType, int activityID, int sessionID);

                // 领取活动奖励成功
                void On_LS2C_TakeActivityAwardOK(byte activityType, int activityID, int awardcash, int awardgold, PtCntUserGoodsList awardgoodslist, int sessionID);

                // 领取每日充值赠送奖励失败
                void On_LS2C_TakeDayPresent4ChargeAwardFail(PtKeyValueInfo errinfo, int activityID, int sessionID);

                // 领取每日充值赠送奖励成功
                void On_LS2C_TakeDayPresent4ChargeAwardOK(int activityID, PtCntActivityInfo activityinfo, int awardcash, int sessionID);
                #endregion

                #region 签到
                // 查询签到次数结果
                void On_LS2C_QuerySignInTimesResult(byte hasSignInTimes, string lastSignInTime, byte awardSignInTimes, int sessionID);

                // 签到失败
                void On_LS2C_SignInFail(PtKeyValueInfo errinfo, int sessionID);

                // 签到成功
                void On_LS2C_SignInOK(byte hasSignInTimes, string lastSignInTime, byte awardSignInTimes, int awardItemID, int awardNum, int sessionID);
                #endregion

                #region 客户端赠送点卷
                // 查询客户端赠送点卷是否关闭的结果
                void On_LS2C_QueryCntGiveCashCloseResult(byte cntGiveCashClose, int sessionID);

                // 客户端赠送点卷失败
                void On_LS2C_CntGiveCashFail(PtKeyValueInfo errinfo, int cashnum, string givefor, int sessionID);

                // 客户端赠送点卷成功
                void On_LS2C_CntGiveCashOK(int cashnum, string givefor, int addcash, int sessionID);
                #endregion

                #region VIP救济金
                // 查询VIP救济金结果
                void On_LS2C_QueryVipRescAwardResult(byte isTaked, int awardGold, int sessionID);

                // 领取VIP救济金失败
                void On_LS2C_VipRescAwardFail(PtKeyValueInfo errinfo, int sessionID);

                // 领取VIP救济金成功
                void On_LS2C_VipRescAwardOK(int awardGold, int sessionID);
                #endregion

                #region 道具使用
                // 金币袋加速失败
                void On_LS2C_GoldBagAccelerateFail(PtKeyValueInfo errinfo, int sessionID);

                // 金币袋加速成功
                void On_LS2C_GoldBagAccelerateOK(int goodsid, string uniqueid, string takeGoldBagTime, int sessionID);

                // 使用抢夺保护卡失败
                void On_LS2C_UseRobProtectCardFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID);

                // 使用抢夺保护卡成功
                void On_LS2C_UseRobProtectCardOK(int goodsid, string uniqueid, string protectEndTime, int sessionID);
                #endregion

                #region 每日抽奖
                // 每日抽奖成功
                void On_LS2C_DailyDrawOK(int dailydrawID, byte CanUseCash, int consumedCash, int drawedid, int awardItemID, int awardNum, int expiretime, int leftTimes, int undrawedEquipCount, int coolminutes, int sessionID);

                // 每日抽奖失败
                void On_LS2C_DailyDrawFail(PtKeyValueInfo errinfo, int dailydrawID, byte CanUseCash, int sessionID);

                // 请求每日抽奖冷却时间成功
                void On_LS2C_RequestDailyDrawCoolSecondsOK(PtUserDailyDrawList drawinfolist, int sessionID);

                // 请求每日抽奖冷却时间失败
                void On_LS2C_RequestDailyDrawCoolSecondsFail(PtKeyValueInfo errinfo, int sessionID);

                // 装备转换失败
                void On_LS2C_ConvertEquipFail(PtKeyValueInfo errinfo, int DailyDrawID, int sessionID);

                // 装备转换成功
                void On_LS2C_ConvertEquipOK(int DailyDrawID, int convertEquipID, int giveNum, int undrawedEquipCount, int sessionID);
                #endregion

                #region 体力与关卡次数
                // 购买体力成功
                void On_LS2C_UserBuyActionForceOK(int ConsumedCash, int AddActionForce, int sessionID);

                // 购买体力失败
                void On_LS2C_UserBuyActionForceFail(PtKeyValueInfo errinfo, int sessionID);

                // 重置关卡每日挑战次数成功
                void On_LS2C_ResetLevelDailyPlayTimesOK(int BaseLevelID, int LittleLevelID, int Difficulty, int ConsumedCash, int CurrLeftTimes, int sessionID);

                // 重置关卡每日挑战次数失败
                void On_LS2C_ResetLevelDailyPlayTimesFail(PtKeyValueInfo errinfo, int BaseLevelID, int LittleLevelID, int Difficulty, int sessionID);
                #endregion
            }
        }
    }
}
