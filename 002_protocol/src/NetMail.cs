using System;
using DataStyle;
using dataprotocol;
using protocol;
using protocol.MailProto.ClientCallback;
using protocol.MailProto.ClientRequest;

/// <summary>
/// Mail callbacks and requests. Listed mail is stored in GameData. Delete, clean, send and new-mail
/// results go to the chat UI handler.
/// </summary>
public class NetMail : IReceiveRequest
{
    private static NetMail sInstance;
    Netbase netbase;
    GameData mGameData;
    private NetMail()
    {
        netbase = NetControl.netbase;
        mGameData = GameData.instance;
    }
    
    /// <summary>
    /// Lazily created singleton with no locking. netbase and GameData.instance are captured when
    /// the instance is first created.
    /// </summary>
    public static NetMail instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetMail();
            }
            return sInstance;                
        }
    }

    #region 接收处理方法
    /// <summary>
    /// 收到未读邮件提示
    /// </summary>
    /// <param name="sessionID"></param>
	public void On_BS2C_HasUnreadMail( int sessionID )
    {
        Debuger.Log("On_BS2C_HasUnreadMail");
       
    }
    /// <summary>
    /// 获取邮件列表成功
    /// </summary>
    /// <param name="pageno"></param>
    /// <param name="totalpage"></param>
    /// <param name="maillist"></param>
    /// <param name="sessionID"></param>
	public void On_BS2C_GetMyMailListOK( byte pageno, byte totalpage, PtCntUserMailList maillist, int sessionID )
    {
        Debuger.Log("获取邮件列表成功" + totalpage);
        mGameData.Receive_MyUserMailInfo(ref maillist);
        // Only page 1 fans out requests. If it triggered on other pages, every later page would
        // request the whole set again. Example: totalpage 3 means page 1 sends requests for pages
        // 2 and 3.
        if (pageno == 1)
        {
            for (byte i = 2; i <= totalpage; i++)
            {
                GetMyMailList(i);
            }
        }
        // Completion is signalled when the last page number arrives, not when every page has
        // arrived. If replies come out of order, DataRequestOK can fire before a middle page is
        // stored. With totalpage 0 (empty mailbox), the single reply also signals completion.
        if (pageno == totalpage || totalpage == 0)
        {
            //收齐了
            ModuleManager.GetSceneMainEventHandler().DataRequestOK(DataRequestType.GetMyMailList);
        }
    }
    /// <summary>
    /// 获取邮件列表失败
    /// </summary>
    /// <param name="errinfo"></param>
    /// <param name="pageno"></param>
    /// <param name="sessionID"></param>
	public void On_BS2C_GetMyMailListFail( PtKeyValueInfo errinfo, byte pageno, int sessionID )
    {
        Debuger.Log("获取邮件列表失败:" + errinfo.Value);
    }
    /// <summary>
    /// 获取邮件内容成功
    /// </summary>
    /// <param name="mail"></param>
    /// <param name="sessionID"></param>
	public void On_BS2C_GetMyMailOK( PtCntUserMailInfo mail, int sessionID )
    {
        Debuger.Log("On_BS2C_GetMyMailOK" );
        
        
    }
    /// <summary>
    /// 获取邮件内容失败
    /// </summary>
    /// <param name="errinfo"></param>
    /// <param name="mailid"></param>
    /// <param name="sessionID"></param>
	public void On_BS2C_GetMyMailFail( PtKeyValueInfo errinfo, Int64 mailid, int sessionID )
    {
        Debuger.Log("On_BS2C_GetMyMailFail" + errinfo.Value);
    }
    /// <summary>
    /// 删除邮件失败
    /// </summary>
    /// <param name="errinfo"></param>
    /// <param name="mailid"></param>
    /// <param name="sessionID"></param>
	public void On_BS2C_DelMailFail( PtKeyValueInfo errinfo, Int64 mailid, int sessionID )
    {
        Debuger.Log("On_BS2C_DelMailFail" + errinfo.Value);
        ModuleManager.GetChatEventHandler().DeleteMailFail(errinfo.Value);
    }
    /// <summary>
    /// 删除邮件成功
    /// </summary>
    /// <param name="mailid"></param>
    /// <param name="sessionID"></param>
	public void On_BS2C_DelMailOK( Int64 mailid, int sessionID )
    {
        Debuger.Log("On_BS2C_DelMailOK" + mailid) ;
        ModuleManager.GetChatEventHandler().DeleteMailOK(mailid);
    }
    /// <summary>
    /// 一键删除所有附件为空邮件失败
    /// </summary>
    /// <param name="errinfo"></param>
    /// <param name="sessionID"></param>
	public void On_BS2C_CleanMailFail( PtKeyValueInfo errinfo, int sessionID )
    {
        Debuger.Log("On_BS2C_CleanMailFail" + errinfo.Value);
        ModuleManager.GetChatEventHandler().DeleteMailFail(errinfo.Value) ;
    }
    /// <summary>
    /// 一键删除所有附件为空邮件成功
    /// </summary>
    /// <param name="sessionID"></param>
	public void On_BS2C_CleanMailOK( int sessionID )
    {
        Debuger.Log("On_BS2C_CleanMailOK");
    }
    /// <summary>
    /// 发送邮件失败
    /// </summary>
    /// <param name="errinfo"></param>
    /// <param name="targetuserid"></param>
    /// <param name="title"></param>
    /// <param name="context"></param>
    /// <param name="attachsendlist"></param>
    /// <param name="sessionID"></param>
	public void On_BS2C_SendMailFail( PtKeyValueInfo errinfo, Int32 targetuserid, String title, String context, PtCntMailAttachSendList attachsendlist, int sessionID )
    {
        Debuger.Log("On_BS2C_SendMailFail" + errinfo.Value);
        ModuleManager.GetChatEventHandler().SendMailFail(errinfo.Value);
    }
    /// <summary>
    /// 发送邮件成功
    /// </summary>
    /// <param name="targetuserid"></param>
    /// <param name="sessionID"></param>
	public void On_BS2C_SendMailOK( int targetuserid, int sessionID )
    {
        Debuger.Log("On_BS2C_SendMailOK" + targetuserid);
        ModuleManager.GetChatEventHandler().SendMailOk();
    }
    /// <summary>
    /// 收到新邮件
    /// </summary>
    /// <param name="mail"></param>
    /// <param name="sessionID"></param>
    public void On_BS2C_HasReceiveOneMail(PtCntUserMailInfo mail, int sessionID)
    {
        Debuger.Log("On_BS2C_HasReceiveOneMail" + mail.MailID);
        ModuleManager.GetChatEventHandler().HasReceiveOneMail(DataConvert.PtCntUserMailInfo2ShareInfo(mail));
    }
    /// <summary>
    /// 领取单个附件失败
    /// </summary>
    /// <param name="errinfo"></param>
    /// <param name="mailid"></param>
    /// <param name="attachid"></param>
    /// <param name="sessionID"></param>
	public void On_BS2C_RecvMailAttachFail( PtKeyValueInfo errinfo, Int64 mailid, byte attachid, int sessionID )
    {
        Debuger.Log("On_BS2C_RecvMailAttachFail" + errinfo.Value);
       
    }
    /// <summary>
    /// 领取单个附件成功
    /// </summary>
    /// <param name="mailid"></param>
    /// <param name="attachid"></param>
    /// <param name="recvedcash"></param>
    /// <param name="recvedgold"></param>
    /// <param name="recvedactionforce"></param>
    /// <param name="recvedgoodslist"></param>
    /// <param name="sessionID"></param>
	public void On_BS2C_RecvMailAttachOK( Int64 mailid, byte attachid, Int32 recvedcash, Int32 recvedgold, Int32 recvedactionforce, PtCntUserGoodsList recvedgoodslist, int sessionID )
    {
        Debuger.Log("On_BS2C_RecvMailAttachOK" + mailid);
    }
    /// <summary>
    /// 一键领取附件失败
    /// </summary>
    /// <param name="errinfo"></param>
    /// <param name="mailid"></param>
    /// <param name="sessionID"></param>
    public void On_BS2C_RecvMailAllAttachFail(PtKeyValueInfo errinfo, Int64 mailid, int sessionID)
    {
        Debuger.Log("On_BS2C_RecvMailAllAttachFail" + errinfo.Value);
       
    }
    /// <summary>
    /// 一键领取附件成功
    /// </summary>
    /// <param name="mailid"></param>
    /// <param name="recvedcash"></param>
    /// <param name="recvedgold"></param>
    /// <param name="recvedactionforce"></param>
    /// <param name="recvedgoodslist"></param>
    /// <param name="sessionID"></param>
	public void On_BS2C_RecvMailAllAttachOK( Int64 mailid, Int32 recvedcash, Int32 recvedgold, Int32 recvedactionforce, PtCntUserGoodsList recvedgoodslist, int sessionID )
    {
        Debuger.Log("On_BS2C_RecvMailAllAttachOK" + mailid);
    }

    #endregion

    #region 发送方法

    /// <summary>
    /// 请求获得邮件列表
    /// </summary>
    /// <param name="pageno">页号</param>
    public void GetMyMailList(byte pageno)
    {
        byte[] callbackparams = SendCallback.C2BS_GetMyMailList(pageno);
        netbase.SendMsg(netbase.m_asSid, callbackparams);
    }

    /// <summary>
    /// 请求获得邮件内容
    /// </summary>
    /// <param name="mailid">邮件ID</param>
    public void GetMyMail(Int64 mailid)
    {
        byte[] callbackparams = SendCallback.C2BS_GetMyMail(mailid);
        netbase.SendMsg(netbase.m_asSid, callbackparams);
    }

    /// <summary>
    /// 删除邮件
    /// </summary>
    /// <param name="mailid">邮件ID</param>
    public void DelMail(Int64 mailid)
    {
        byte[] callbackparams = SendCallback.C2BS_DelMail(mailid);
        netbase.SendMsg(netbase.m_asSid, callbackparams);
    }

    /// <summary>
    /// 一件删除邮件
    /// </summary>
    public void CleanMail()
    {
        byte[] callbackparams = SendCallback.C2BS_CleanMail();
        netbase.SendMsg(netbase.m_asSid, callbackparams);
    }

    /// <summary>
    /// 阅读邮件
    /// </summary>
    /// <param name="mailid"></param>
    public void ReadMail(Int64 mailid)
    {
        byte[] callbackparams = SendCallback.C2BS_ReadMail(mailid);
        netbase.SendMsg(netbase.m_asSid, callbackparams);
    }

    /// <summary>
    /// 发送邮件
    /// </summary>
    /// <param name="targetuserid">对方ID</param>
    /// <param name="title">标题</param>
    /// <param name="context">内容</param>
    /// <param name="attachsendlist">附件</param>
    public void SendMail(Int32 targetuserid, String title, String context, PtCntMailAttachSendList attachsendlist)
    {
        byte[] callbackparams = SendCallback.C2BS_SendMail(targetuserid, title, context, attachsendlist);
        netbase.SendMsg(netbase.m_asSid, callbackparams);
    }

    /// <summary>
    /// 领取单个附件
    /// </summary>
    /// <param name="mailid"></param>
    /// <param name="attachid"></param>
    public void RecvMailAttach(Int64 mailid, byte attachid)
    {
        byte[] callbackparams = SendCallback.C2BS_RecvMailAttach(mailid, attachid);
        netbase.SendMsg(netbase.m_asSid, callbackparams);
    }

    /// <summary>
    /// 领取所有附件
    /// </summary>
    /// <param name="mailid"></param>
    public void RecvMailAllAttach(Int64 mailid)
    {
        byte[] callbackparams = SendCallback.C2BS_RecvMailAllAttach(mailid);
        netbase.SendMsg(netbase.m_asSid, callbackparams);
    }

    #endregion
}
