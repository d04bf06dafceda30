/*
 * Handles the player's role edits and lookups of other users. Name and catchline changes are
 * checked locally before being sent through NetBehavior. Server replies are written into GameData
 * before the role info UI is told. A user lookup reply comes in parts: Send1 creates
 * CurUserRoleInfo, Send3 fills its car list, and SendOver notifies the UI, so Send1 must arrive
 * before Send3. OnInit fetches the singletons that the other methods use.
 */
using dataprotocol;
using UnityEngine;

public class RoleInfoManager : BaseGameManager<RoleInfoManager>, IRoleInfoEventHandler, IRoleInfoLogicHandler
{
	#region 名字

	public bool ChangeRoleName(string rolename)
	{
        // An unchanged name is refused with no message.
        if (rolename == mGameData.PlayerName)
			return false;

        // An empty name, the text with id 100122, or a name longer than NAME_LENGTH is refused
        // silently.
        if (rolename == string.Empty || rolename == LanguageConfig.GetText(100122) || rolename.Length > GameDefine.NAME_LENGTH)
        {
            return false;
        }

        //用户名不能为纯数字
        // Any text that parses as an int, such as "123" or "-5", is refused.
        if (int.TryParse(rolename, out _))
        {
            UIHelper.PopPromptMessage(100465, DataStyle.TextType.None);
            return false;
        }

        // An item with id 99004 must be in the user's goods. Otherwise prompt 100102 is shown and
        // nothing is sent.
        if (mGameData.UserGoodsInfoDic.ContainsKey(99004) == false)
        {
            UIHelper.PopPromptMessage(100102); 
            return false;
        }

	    // Returning true only means the request was sent. The name changes in GameData when
	    // OnChangeRoleNameOK arrives.
	    mNetBehavior.ChangeRoleName(rolename);
	    return true;
	}

	public void OnChangeRoleNameOK(string rolename)
	{
		mGameData.PlayerName = rolename;
		UIModuleManager.GetRoleInfoUIManager().OnChangeRoleNameOK();
	}

	public void OnChangeRoleNameFail(string err)
	{
		UIModuleManager.GetRoleInfoUIManager().OnChangeRoleNameFail(err);
	}
	
	#endregion 名字
	
	#region 修改个人信息
	public void ModifyRoleInfo(protocol.PtUserRoleModifyInfo rolemodify)
	{
	    mNetBehavior.ModifyRoleInfo(rolemodify);
	}

	public void OnModifyRoleInfoOK(protocol.PtCntUserRoleInfo ri)
	{
        mGameData.Portrait = ri.Icon;
        mGameData.PlayerName = ri.RoleName;
        mGameData.PlayerAge = ri.C_Age;
        mGameData.PlayerCity = ri.City;
        // The gender integer is cast straight to the enum.
        mGameData.Gender = (DataStyle.EGender)ri.Gender;
        mGameData.PlayerSignature = ri.Signature;
        UIModuleManager.GetRoleInfoUIManager().OnModifyRoleInfoOK();
	}

	public void OnModifyRoleInfoFail(string err)
	{
		UIModuleManager.GetRoleInfoUIManager().OnModifyRoleInfoFail(err);
	}
	#endregion

	#region 取某用户的数据

    //取得当前查询玩家的用户数据
    public CntUserRoleInfo CurUserRoleInfo;

	/// <summary>
	/// Asks for a single user under the "search" tag. The reply parts come back through the
	/// OnRequestSomeUserDataOK methods below.
	/// </summary>
	public void RequestUserData(int userid)
	{
		var ids = new protocol.PtIntList();
		ids.Add(userid);
		mNetInteraction.RequestSomeUserData("search", ids);
	}
	public void OnRequestSomeUserDataOK_Send1(protocol.PtCntUserRoleInfo RoleInfo)
	{
		CurUserRoleInfo = dataprotocol.DataConvert.PtCntUserRoleInfo2C(RoleInfo);
	}
	public void OnRequestSomeUserDataOK_Send2(protocol.PtCntUserCarEquipList carequiplist)
	{

	}

    public void OnRequestSomeUserDataOK_Send3(protocol.PtCntUserCarList carlist)
    {
        // Writes into the object created by Send1. If Send1 has not arrived, CurUserRoleInfo is
        // null and this throws.
        CurUserRoleInfo.CarInfoDic = dataprotocol.DataConvert.PtCntUserCarInfoList2Share(ref carlist);
    }

	public void OnRequestSomeUserDataOK_SendOver()
	{
		UIModuleManager.GetRoleInfoUIManager().OperateOK();
	}

	public void OnRequestUserDataFail(string err)
	{
		UIModuleManager.GetRoleInfoUIManager().OperateFail(err);
	}
    #endregion

    #region 修改牛人宣言
    private GameData mGameData;
    private NetBehavior mNetBehavior;
    private NetInteraction mNetInteraction;

    protected override void OnInit()
    {
        mGameData = GameData.instance;
        mNetBehavior = NetBehavior.instance;
        mNetInteraction = NetInteraction.instance;
    }

    /// <summary>
    /// Each catchline that differs from both the stored one and its default text adds
    /// CHANG_CATCHLINE to the cost. With a cost of 10, changing both charges 20. With no change, it
    /// returns false and charges nothing.
    /// </summary>
    public bool SetCatchline(string ReadyCatchline, string OverTakeCatchline)
    {
        int sum = 0;
        if (!ReadyCatchline.Equals(mGameData.ReadyCatchline) && !ReadyCatchline.Equals(LanguageConfig.GetText(100269)))
        {
            sum += GameDefine.CHANG_CATCHLINE;
        }
        if (!OverTakeCatchline.Equals(mGameData.OverTakeCatchline) && !OverTakeCatchline.Equals(LanguageConfig.GetText(100270)))
        {
            sum += GameDefine.CHANG_CATCHLINE;
        }
        if (sum == 0) return false;
        
        //检测金钱
        if (!Helper.ConsumePlayerGold(sum))
        {
            return false;
        }
        mNetBehavior.SetCatchline(ReadyCatchline, OverTakeCatchline);
        return true;
    }

    public void OnSetCatchlineOK(string ReadyCatchline, string OverTakeCatchline)
    {
        // Only the server's confirmation writes the new catchlines into GameData.
        mGameData.ReadyCatchline = ReadyCatchline;
        mGameData.OverTakeCatchline = OverTakeCatchline;
        UIModuleManager.GetRoleInfoUIManager().OperateOK();
    }
    public void OnSetCatchlineFail(string err)
    {
        UIModuleManager.GetRoleInfoUIManager().OperateFail(err);
    }
    #endregion
}
