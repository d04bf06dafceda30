using System;
using System.Collections.Generic;
using protocol;
using protocol.MallProto.ClientRequest;
using dataprotocol;
using protocol.MallProto.ClientCallback;
using UnityEngine;

/// <summary>
/// Singleton that both sends the mall, reward and purchase requests and receives their replies.
/// Each reply handler logs, may update GameData, then forwards the result to a UI event handler.
/// </summary>
public class NetMall : IReceiveRequest
{
    private static NetMall sInstance;
    private GameData mGameData;
    private ScenceMain mScenceMain;
    private Netbase netbase;

    /// <summary>
    /// Caches NetControl.netbase, GameData.instance and ScenceMain.instance once, on first use of
    /// `instance`. Those objects must already exist by then, because a later replacement is never
    /// picked up here.
    /// </summary>
    private NetMall()
    {
        netbase = NetControl.netbase;
        mGameData = GameData.instance;
        mScenceMain = ScenceMain.instance;
    }

    public static NetMall instance
    {
        get
        {
            // Lazy creation with no locking. This relies on `instance` being touched only from the
            // thread that dispatches network replies and UI calls.
            if (sInstance == null)
            {
                sInstance = new NetMall();
            }

            return sInstance;
        }
    }

    #region 处理返回消息
    /// <summary>
    /// 打开赛车商城成功返回
    /// </summary>
    /// <param name="mallcarlist">商城赛车列表</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_OpenCarMallResult(PtCntCarMallList mallcarlist, int sessionID)
    {
        Debuger.Log("获取商城赛车信息成功总量为:" + mallcarlist.Count);
        // The same Receive_MallGoodsInfoDic name serves car lists and goods lists through
        // overloads on the list type.
        mGameData.Receive_MallGoodsInfoDic(ref mallcarlist);
        ModuleManager.GetSceneMainEventHandler().DataRequestOK(DataStyle.DataRequestType.OpenCarMall);
    }
    /// <summary>
    /// 购买赛车失败通知
    /// </summary>
    /// <param name="errinfo"></param>
    /// <param name="caritemid"></param>
    /// <param name="carnickname"></param>
    /// <param name="usemoneytpye"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_BuyCarFail(PtKeyValueInfo errinfo, int caritemid, string carnickname, EnumMoneyType usemoneytpye, int sessionID)
    {
        Debuger.Log("购买赛车失败" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnBuyCarFail(errinfo.Value);
    }
    /// <summary>
    /// 购买赛车成功通知
    /// </summary>
    /// <param name="usercar"></param>
    /// <param name="onceHasCarBreeds"></param>
    /// <param name="C_HasCarStarLevelTitle"></param>
    /// <param name="C_HasCarLevelTitle"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_BuyCarOK(PtCntUserCarInfo usercar, string onceHasCarBreeds, byte C_HasCarStarLevelTitle, byte C_HasCarLevelTitle, int sessionID)
    {
        Debuger.Log("购买赛车成功" + usercar.RacingCarItemID);
        // The titles are written before OnBuyCarOK so the UI reads the updated values when it
        // reacts.
        mGameData.HasCarLevelTitle = C_HasCarLevelTitle;
        mGameData.HasCarStarTitle = C_HasCarStarLevelTitle;
        ModuleManager.GetSceneMainEventHandler().OnBuyCarOK(DataConvert.PtCntUserCarInfo2Share(usercar));
    }

    /// <summary>
    /// 打开物品商城成功返回
    /// </summary>
    /// <param name="mallid">商城ID</param>
    /// <param name="viewclass">商城显示类型</param>
    /// <param name="mallgoodslist">商城物品列表</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_OpenGoodsMallResult(int mallid, string viewclass, PtCntGoodsMallList mallgoodslist, int sessionID)
    {
        Debuger.Log("获取商城物品信息成功,物品总量为:" + mallgoodslist.Count);
        // Goods-mall counterpart of the car-mall load. Completion is signalled with
        // DataRequestType.OpenGoodsMall.
        mGameData.Receive_MallGoodsInfoDic(ref mallgoodslist);
        ModuleManager.GetSceneMainEventHandler().DataRequestOK(DataStyle.DataRequestType.OpenGoodsMall);
    }
    /// <summary>
    /// 购买商城物品失败返回
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="mallid">商城ID</param>
    /// <param name="goodsid">物品ID</param>
    /// <param name="buynum">购买物品数量</param>
    /// <param name="usemoneytpye">支付类型</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_BuyGoodsFail(PtKeyValueInfo errinfo, int mallid, int goodsid, int buynum, EnumMoneyType usemoneytpye, int sessionID)
    {
        Debuger.Log("On_LS2C_BuyGoodsFail"+errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().BuyGoodsFail(errinfo.Value);
    }
    /// <summary>
    /// 购买商城物品成功返回
    /// </summary>
    /// <param name="mallid">商城ID</param>
    /// <param name="recvedusergoodslist">所获得的玩家商店物品列表</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_BuyGoodsOK(int mallid, PtCntUserGoodsList recvedusergoodslist, int sessionID)
    {
        Debuger.Log("On_LS2C_BuyGoodsOK");
        // Success is reported with no details; the received goods list is not forwarded.
        ModuleManager.GetSceneMainEventHandler().BuyGoodsOK();
    }

    /// <summary>
    /// 开箱子失败返回
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="chestid">箱子ID</param>
    /// <param name="uniqueid">物品唯一标识</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_OpenChestFail(PtKeyValueInfo errinfo, int chestid, string uniqueid, int sessionID)
    {
        Debuger.Log("On_LS2C_OpenChestFail"+errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnUseGoodsFail(errinfo.Value);
    }
    /// <summary>
    /// 开箱子成功返回
    /// </summary>
    /// <param name="addcash">增加的点券</param>
    /// <param name="addgold">增加的钻石</param>
    /// <param name="addpatch">增加的碎片</param>
    /// <param name="recvedusergoodslist">所获得的玩家商品列表</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_OpenChestOK(int addcash, int addgold, int addpatch, PtCntUserGoodsList recvedusergoodslist, int sessionID)
    {
        Debuger.Log("On_LS2C_OpenChestOK");
        // The special currencies go first, then the converted goods list is appended. The UI
        // receives them in that order.
        DataStyle.AwardInfo info = new DataStyle.AwardInfo();
        info.AddSpecialGoods(DataStyle.SpecialGoods.Cash, addcash);
        info.AddSpecialGoods(DataStyle.SpecialGoods.Gold, addgold);
        info.AddSpecialGoods(DataStyle.SpecialGoods.Patch, addpatch);
        // Passed by ref because the converter takes a ref parameter; only its returned list is
        // used here.
        info.GoodList.AddRange(DataConvert.PtCntUserGoodsInfoList2C(ref recvedusergoodslist));
        Debuger.Log("GoodList=" + info.GoodList.Count);
        ModuleManager.GetSceneMainEventHandler().OnUseGoodsOK(info);
    }

    /// <summary>
    /// 打开赛车箱子失败返回
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="carchestid">赛车箱子ID</param>
    /// <param name="uniqueid">物品唯一标识</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_OpenCarChestFail(PtKeyValueInfo errinfo, int carchestid, string uniqueid, int sessionID)
    {
        Debuger.Log("On_LS2C_OpenCarChestFail"+errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnUseGoodsFail(errinfo.Value);
    }
    /// <summary>
    /// 打开赛车箱子成功返回
    /// </summary>
    /// <param name="getCar"></param>
    /// <param name="usercar">获得的赛车信息</param>
    /// <param name="C_HasCarStarLevelTitle"></param>
    /// <param name="C_HasCarLevelTitle"></param>
    /// <param name="sessionID"></param>
    public void On_LS2C_OpenCarChestOK(byte getCar, PtCntUserCarInfo usercar, byte C_HasCarStarLevelTitle, byte C_HasCarLevelTitle, int sessionID)
    {
        Debuger.Log("On_LS2C_OpenCarChestOK");
        // Both car titles are stored whether or not a car was actually granted.
        mGameData.HasCarStarTitle = C_HasCarStarLevelTitle;
        mGameData.HasCarLevelTitle = C_HasCarLevelTitle;
        DataStyle.AwardInfo info = null;
        // When getCar is 0, info stays null and OnUseGoodsOK receives null. The UI must handle a
        // null award.
        if (getCar > 0)//获得赛车
        {
            info = new DataStyle.AwardInfo();
            // The car is added to the owned-car dictionary before RefreshParkingCar, so the
            // refresh sees the new car.
            mGameData.AddOneCarInfoToDic(DataConvert.PtCntUserCarInfo2Share(usercar));
            // The award entry is always quantity 1, because one chest yields at most one car.
            info.AddNormalGoods(usercar.RacingCarItemID, 1);
            mScenceMain.RefreshParkingCar();
        }
        ModuleManager.GetSceneMainEventHandler().OnUseGoodsOK(info);
    }

    /// <summary>
    /// 开启物品包失败返回, 不论是返回什么结果，物品都要被销毁掉
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="goodssetid">物品包ID</param>
    /// <param name="uniqueid">物品唯一标识</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_OpenGoodsSetFail(PtKeyValueInfo errinfo, int goodssetid, string uniqueid, int sessionID)
    {
    }
    /// <summary>
    /// 开物品包成功返回
    /// </summary>
    /// <param name="recvedusergoodslist">所获得的玩家商品列表</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_OpenGoodsSetOK(PtCntUserGoodsList recvedusergoodslist, int sessionID)
    {
    }

    /// <summary>
    /// 物品兑换失败
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="targetgoodsid">想要兑换物品ID</param>
    /// <param name="exchangeway">兑换类型</param>
    /// <param name="usedcash">需要的点券数量</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_GoodsExchangeFail(PtKeyValueInfo errinfo, int targetgoodsid, byte exchangeway, int usedcash, int sessionID)
    {
        Debuger.Log("On_LS2C_GoodsExchangeFail"+errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().GoodsExchangeFail(errinfo.Value);
    }
    /// <summary>
    /// 物品兑换成功返回
    /// </summary>
    /// <param name="targetgoodsid">兑换到的物品ID</param>
    /// <param name="exchangeway">兑换类型</param>
    /// <param name="usedcash">需要的点券数量</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_GoodsExchangeOK(int targetgoodsid, byte exchangeway, int usedcash, int sessionID)
    {
        Debuger.Log("On_LS2C_GoodsExchangeOK" + targetgoodsid);
        DataStyle.AwardInfo info = new DataStyle.AwardInfo();
        // The exchange always awards exactly one of the target goods.
        info.AddNormalGoods(targetgoodsid, 1);
        ModuleManager.GetSceneMainEventHandler().GoodsExchangeOK(info);
    }

    /// <summary>
    /// 集齐赛车碎片换车失败
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="targetcarid">赛车ID</param>
    /// <param name="exchangeway">兑换类型</param>
    /// <param name="usedcash">需要的点券数量</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_CarExchangeFail(PtKeyValueInfo errinfo, int targetcarid, byte exchangeway, int usedcash, int sessionID)
    {
    }
    /// <summary>
    /// 集齐赛车碎片换车成功返回
    /// </summary>
    /// <param name="targetcarid">赛车ID</param>
    /// <param name="exchangeway">兑换类型</param>
    /// <param name="usedcash">需要的点券数量</param>
    /// <param name="C_HasCarStarLevelTitle"></param>
    /// <param name="C_HasCarLevelTitle"></param>
    /// <param name="newusercar">精英赛道开启时获得的新赛车</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_CarExchangeOK(int targetcarid, byte exchangeway, int usedcash, byte C_HasCarStarLevelTitle, byte C_HasCarLevelTitle, PtCntUserCarInfo newusercar, int sessionID)
    {
    }

    /// <summary>
    /// 获取过期物品消费日志成功返回
    /// </summary>
    /// <param name="pageno">页码</param>
    /// <param name="totalpage">总页数</param>
    /// <param name="goodsexpiredloglist">过期物品日志列表</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_GetGoodsExpiredLogListOK(byte pageno, byte totalpage, PtCntUserGameLogList goodsexpiredloglist, int sessionID)
    {
    }
    /// <summary>
    /// 获取过期物品消费日志失败
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="pageno">页码</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_GetGoodsExpiredLogListFail(PtKeyValueInfo errinfo, byte pageno, int sessionID)
    {
    }
    /// <summary>
    /// 物品回收失败返回
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="goodsid">物品ID</param>
    /// <param name="uniqueid">物品唯一标识</param>
    /// <param name="backnum">回收数量</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_RecoveryGoodsFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int backnum, int sessionID)
    {
        Debuger.Log("On_LS2C_RecoveryGoodsFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().RecoveryGoodsFail(errinfo.Value);
    }
    /// <summary>
    /// 物品回收成功返回
    /// </summary>
    /// <param name="goodsid">物品ID</param>
    /// <param name="uniqueid">物品唯一标识</param>
    /// <param name="backnum">回收数量</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_RecoveryGoodsOK(int goodsid, string uniqueid, int backnum, int sessionID)
    {
        Debuger.Log("On_LS2C_RecoveryGoodsOK" + goodsid);
        ModuleManager.GetSceneMainEventHandler().RecoveryGoodsOK();
    }

    /// <summary>
    /// 物品续期失败
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="goodsid">物品ID</param>
    /// <param name="uniqueid">物品唯一标识</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_RenewGoodsFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID)
    {
    }
    /// <summary>
    /// 物品续期成功返回
    /// </summary>
    /// <param name="goodsid">物品ID</param>
    /// <param name="uniqueid">物品唯一标识</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_RenewGoodsOK(int goodsid, string uniqueid, int sessionID)
    {
    }

    /// <summary>
    /// 激活卡兑换物品失败返回
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="cardcode">卡号</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_ExchangeActiveCardFail(PtKeyValueInfo errinfo, string cardcode, int sessionID)
    {
        Debuger.Log("On_LS2C_ExchangeActiveCardFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnExchangeActiveCardFail(errinfo.Value);
    }
    /// <summary>
    /// 激活卡兑换物品成功返回
    /// </summary>
    /// <param name="cardcode">卡号</param>
    /// <param name="presentgoodsid">赠送物品ID</param>
    /// <param name="presentnum">赠送数量</param>
    /// <param name="recvedusergoodslist">收到的玩家物品列表（用于在客户端拿到道具的真实UniqueID）</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_ExchangeActiveCardOK(string cardcode, int presentgoodsid, int presentnum, PtCntUserGoodsList recvedusergoodslist, int sessionID)
    {
        Debuger.Log("On_LS2C_RecoveryGoodsOK" + cardcode);
        DataStyle.AwardInfo info = new DataStyle.AwardInfo();
        // The award shows presentgoodsid and presentnum; recvedusergoodslist is not used for
        // display.
        info.AddNormalGoods(presentgoodsid, presentnum);
        ModuleManager.GetSceneMainEventHandler().OnExchangeActiveCardOK(info);
    }

    /// <summary>
    /// 苹果内购点券支付失败通知
    /// </summary>
    /// <param name="productID">苹果产品ID</param>
    /// <param name="receiptdata">receipt数据</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_BuyCashOnAppleFail(PtKeyValueInfo errinfo, string productID, string receiptdata, int sessionID)
    {
        Debuger.Log("On_LS2C_BuyCashOnAppleFail" + errinfo.Value);
        //验证失败也删除本地交易
        if (errinfo.Key.Equals("106") || errinfo.Key.Equals("107") || errinfo.Key.Equals("108") || errinfo.Key.Equals("109") || errinfo.Key.Equals("203"))
        {
            Debug.Log("remove transaction");
            // The receipt is cleared locally only for the error keys listed above. Any other
            // failure key leaves the transaction pending in PurchaseManager, so it can be sent
            // again later.
            PurchaseManager.Instance.ValidateOrderOK(PayMode.AppStore, receiptdata);
        }
    }
    /// <summary>
    /// 苹果内购点券支付成功返回
    /// </summary>
    /// <param name="productID">苹果产品ID</param>
    /// <param name="cashnum">充值点券数量</param>
    /// <param name="receiptdata">receipt数据</param>
    /// <param name="transactionid">苹果自动产生的交易ID</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_BuyCashOnAppleOK(string productID, int cashnum, string receiptdata, string transactionid, int sessionID)
    {
        Debuger.Log("On_LS2C_BuyCashOnAppleOK");
        // On success the same call as the failure path removes the pending App Store transaction.
        // Without it, the receipt would stay queued and be validated again.
        PurchaseManager.Instance.ValidateOrderOK(PayMode.AppStore, receiptdata);
    }
    /// <summary>
    /// 通过网页买点券成功返回
    /// </summary>
    /// <param name="buyInCash">网站购买的点券数量</param>
    /// <param name="rechargedCash">扣除费用所充值的点券数量</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_BuyCashOnWebOK(int buyInCash, int rechargedCash, int sessionID)
    {
    }

    /// <summary>
    /// 使用物品成为VIP失败返回
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="goodsid">会员卡ID</param>
    /// <param name="uniqueid">物品唯一标识</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_ActiveMemberFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID)
    {
        Debuger.Log("On_LS2C_CashBuyGoldFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnUseGoodsFail(errinfo.Value);
    }

    /// <summary>
    /// 使用物品成为VIP成功返回
    /// </summary>
    /// <param name="goodsid">会员卡ID</param>
    /// <param name="uniqueid">物品唯一标识</param>
    /// <param name="memberExpireTime">VIP过期时间</param>
    /// <param name="CurrActionForceLimit">每日购买体力上限</param>
    /// <param name="CurrFriendNumLimit">个人好友数量上限</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_ActiveMemberOK(int goodsid, string uniqueid, string memberExpireTime, int CurrActionForceLimit, int CurrFriendNumLimit, int sessionID)
    {
        Debuger.Log("On_LS2C_ActiveMemberOK" + memberExpireTime);
        // DateTime.Parse uses the current culture. A string it cannot parse throws before
        // ActionForceLimit is set or the UI is notified.
        mGameData.MemberExpireTime = DateTime.Parse(memberExpireTime);
        mGameData.ActionForceLimit = CurrActionForceLimit;
        // Null award: becoming a member grants no goods to display.
        ModuleManager.GetSceneMainEventHandler().OnUseGoodsOK(null);
    }

    /// <summary>
    /// 钻石兑换金币失败返回
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="buygoldnum">需要兑换的金币数量</param>
    /// <param name="callfor">功能模块</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_CashBuyGoldFail(PtKeyValueInfo errinfo, int buygoldnum, string callfor, int sessionID)
    {
        Debuger.Log("On_LS2C_CashBuyGoldFail" + errinfo.Value);
    }

    /// <summary>
    /// 钻石兑换金币成功返回
    /// </summary>
    /// <param name="buygoldnum">需要兑换的金币数量</param>
    /// <param name="callfor">功能模块</param>
    /// <param name="addgold">成功添加的金币数量</param>
    /// <param name="buytimes">当前的购买次数</param>
    /// <param name="addpowernum">加减体力</param>
    /// <param name="consumedcash">消耗的点券数量</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_CashBuyGoldOK(int buygoldnum, string callfor, int addgold, int buytimes, byte addpowernum, int consumedcash, int sessionID)
    {
        Debuger.Log("On_LS2C_CashBuyGoldOK " + consumedcash);
    }


    /// <summary>
    /// 购买对战保护时间失败返回
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="fightProtectID">对战保护时间ID</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_BuyFightProtectFail(PtKeyValueInfo errinfo, byte fightProtectID, int sessionID)
    {
        Debuger.Log("On_LS2C_BuyFightProtectFail" + errinfo.Value);
    }
    /// <summary>
    /// 購買被搶奪保護時間成功返回
    /// </summary>
    /// <param name="fightProtectID">時間保護ID</param>
    /// <param name="consumedCash">已消耗的點券</param>
    /// <param name="leftCash">剩余的點券</param>
    /// <param name="addProtectMinutes">增加的保護時間（分鐘）</param>
    /// <param name="protectStartTime">被抢夺保护开始时间</param>
    /// <param name="protectHoldSeconds">被抢夺保护持续时间（秒）</param>
    /// <param name="buyProtectCoolMinutes">购买保护时间的CD时间（分钟）</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_BuyFightProtectOK(byte fightProtectID, int consumedCash, int leftCash, int addProtectMinutes, string protectStartTime, int protectHoldSeconds, int buyProtectCoolMinutes, int sessionID)
    {
        Debuger.Log("On_LS2C_BuyFightProtectOK");
    }

    /// <summary>
    /// 获取活动信息失败
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="activityType">活动类型</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_GetActivityListFail(PtKeyValueInfo errinfo, byte activityType, int sessionID)
    {
        Debuger.Log("获取活动信息失败" + errinfo.Value);
    }
    /// <summary>
    /// 获取活动信息成功返回
    /// </summary>
    /// <param name="activityType">活动类型</param>
    /// <param name="activityList">获取到的活动列表</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_GetActivityListOK(byte activityType, PtCntActivityList activityList, int sessionID)
    {
        Debuger.Log("获取活动信息成功！" + activityList.Count);
        // Activity data is stored before DataRequestOK fires, so listeners read the new list.
        mGameData.Receive_MyActivityInfo(ref activityList);
        ModuleManager.GetSceneMainEventHandler().DataRequestOK(DataStyle.DataRequestType.GetActivityList);
    }

    /// <summary>
    /// 領取財神活動獎勵失敗
    /// </summary>
    /// <param name="errinfo">錯誤信息</param>
    /// <param name="activityID">活動ID</param>
    /// <param name="inputCash">投入的現金</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_TakeGodOfWealthAwardFail(PtKeyValueInfo errinfo, int activityID, int inputCash, int sessionID)
    {
    }
    /// <summary>
    /// 領取財神活動獎勵成功返回
    /// </summary>
    /// <param name="activityID">活動ID</param>
    /// <param name="inputCash">投入的現金</param>
    /// <param name="awardcash">獎勵的現金</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_TakeGodOfWealthAwardOK(int activityID, int inputCash, int awardcash, int sessionID)
    {
    }

    /// <summary>
    /// 领取活动奖励失败返回
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="activityType">活动类型</param>
    /// <param name="activityID">活动ID</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_TakeActivityAwardFail(PtKeyValueInfo errinfo, byte activityType, int activityID, int sessionID)
    {
        Debuger.Log("领取活动奖励失败:" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnTakeActivityAwardFail(errinfo.Value);
    }
    /// <summary>
    /// 领取活动奖励成功返回
    /// </summary>
    /// <param name="activityType">活动类型</param>
    /// <param name="activityID">活动ID</param>
    /// <param name="awardcash">奖励的现金数量</param>
    /// <param name="awardgold">奖励的钻石数量</param>
    /// <param name="awardgoodslist">奖励的物品列表RewardGoodsItemID*N</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_TakeActivityAwardOK(byte activityType, int activityID, int awardcash, int awardgold, PtCntUserGoodsList awardgoodslist, int sessionID)
    {
        Debuger.Log("领取活动奖励成功:" + activityID);
        DataStyle.AwardInfo info = new DataStyle.AwardInfo();
        info.AddSpecialGoods(DataStyle.SpecialGoods.Cash, awardcash);
        info.AddSpecialGoods(DataStyle.SpecialGoods.Gold, awardgold);
        info.GoodList.AddRange(DataConvert.PtCntUserGoodsInfoList2C(ref awardgoodslist));
        // The wire byte is cast straight to EnumActivityType. A value with no matching enum member
        // still passes through as a number.
        ModuleManager.GetSceneMainEventHandler().OnTakeActivityAwardOK((EnumActivityType)activityType, activityID, info);
    }

    /// <summary>
    /// 领取签到充值送礼活动奖励失败返回
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="activityID">活动ID</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_TakeDayPresent4ChargeAwardFail(PtKeyValueInfo errinfo, int activityID, int sessionID)
    {
        Debuger.Log("On_LS2C_TakeDayPresent4ChargeAwardFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnTakeDayPresent4ChargeAwardFail(errinfo.Value);
    }
    /// <summary>
    /// 领取签到充值送礼奖励成功返回
    /// </summary>
    /// <param name="activityID">活动ID</param>
    /// <param name="activityinfo">更新后的活动列表中的活动</param>
    /// <param name="awardcash">自动兑换成点券的数量</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_TakeDayPresent4ChargeAwardOK(int activityID, PtCntActivityInfo activityinfo, int awardcash, int sessionID)
    {
        Debuger.Log("On_LS2C_TakeDayPresent4ChargeAwardOK:" + activityID);
        DataStyle.AwardInfo info = new DataStyle.AwardInfo();
        info.AddSpecialGoods(DataStyle.SpecialGoods.Cash, awardcash);
        // Only the auto-converted cash is shown as the award. The updated activityinfo is not
        // stored here.
        ModuleManager.GetSceneMainEventHandler().OnTakeDayPresent4ChargeAwardInOK(activityID, info);
    }

    /// <summary>
    /// 请求签到结果
    /// </summary>
    /// <param name="hasSignInTimes">签到总次数</param>
    /// <param name="lastSignInTime">最后签到时间</param>
    /// <param name="awardSignInTimes">领奖签到次数</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_QuerySignInTimesResult(byte hasSignInTimes, string lastSignInTime, byte awardSignInTimes, int sessionID)
    {
    }

    /// <summary>
    /// 玩家签到失败
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_SignInFail(PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("On_LS2C_SignInFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnSignInFail(errinfo.Value);
    }

    /// <summary>
    /// 玩家签到成功
    /// </summary>
    /// <param name="hasSignInTimes">签到总次数</param>
    /// <param name="lastSignInTime">最后签到时间</param>
    /// <param name="awardSignInTimes">领奖签到次数</param>
    /// <param name="awardItemID">奖励物品ID</param>
    /// <param name="awardNum">奖励物品数量</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_SignInOK(byte hasSignInTimes, string lastSignInTime, byte awardSignInTimes, int awardItemID, int awardNum, int sessionID)
    {
        Debuger.Log("On_LS2C_SignInOK" + awardItemID + "|" + awardNum);

        DataStyle.AwardInfo info = new DataStyle.AwardInfo();
        // The sign-in award is a single goods id with its count.
        info.AddNormalGoods(awardItemID, awardNum);
        ModuleManager.GetSceneMainEventHandler().OnSignInOK(info);
    }

    /// <summary>
    /// 查询也玩家点券兑换结果返回
    /// </summary>
    /// <param name="cntGiveCashClose">点券兑换开关，1:关闭，0:开启</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_QueryCntGiveCashCloseResult(byte cntGiveCashClose, int sessionID)
    {
    }

    /// <summary>
    /// 通过计费点兑换点券失败
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="cashnum">需要兑换心的点券数量</param>
    /// <param name="givefor">功能模块</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_CntGiveCashFail(PtKeyValueInfo errinfo, int cashnum, string givefor, int sessionID)
    {
        Debuger.Log("On_LS2C_CntGiveCashFail : " + errinfo.Value);
    }

    /// <summary>
    /// 通过计费点兑换点券成功返回
    /// </summary>
    /// <param name="cashnum">需要兑换心的点券数量</param>
    /// <param name="givefor">功能模块</param>
    /// <param name="addcash">成功兑换心的点券数量</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_CntGiveCashOK(int cashnum, string givefor, int addcash, int sessionID)
    {
        // givefor is echoed back so the plugin can match this result to the request that asked for
        // it.
        PluginAgency.Instance.UpdatePointsOK(givefor);
    }



    /// <summary>
    /// 查询玩家是否已领取VIP救济金结果通知
    /// </summary>
    /// <param name="isTaked">是否领取，1:则领取过，今日不能再领取，-1:表示第二天未领取</param>
    /// <param name="awardGold">可领取的钻石数量</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_QueryVipRescAwardResult(byte isTaked, int awardGold, int sessionID)
    {
        Debuger.Log("On_LS2C_QueryVipRescAwardResult " + isTaked);
    }
    /// <summary>
    /// 领取VIP救济金失败返回
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_VipRescAwardFail(PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("On_LS2C_VipRescAwardFail" + errinfo.Value);
    }
    /// <summary>
    /// 领取VIP救济金成功返回
    /// </summary>
    /// <param name="awardGold">救济的钻石数量</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_VipRescAwardOK(int awardGold, int sessionID)
    {
        Debuger.Log("On_LS2C_VipRescAwardOK");
    }



    /// <summary>
    /// 金口令失败返回
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_GoldBagAccelerateFail(PtKeyValueInfo errinfo, int sessionID)
    {
    }
    /// <summary>
    /// 金口令成功返回
    /// </summary>
    /// <param name="goodsid">卡ID</param>
    /// <param name="uniqueid">物品唯一标识</param>
    /// <param name="takeGoldBagTime">根据广播宝箱掉落时间计算新的掉落时间</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_GoldBagAccelerateOK(int goodsid, string uniqueid, string takeGoldBagTime, int sessionID)
    {
    }



    /// <summary>
    /// 使用反强夺保护卡失败返回
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="goodsid">道具卡ID</param>
    /// <param name="uniqueid">卡的唯一标识</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_UseRobProtectCardFail(PtKeyValueInfo errinfo, int goodsid, string uniqueid, int sessionID)
    {
        Debuger.Log("On_LS2C_UseRobProtectCardFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().OnUseGoodsFail(errinfo.Value);
    }
    /// <summary>
    /// 使用反强夺保护卡成功返回
    /// </summary>
    /// <param name="goodsid">道具卡ID</param>
    /// <param name="uniqueid">卡的唯一标识</param>
    /// <param name="protectEndTime">反强夺保护结束时间</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_UseRobProtectCardOK(int goodsid, string uniqueid, string protectEndTime, int sessionID)
    {
        Debuger.Log("On_LS2C_UseRobProtectCardOK"+goodsid);
        // Parsed with the current culture. A parse exception here skips the OnUseGoodsOK
        // notification.
        mGameData.ProtectEndTime = DateTime.Parse(protectEndTime);
        ModuleManager.GetSceneMainEventHandler().OnUseGoodsOK(null);
    }

    /// <summary>
    /// 閃光禮點抽獎成功返回
    /// </summary>
    /// <param name="dailydrawID">以存在的閃光禮点ID</param>
    /// <param name="CanUseCash">是否全部使用点券</param>
    /// <param name="consumedCash">已消耗的点券</param>
    /// <param name="drawedid">抽出的閃光禮点ID</param>
    /// <param name="awardItemID">奖励道具ID</param>
    /// <param name="awardNum">奖励道具数量</param>
    /// <param name="expiretime">道具过期时间</param>
    /// <param name="leftTimes">當前抽獎區剩余次數</param>
    /// <param name="undrawedEquipCount">未领取奖品的数量</param>
    /// <param name="coolminutes">CD冷却时间</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_DailyDrawOK(int dailydrawID, byte CanUseCash, int consumedCash, int drawedid, int awardItemID, int awardNum, int expiretime, int leftTimes, int undrawedEquipCount, int coolminutes, int sessionID)
    {
        // The goods lookup for the log text runs before the award is built. The UI notification
        // therefore depends on GoodsConfig knowing awardItemID.
        Debuger.Log("On_LS2C_DailyDrawOK" + dailydrawID + "|" + LanguageConfig.GetText(GoodsConfig.GetGoodsInfo(awardItemID).NameID));

        DataStyle.AwardInfo info = new DataStyle.AwardInfo();
        info.AddNormalGoods(awardItemID, awardNum);
        // leftTimes, coolminutes and undrawedEquipCount go to the UI unchanged so it can reset the
        // draw button state.
        ModuleManager.GetSceneMainEventHandler().DailyDrawOK(dailydrawID, leftTimes, coolminutes, undrawedEquipCount, info);
    }

    /// <summary>
    /// 抽闪光礼点失败返回
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="dailydrawID">要抽取的闪光礼点ID</param>
    /// <param name="CanUseCash">是否全部使用点券</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_DailyDrawFail(PtKeyValueInfo errinfo, int dailydrawID, byte CanUseCash, int sessionID)
    {
        Debuger.Log("On_LS2C_DailyDrawFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().DailyDrawFail(errinfo.Value);
    }

    /// <summary>
    /// 请求玩家的每日抽奖信息列表成功返回
    /// </summary>
    /// <param name="drawinfolist">玩家个人抽奖状态列表</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_RequestDailyDrawCoolSecondsOK(PtUserDailyDrawList drawinfolist, int sessionID)
    {
        Debuger.Log("获得玩家每日抽奖的信息列表成功！" + drawinfolist.Count);
        // The draw list is stored before DataRequestOK, because the scene uses it to set up
        // countdowns when it opens.
        mGameData.Receive_MyUserDailyDrawInfo(ref drawinfolist);
        ModuleManager.GetSceneMainEventHandler().DataRequestOK(DataStyle.DataRequestType.RequestDailyDrawCoolSeconds);
    }

    /// <summary>
    /// 请求玩家的每日抽奖信息列表失败返回
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="sessionID">此列表用于刚进入抽奖场景时初始化抽奖状态按钮的倒计时时间、抽奖试用期等相关信息</param>
    public void On_LS2C_RequestDailyDrawCoolSecondsFail(PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("获得玩家每日抽奖的信息列表失败,再次请求！" + errinfo.Value);
        // Re-sends the request at once, with no retry limit or delay. Each failure reply triggers
        // exactly one more request.
        RequestDailyDrawCoolSeconds();
    }

    /// <summary>
    /// 兑换装备失败
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="DailyDrawID">之前抽奖的抽奖类型</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_ConvertEquipFail(PtKeyValueInfo errinfo, int DailyDrawID, int sessionID)
    {
        Debuger.Log("On_LS2C_ConvertEquipFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().ConvertEquipFail(errinfo.Value);
    }

    /// <summary>
    /// 兑换装备成功返回
    /// </summary>
    /// <param name="DailyDrawID">之前抽奖的抽奖类型</param>
    /// <param name="convertEquipID">兑换装备ID</param>
    /// <param name="giveNum">兑换装备个数</param>
    /// <param name="undrawedEquipCount">还可兑换的兑换装备个数</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_ConvertEquipOK(int DailyDrawID, int convertEquipID, int giveNum, int undrawedEquipCount, int sessionID)
    {
        DataStyle.AwardInfo info = new DataStyle.AwardInfo();
        // The converted equipment is shown with the count the server returned in giveNum.
        info.AddNormalGoods(convertEquipID, giveNum);
        // undrawedEquipCount lets the UI update how many conversions remain for that draw type.
        ModuleManager.GetSceneMainEventHandler().ConvertEquipOK(DailyDrawID, undrawedEquipCount, info);
        Debuger.Log("On_LS2C_ConvertEquipOK" + undrawedEquipCount);
    }

    #region 竞速道具
    /// <summary>
    /// 竞速购买道具成功返回
    /// </summary>
    /// <param name="RaceType">竞速类型</param>
    /// <param name="ConsumedHolePropListSucc">购买并消耗道具成功的道具ID列表</param>
    /// <param name="ConsumedHolePropListFail">购买并消耗道具失败的道具ID列表</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_UserBuyAndConsumedHolePropOK(EnumUserRacingState RaceType, PtIntKeyValueList ConsumedHolePropListSucc, PtIntKeyValueList ConsumedHolePropListFail, int sessionID)
    {
        Debuger.Log("On_LS2C_UserBuyAndConsumedHolePropOK");
        ModuleManager.GetSceneMainEventHandler().BuyAndConsumedHolePropOK();
    }

    /// <summary>
    /// 竞速购买道具失败返回
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="RaceType">竞速类型</param>
    /// <param name="HolePropList">需要装备的普通道具列表</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_UserBuyAndConsumedHolePropFail(PtKeyValueInfo errinfo, EnumUserRacingState RaceType, PtIntKeyValueList HolePropList, int sessionID)
    {
        Debuger.Log("On_LS2C_UserBuyAndConsumedHolePropFail" + errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().BuyAndConsumedHolePropFail(errinfo.Value);
    }

    #endregion
    /// <summary>
    /// 购买体力成功返回
    /// </summary>
    /// <param name="ConsumedCash">点券</param>
    /// <param name="AddActionForce">体力</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_UserBuyActionForceOK(int ConsumedCash, int AddActionForce, int sessionID)
    {
        Debuger.Log(string.Format("购买体力成功，花费{0}钻石，恢复{1}体力！", ConsumedCash, AddActionForce));
        // Stamina replies go to the race-data handler, not the scene-main handler used by the
        // other results.
        ModuleManager.GetRaceDataEventHandler().BuyActionForceOK();
    }

    /// <summary>
    /// 购买体力失败返回
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_UserBuyActionForceFail(PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("On_LS2C_UserBuyActionForceFail" + errinfo.Value);
        ModuleManager.GetRaceDataEventHandler().BuyActionForceFail(errinfo.Value);
    }

    /// <summary>
    /// 购买关卡挑战次数成功返回
    /// </summary>
    /// <param name="BaseLevelID">大关卡ID</param>
    /// <param name="LittleLevelID">小关卡ID</param>
    /// <param name="Difficulty">是否是噩梦列车,0:传统赛道,1-6:梦境赛道难度</param>
    /// <param name="ConsumedCash">消耗的点券</param>
    /// <param name="CurrLeftTimes">当前剩余挑战次数</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_ResetLevelDailyPlayTimesOK(int BaseLevelID, int LittleLevelID, int Difficulty, int ConsumedCash, int CurrLeftTimes, int sessionID)
    {
        Debuger.Log("On_LS2C_ResetLevelDailyPlayTimesOK" + ConsumedCash);
        // The race-data handler is notified with no arguments; CurrLeftTimes is not forwarded.
        ModuleManager.GetRaceDataEventHandler().ResetLevelDailyPlayTimesOK();
    }
    /// <summary>
    /// 购买关卡挑战次数失败返回
    /// </summary>
    /// <param name="errinfo">错误信息</param>
    /// <param name="BaseLevelID">大关卡ID</param>
    /// <param name="LittleLevelID">小关卡ID</param>
    /// <param name="Difficulty">是否是噩梦列车,0:传统赛道,1-6:梦境赛道难度</param>
    /// <param name="sessionID"></param>
    public void On_LS2C_ResetLevelDailyPlayTimesFail(PtKeyValueInfo errinfo, int BaseLevelID, int LittleLevelID, int Difficulty, int sessionID)
    {
        Debuger.Log("On_LS2C_ResetLevelDailyPlayTimesFail" + errinfo.Value);
        ModuleManager.GetRaceDataEventHandler().ResetLevelDailyPlayTimesFail(errinfo.Value);
    }

    #endregion

    #region 发送请求消息
    public void OpenCarMall()
    {
        Byte[] msg = SendCallback.C2LS_OpenCarMall();
        // Every request in this class goes to the session id held in netbase.m_asSid at the moment
        // of sending.
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void BuyCar(int caritemid, string carnickname, EnumMoneyType usemoneytpye)
    {
        // The nickname and currency type are sent as given; any checking of them happens on the
        // server.
        Byte[] msg = SendCallback.C2LS_BuyCar(caritemid, carnickname, usemoneytpye);
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void OpenGoodsMall(int mallid, string viewclass)
    {
        Byte[] msg = SendCallback.C2LS_OpenGoodsMall(mallid, viewclass);
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void BuyGoods(int mallid, int goodsid, int buynum, EnumMoneyType usemoneytpye)
    {
        Byte[] msg = SendCallback.C2LS_BuyGoods(mallid, goodsid, buynum, usemoneytpye);
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void OpenChest(int chestid, string uniqueid)
    {
        Debuger.Log("OpenChest");
        // Chest and car-chest requests both identify the specific item instance by uniqueid.
        Byte[] msg = SendCallback.C2LS_OpenChest(chestid, uniqueid);
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void OpenCarChest(int carchestid, string uniqueid)
    {
        Debuger.Log("OpenCarChest");
        Byte[] msg = SendCallback.C2LS_OpenCarChest(carchestid, uniqueid);
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void BuyCashOnApple(string productID, string receiptdata)
    {
        // The receipt is sent raw. The reply handlers pass the same receiptdata back to
        // PurchaseManager to clear the transaction.
        Byte[] msg = SendCallback.C2LS_BuyCashOnApple(productID, receiptdata);
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void CashBuyGold(int buygoldnum, string callfor)
    {
        Byte[] msg = SendCallback.C2LS_CashBuyGold(buygoldnum, callfor);
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void QueryVipRescAward()
    {
        Byte[] msg = SendCallback.C2LS_QueryVipRescAward();
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void VipRescAward()
    {
        Byte[] msg = SendCallback.C2LS_VipRescAward();
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void GetActivityList(byte activityType)
    {
        Byte[] msg = SendCallback.C2LS_GetActivityList(activityType);
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void TakeActivityAward(byte activityType, int activityID)
    {
        Byte[] msg = SendCallback.C2LS_TakeActivityAward(activityType, activityID);
        netbase.SendMsg(netbase.m_asSid, msg);
	}
	
	public void SignIn()
    {
        Byte[] msg = SendCallback.C2LS_SignIn();
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void TakeDayPresent4ChargeAward(int activityID)
    {
        Byte[] msg = SendCallback.C2LS_TakeDayPresent4ChargeAward(activityID);
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void CntGiveCash(int cashnum, string givefor)
    {
        // UsedOrderId is pre-incremented, so every call sends a fresh order id. For example, if it
        // was 5, this request carries 6. It advances even if the send later fails.
        Byte[] msg = SendCallback.C2LS_CntGiveCash(++netbase.UsedOrderId, cashnum, givefor);
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void DailyDraw(int dailydrawID, byte CanUseCash)
    {
        Byte[] msg = SendCallback.C2LS_DailyDraw(dailydrawID, CanUseCash);
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void ConvertEquip(int DailyDrawID)
    {
        Byte[] msg = SendCallback.C2LS_ConvertEquip(DailyDrawID);
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void RequestDailyDrawCoolSeconds()
    {
        Byte[] msg = SendCallback.C2LS_RequestDailyDrawCoolSeconds();
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void UserBuyActionForce()
    {
        Byte[] msg = SendCallback.C2LS_UserBuyActionForce();
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void ResetLevelDailyPlayTimes(int BaseLevelID, int LittleLevelID, int Difficulty)
    {
        // Difficulty follows the reply comments: 0 means a traditional track and 1–6 are
        // dream-track difficulties.
        Byte[] msg = SendCallback.C2LS_ResetLevelDailyPlayTimes(BaseLevelID, LittleLevelID, Difficulty);
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void GoodsExchange(int targetgoodsid, byte exchangeway, int usedcash)
    {
        Byte[] msg = SendCallback.C2LS_GoodsExchange(targetgoodsid, exchangeway, usedcash);
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void RecoveryGoods(int goodsid, string uniqueid, int backnum)
    {
        Byte[] msg = SendCallback.C2LS_RecoveryGoods(goodsid, uniqueid, backnum);
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void UseRobProtectCard(int goodsid, string uniqueid)
    {
        Byte[] msg = SendCallback.C2LS_UseRobProtectCard(goodsid, uniqueid);
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void ActiveMember(int goodsid, string uniqueid)
    {
        Byte[] msg = SendCallback.C2LS_ActiveMember(goodsid, uniqueid);
        netbase.SendMsg(netbase.m_asSid, msg);
    }

    public void ExchangeActiveCard(string cardcode)
    {
        Byte[] msg = SendCallback.C2LS_ExchangeActiveCard(cardcode);
        netbase.SendMsg(netbase.m_asSid, msg);
    }
    #endregion

}
