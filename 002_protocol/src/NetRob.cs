/*
 * Sends rob and premier requests and their end-of-fight results, and applies the server's replies
 * to shared game state. An Ask reply deducts the consumed action force in GameData and stores the
 * remaining free PvP count. It then passes both sides' car data and the fight ID to PVPMain. Over
 * replies adjust the other player's cups or gold bag through InteractionManager. They then hand
 * the result to the PVPMain instance if one exists, or to its static counterpart otherwise.
 * Failure replies are only logged and change no state.
 */
using System;

public class NetRob : protocol.RobProto.ClientRequest.IReceiveRequest
{
    private static NetRob sInstance = null;

    private Netbase netbase = null;
    private GameData mGameData;

    private NetRob()
    {
        netbase = NetControl.netbase;
        mGameData = GameData.instance;
    }

    public static NetRob instance
    {
        get { if (sInstance == null) { sInstance = new NetRob(); } return sInstance; }
    }

    #region IReceiveRequest 成员

    public void On_LS2C_AskPremierFail(protocol.PtKeyValueInfo errinfo, int dstUserID, int sessionID)
    {
		Debuger.Log("On_LS2C_AskPremierFail " + errinfo.Value);
    }
    public void On_LS2C_AskPremierOK(protocol.PtIntList srcUserCarList, protocol.PtCntUserRoleInfo dstUserRole, protocol.PtCntUserCarList dstUserCarList, long premierID, int leftfreetimes, int consumedActionForce, int sessionID)
    {
        Debuger.Log("On_LS2C_AskPremierOK");
		
		// Subtracts rather than overwrites, because the server reports what was spent. With 50
		// force and 6 consumed, 44 remains.
		mGameData.ActionForce -= consumedActionForce;
		// The server's remaining count replaces the local value.
		mGameData.TodayFreePvPTimes = leftfreetimes;

        // Unlike the Over handlers, this goes to PVPMain.instance without checking isHaveInstance.
        PVPMain.instance.ReceivePVPData(srcUserCarList, dstUserRole, dstUserCarList, premierID);
    }
    public void On_LS2C_PremierOverOK(long premierID, byte premierResult, byte fightEvaluate, int awardgold, int awardexp, int awardpatch, int changedpremiercup, protocol.PtCntUserGoodsList dropgoodslist, int sessionID)
    {
        Debuger.Log("On_LS2C_PremierOverOK");
		
		// The cup change is negated before it is applied to the other player: a change of 3 adds
		// -3 to them.
		BaseGameManager<InteractionManager>.instance.AddOtherCup(-changedpremiercup);

        // PVPMain may not exist when the result arrives. The static path gets the same values,
        // plus null as its last argument.
        if (PVPMain.isHaveInstance)
        {
            PVPMain.instance.PremierOverOK(premierID, premierResult, fightEvaluate, awardgold, awardexp, awardpatch, changedpremiercup, dropgoodslist);
        }
        else
        {
            PVPMain.SPremierOverOK(premierID, premierResult, fightEvaluate, awardgold, awardexp, awardpatch, changedpremiercup, dropgoodslist, null);
        }
    }
    public void On_LS2C_AskRobFail(protocol.PtKeyValueInfo errinfo, int dstUserID, int sessionID)
    {
        Debuger.Log("On_LS2C_AskRobFail " + errinfo.Value);
    }
    public void On_LS2C_AskRobOK(protocol.PtIntList srcUserCarList, protocol.PtCntUserRoleInfo dstUserRole, protocol.PtCntUserCarList dstUserCarList, long robID, int leftfreetimes, int consumedActionForce, string protectEndTime, int sessionID)
    {
        Debuger.Log("On_LS2C_AskRobOK");
		
		mGameData.ActionForce -= consumedActionForce;
        // DateTime.Parse throws FormatException on a string it can't parse. By that point the
        // action force has already been deducted, and the free count has not yet been stored.
        mGameData.ProtectEndTime = DateTime.Parse(protectEndTime);
		mGameData.TodayFreePvPTimes = leftfreetimes;

        PVPMain.instance.ReceivePVPData(srcUserCarList, dstUserRole, dstUserCarList, robID);
    }
    public void On_FS2C_RobOverFail(protocol.PtKeyValueInfo errinfo, long robID, byte robResult, byte fightEvaluate, int sessionID)
    {
		Debuger.Log("On_FS2C_RobOverFail " + errinfo.Value);
    }
    public void On_LS2C_RobOverOK(long robID, byte robResult, byte fightEvaluate, int getGoldBag, int awardgold, int awardexp, int awardpatch, protocol.PtCntUserGoodsList dropgoodslist, string dstprotectendtime, int sessionID)
    {
        Debuger.Log("On_LS2C_RobOverOK");
        
        // The robbed gold bag is taken from the other player by passing its negative. A bag of 200
        // adds -200.
        BaseGameManager<InteractionManager>.instance.AddOtherGoldBag(-getGoldBag);

        BaseGameManager<InteractionManager>.instance.UpdateProtectEndTime(dstprotectendtime);
        // The InteractionManager updates above run before the result reaches PVPMain, whichever
        // path is taken.
        if (PVPMain.isHaveInstance)
        {
            PVPMain.instance.RobOverOK(robID, robResult, fightEvaluate, getGoldBag, awardgold, awardexp, awardpatch, dropgoodslist);
        }
        else
        {
            PVPMain.SRobOverOK(robID, robResult, fightEvaluate, getGoldBag, awardgold, awardexp, awardpatch, dropgoodslist, null);
        }
    }
    public void On_LS2C_HasFightOver(byte FightType, byte FightResult, byte fightEvaluate, string RelatedName, int RobbedGoldBag, string dstprotectendtime, int PremierCupChangeNum, int sessionID)
    {
    }
    #endregion

    #region 发送请求
    public void AskRob(int dstUserID)
    {
        Debuger.Log("AskRob");
        byte[] sendbytes = protocol.RobProto.ClientCallback.SendCallback.C2LS_AskRob(dstUserID);
        netbase.SendMsg(netbase.m_asSid, sendbytes);
    }
    public void AskPremier(int dstUserID)
    {
        Debuger.Log("AskPremier");
        byte[] sendbytes = protocol.RobProto.ClientCallback.SendCallback.C2LS_AskPremier(dstUserID);
        netbase.SendMsg(netbase.m_asSid, sendbytes);
    }
    /// <summary>
    /// Sends the fight outcome through the C2FS_RobOver message. The ID, result, evaluation and
    /// ResultKey pass through unchanged.
    /// </summary>
    public void RobOrPremierOver(long robID, byte robResult, byte fightEvaluate, int ResultKey)
    {

		Debuger.Log("RobOrPremierOver");  
        byte[] sendbytes = protocol.RobProto.ClientCallback.SendCallback.C2FS_RobOver(robID, robResult, fightEvaluate, ResultKey);
        netbase.SendMsg(netbase.m_asSid, sendbytes);
    }
    #endregion 发送请求
}
