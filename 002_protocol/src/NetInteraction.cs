/*
 * Sends interaction requests to the server (go home, visit a friend, fetch other users' data) and
 * passes each reply on to a UI event handler. One lazily created instance keeps the network object
 * it read from NetControl when it was built. Replies to a visit or a user-data request come as
 * separate messages named Send1 (role info), Send2 (car equipment list), Send3 (car list) and
 * SendOver, and each one is forwarded by itself. Visit replies go to the interaction handler and
 * user-data replies go to the role-info handler. Failure handlers log the error text and forward
 * only that text.
 */
using System;
using protocol;
using protocol.InteractionProto.ClientCallback;
using protocol.InteractionProto.ClientRequest;


public class NetInteraction : IReceiveRequest
{
    static NetInteraction sInstance;
    /// <summary>
    /// Read once in the constructor, so a later change to NetControl.netbase is not seen by this
    /// instance.
    /// </summary>
    Netbase netbase;
    private NetInteraction()
    {
        netbase = NetControl.netbase;
    }

    /// <summary>
    /// The constructor is private, so this getter is the only way to get an instance; it builds one
    /// on first access.
    /// </summary>
    public static NetInteraction instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetInteraction();
            }
            return sInstance;                
        }
    }

    #region 接受接口
    public void On_LS2C_GoHomeFail(PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("On_LS2C_GoHomeFail" + errinfo.Value);
        ModuleManager.GetInteractionEventHancler().OnGoHomeFail(errinfo.Value);
    }
    
    /// <summary>
    /// The act state, visited user ID and return-visit flag are not forwarded; the handler gets no
    /// arguments.
    /// </summary>
    public void On_LS2C_GoHomeOK(EnumRoleActState actState, Int32 visitedUserID, byte isReturnVisit, int sessionID)
    {
        Debuger.Log("On_LS2C_GoHomeOK");
        ModuleManager.GetInteractionEventHancler().OnGoHomeOK();
    }
    
    public void On_LS2C_VisitFriendFail(PtKeyValueInfo errinfo, Int32 visiteduserid, byte isreturnvisit, Int16 forcommentid, int sessionID)
    {
        Debuger.Log("On_LS2C_VisitFriendFail" + errinfo.Value);
        ModuleManager.GetInteractionEventHancler().OnVisitFriendFail(errinfo.Value);
    }
    
    /// <summary>
    /// Only the role info reaches the handler; the user ID is just logged and the load GUID is
    /// dropped.
    /// </summary>
    public void On_LS2C_VisitFriendOK_Send1(Int32 visiteduserid, Int32 loadguid, PtCntUserRoleInfo userrole, int sessionID)
    {
        Debuger.Log("On_LS2C_VisitFriendOK_Send1" + visiteduserid);
        ModuleManager.GetInteractionEventHancler().OnVisitFriendOK_Send1(userrole);              
    }
    
    public void On_LS2C_VisitFriendOK_Send2(Int32 visiteduserid, Int32 loadguid, PtCntUserCarEquipList carequiplist, int sessionID)
    {
        Debuger.Log("On_LS2C_VisitFriendOK_Send2"+carequiplist.Count);
        ModuleManager.GetInteractionEventHancler().OnVisitFriendOK_Send2(carequiplist);
    }
    
    /// <summary>
    /// The order ID is not forwarded, so the handler gets each car list as it arrives, with nothing
    /// to tell them apart.
    /// </summary>
    public void On_LS2C_VisitFrinendOK_Send3(Int32 visiteduserid, Int32 loadguid, byte orderid, PtCntUserCarList carlist, int sessionID)
    {
        Debuger.Log("On_LS2C_VisitFrinendOK_Send3" + carlist.Count);
        ModuleManager.GetInteractionEventHancler().OnVisitFriendOK_Send3(carlist);
    }
    
    /// <summary>
    /// The handler gets no arguments, so it only learns that the visit data has finished arriving.
    /// </summary>
    public void On_LS2C_VisitFriendOK_SendOver(Int32 visiteduserid, byte isreturnvisit, Int16 forcommentid, Int32 loadguid, int sessionID)
    {
        Debuger.Log("On_LS2C_VisitFriendOK_SendOver" + visiteduserid);
        ModuleManager.GetInteractionEventHancler().OnVisitFriendOK_SendOver();
    }
    
    /// <summary>
    /// The request tag and the target user list are dropped; the role-info handler gets only the
    /// error text.
    /// </summary>
    public void On_LS2C_RequestSomeUserDataFail(PtKeyValueInfo errinfo, String requestfor, PtIntList targetuserlist, int sessionID)
    {
        Debuger.Log("On_LS2C_RequestSomeUserDataFail" + errinfo.Value);
        ModuleManager.GetRoleInfoEventHandler().OnRequestUserDataFail(errinfo.Value);
    }
    
    public void On_LS2C_RequestSomeUserDataOK_Send1(Int32 targetuserid, Int32 loadguid, PtCntUserRoleInfo targetuserrole, int sessionID)
    {
        Debuger.Log("On_LS2C_RequestSomeUserDataOK_Send1" + targetuserid);
        ModuleManager.GetRoleInfoEventHandler().OnRequestSomeUserDataOK_Send1(targetuserrole);
    }
    
    public void On_LS2C_RequestSomeUserDataOK_Send2(Int32 targetuserid, Int32 loadguid, PtCntUserCarEquipList carequiplist, int sessionID)
    {
        Debuger.Log("On_LS2C_RequestSomeUserDataOK_Send2" + carequiplist.Count);
        ModuleManager.GetRoleInfoEventHandler().OnRequestSomeUserDataOK_Send2(carequiplist);
    }
    
    public void On_LS2C_RequestSomeUserDataOK_Send3(Int32 targetuserid, Int32 loadguid, byte orderid, PtCntUserCarList carlist, int sessionID)
    {
        Debuger.Log("On_LS2C_RequestSomeUserDataOK_Send3" + carlist.Count);
        ModuleManager.GetRoleInfoEventHandler().OnRequestSomeUserDataOK_Send3(carlist);
    }
    
    /// <summary>
    /// The request tag is dropped, so the handler cannot tell which request finished.
    /// </summary>
    public void On_LS2C_RequestSomeUserDataOK_SendOver(Int32 targetuserid, Int32 loadguid, String requestfor, int sessionID)
    {
        Debuger.Log("On_LS2C_RequestSomeUserDataOK_SendOver" + targetuserid);
        ModuleManager.GetRoleInfoEventHandler().OnRequestSomeUserDataOK_SendOver();
    }
    
	public void On_LS2C_OneFriendVisitIn( PtVisitUserInfo visitUser, int sessionID)
    {
        Debuger.Log("On_LS2C_OneFriendVisitIn" + visitUser.RoleName);
        ModuleManager.GetInteractionEventHancler().OnHaveVisitorIn(visitUser);
    }
    
	public void On_LS2C_OneFriendVisitOut(  Int32 visitUserID, int sessionID)
    {
        
    }
	#endregion

    
    /// <summary>
    /// 回家
    /// </summary>
    public void GoHome()
    {
        //发送

        byte[] callbackparams = SendCallback.C2LS_GoHome();
        // Each request in this class is sent on the netbase.m_asSid session.
        netbase.SendMsg(netbase.m_asSid, callbackparams);
    }


    /// <summary>
    /// 访问好友
    /// </summary>
    /// <param name="visiteduserid"></param>
    /// <param name="isreturnvisit"></param>
    /// <param name="forcommentid"></param>
    public void VisitFriend(Int32 visiteduserid, byte isreturnvisit, Int16 forcommentid)
    {
        //发送

        byte[] callbackparams = SendCallback.C2LS_VisitFriend(visiteduserid, isreturnvisit, forcommentid);
        // The reply comes back through On_LS2C_VisitFriendFail or through the Send1, Send2, Send3
        // and SendOver handlers above.
        netbase.SendMsg(netbase.m_asSid, callbackparams);
    }

    /// <summary>
    /// 请求用户数据
    /// </summary>
    /// <param name="requestfor"></param>
    /// <param name="targetuserlist"></param>
    public void RequestSomeUserData(String requestfor, PtIntList targetuserlist)
    {
        //发送

        byte[] callbackparams = SendCallback.C2LS_RequestSomeUserData(requestfor, targetuserlist);
        // The reply comes back through On_LS2C_RequestSomeUserDataFail or through the
        // RequestSomeUserDataOK step handlers.
        netbase.SendMsg(netbase.m_asSid, callbackparams);
    }
}
