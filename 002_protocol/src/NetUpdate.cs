/*
 * Applies server-pushed updates of the player's own data to GameData and refreshes the player info
 * UI. Cash and money updates overwrite the stored values and then pass them to the UI roll
 * setters. Car, level score, goods and exchange-goods updates are converted to client records and
 * merged into GameData's dictionaries. Several update kinds are only logged or ignored. No
 * requests are sent, so this singleton keeps no network connection.
 */
using System;
using dataprotocol;

public class NetUpdate : protocol.UpdateProto.ClientRequest.IReceiveRequest
{
    private static NetUpdate sInstance = null;

    private GameData mGameData = null;

    private NetUpdate()
    {
        mGameData = GameData.instance;
    }

    public static NetUpdate instance
    {
        get { if (sInstance == null) { sInstance = new NetUpdate(); } return sInstance; }
    }

    #region IReceiveRequest 成员

    public void On_LS2C_UpdateUserInfo2C(protocol.PtCntUserInfo userinfo, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserInfo2C");
    }

    public void On_LS2C_UpdateUserCash2C(int cash, int sessionID)
    {
        Debuger.Log("玩家钻石信息更新" + cash);
        mGameData.Cash=cash;
        // Reads the value back from GameData after the write, so the UI shows whatever the Cash
        // setter stored.
        ModuleManager.GetPlayerInfoUILogicHandler().Set_MainCashForRoll(mGameData.Cash);
    }

    public void On_LS2C_UpdateUserRole2C(protocol.PtCntUserRoleInfo userrole, protocol.PtCntUserSelfInfo userself, int sessionID)
    {
        Debuger.Log("玩家信息更新");
        mGameData.Receive_MyPtCntUserRoleInfo(ref userrole, ref userself);
        ModuleManager.GetPlayerInfoUILogicHandler().RefreshPlayerInfo();
    }

    public void On_LS2C_UpdateUserMoney2C(int gold, int patch, int goldBag, string takeGoldBagTime, int sessionID)
    {
        Debuger.Log("玩家金币信息更新！");
        mGameData.Gold=gold;
        mGameData.Patch=patch;

        mGameData.GoldBag = goldBag;
        // DateTime.Parse throws FormatException on an unparsable time. Gold, patch and gold bag
        // are already written by then, and the two UI setters below are skipped.
        mGameData.TakeGoldBagTime = DateTime.Parse(takeGoldBagTime);

        ModuleManager.GetPlayerInfoUILogicHandler().Set_MainGoldForRoll(mGameData.Gold);
        ModuleManager.GetPlayerInfoUILogicHandler().Set_MainPatchForRoll(mGameData.Patch);
    }
    public void On_LS2C_UpdateUserPremierCup2C(int premierCup, int sessionID)
    {
    }

    public void On_LS2C_UpdateUserCar2C(protocol.PtCntUserCarInfo usercar, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserCar2C");
        mGameData.UpdateCarInfoToDic(dataprotocol.DataConvert.PtCntUserCarInfo2Share(usercar));
        // Called right after the merge, so whatever it computes sees the updated car.
        mGameData.GetTotalCarInfoDic();
    }
    public void On_LS2C_UpdateUserCarEquip2C(int usercarid, protocol.PtCntUserCarEquipInfo usercarequip, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserCarEquip2C");
    }

    public void On_LS2C_UpdateUserLevelModeScore2C(protocol.PtCntUserLevelModeScoreInfo levelmodescore, int sessionID)
    {
        Debuger.Log("玩家推图信息更新！" + levelmodescore.BaseLevelID+"|"+levelmodescore.LittleLevelID);
        // The server record is converted to the client level-score type before it is added.
        mGameData.AddOneLevelInfoToDic((dataprotocol.DataConvert.PtCntUserLevelModeScoreInfo2C(levelmodescore)));
    }

    public void On_LS2C_UpdateUserGoods2C(protocol.PtCntUserGoodsInfo usergoods, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserGoods2C");
    }

    public void On_LS2C_ReceiveUserGoods2C(protocol.PtCntUserGoodsInfo receivedusergoods, protocol.PtCntUserGoodsInfo mergedusergoods, int sessionID)
    {
        Debuger.Log("On_LS2C_ReceiveUserGoods2C"+receivedusergoods.GoodsID+"|"+receivedusergoods.Num+"|"+mergedusergoods.Num);
        // The merged record is stored, not the amount received. If the merged record says 5 after
        // receiving 2, the entry becomes 5.
        mGameData.UpdateGoodsInfoToDic(dataprotocol.DataConvert.PtCntUserGoodsInfo2C(mergedusergoods));
    }

    public void On_LS2C_ConsumeUserGoods2C(protocol.PtCntUserGoodsInfo consumedusergoods, protocol.PtCntUserGoodsInfo leftedusergoods, int sessionID)
    {
        Debuger.Log("On_LS2C_ConsumeUserGoods2C"+consumedusergoods.GoodsID+"|"+leftedusergoods.UniqueID+"|"+leftedusergoods.Num);
        // Stores the remaining record, not the consumed one, so a left count of 0 is passed on as
        // is.
        mGameData.UpdateGoodsInfoToDic(dataprotocol.DataConvert.PtCntUserGoodsInfo2C(leftedusergoods));
    }
    public void On_LS2C_UpdateUserExchangeTypeGoods2C(int usergoodsid, byte UpdateType, int leftnum, int sessionID)
    {
        Debuger.Log("On_LS2C_UpdateUserExchangeTypeGoods2C" + usergoodsid+"|"+UpdateType+"|"+leftnum);
        // Only the goods id and the left count go into the record used for the dictionary update.
        CntUserExchangeGoodsInfo tempCntUserExchangeGoods = new CntUserExchangeGoodsInfo(usergoodsid, leftnum);
        mGameData.UpdateExchangGoodsInfoToDic(tempCntUserExchangeGoods);
    }

    #endregion
}
