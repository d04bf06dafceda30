/*
 * Runs the client's network session: a two-stage connection, first to an allocating agent server
 * and then to the entry server it names, followed by login, registration, reconnection and
 * enter-game traffic. Each stage opens a link on the policy port before the real one. OnConnect
 * chains refId 843 to refId 0, and the allocation reply leads through refId 1843 to refId 1, where
 * m_NetConnectFor picks login, reconnect, registration or the password request. Incoming packets
 * are parsed first as entry-server messages, and wrapped payloads are then offered to each feature
 * module's parser in turn. Shared fields hold the live session ids, the server-issued reconnect
 * code and the last server message number, which OnClose uses to choose between resuming and
 * logging in again.
 */
using System;
using BriviNex;
using UnityEngine;
using DataStyle;
using protocol;

using protocol.ServerCommunit_PS6C.ClientCallback;
using protocol.UserLoginProto.ClientCallback;
using protocol.BehaviorProto.ClientCallback;
using protocol.MallProto.ClientCallback;
using protocol.UpdateProto.ClientCallback;
using protocol.RankProto.ClientCallback;
using protocol.RaceProto.ClientCallback;
using protocol.UpDownProto.ClientCallback;
using protocol.TaskProto.ClientCallback;
using protocol.FriendProto.ClientCallback;
using protocol.GameLogProto.ClientCallback;
using protocol.SearchProto.ClientCallback;
using protocol.BroadProto.ClientCallback;
using protocol.ChatProto.ClientCallback;
using protocol.MailProto.ClientCallback;
using protocol.InteractionProto.ClientCallback;
using protocol.RobProto.ClientCallback;

using ClientSend1 = protocol.UserLoginProto.ClientCallback.SendCallback;
using ClientSend2 = protocol.ServerCommunit_PS6C.ClientCallback.SendCallback;

/// <summary>
/// Receives link events from the base layer (OnConnect, OnReceive, OnClose) and protocol callbacks
/// through the two IReceiveRequest interfaces, so one object holds all connection state.
/// </summary>
public class Netbase : HtNetLinkWork, protocol.ServerCommunit_PS6C.ClientRequest.IReceiveRequest, protocol.UserLoginProto.ClientRequest.IReceiveRequest
{
    /// <summary>
    /// Feature handlers cached by InitInstance. They stay null until it runs, so it must be called
    /// before any packet is dispatched or a reconnect starts.
    /// </summary>
    private GameTimeManager mGameTimeManager;
    private GameData mGameData;
    private NetMall mNetMall;
    private NetControl mNetControl;
    private NetRace mNetRace;
    private NetBehavior mNetBehavior;
    private NetUpdate mNetUpdate;
    private NetRank mNetRank;
    private NetUpDown mNetUpDown;
    private NetTask mNetTask;
    private NetFriend mNetFriend;
    private NetGameLog mNetGameLog;
    private NetSearch mNetSearch;
    private NetBroad mNetBroad;
    private NetChat mNetChat;
    private NetMail mNetMail;
    private NetInteraction mNetInteraction;
    private NetRob mNetRob;

    /// <summary>
    /// Agent server endpoint. refId 0 connections use it, and OnClose falls back to it when no
    /// reconnect code is held.
    /// </summary>
    private string m_pasAddr = string.Empty;
    private short m_pasPort = 0;
    /// <summary>
    /// Entry server endpoint from the allocation reply, used by refId 1 connections and by
    /// SleepToConnectAgent.
    /// </summary>
    private string m_psAddr = string.Empty;
    private short m_psPort = 0;
    /// <summary>
    /// Session id of the current main link, whether to the agent or the entry server; -1 when there
    /// is none. Every send goes through it.
    /// </summary>
    public int m_asSid = -1;
    /// <summary>
    /// Session id of the policy-port link, kept only until the next stage connects and then closed.
    /// </summary>
    private int m_843Sid = -1;

    public bool IsNetConnect = false;

    public byte m_NetConnectFor = 0;            //0-Login, 1-Reconnect, 2-Register, 3-FindMPW(Find My Password)
    /// <summary>
    /// Reconnect code pushed by the server. While it is non-empty, an unexpected close resumes the
    /// session instead of starting a new login.
    /// </summary>
    private string m_ServerXCode = string.Empty;

    /// <summary>
    /// Number of the latest wrapped server message, sent back with a reconnect request.
    /// </summary>
    private long m_LastSvrMsgNo = 0;

    public int UsedOrderId;
    /// <summary>
    /// Set when a reconnect to the entry server fails; LoginToConnectFlag is set when any other
    /// connect fails. This class only ever sets them to true; ReNetbase clears them.
    /// </summary>
    public bool SleepToConnectFlag;
    public bool LoginToConnectFlag;

    public LOGIN_DATA Login_Data;
    public string Reg_Acc;
    public string Reg_Pw;
    public string Find_PW;
    public string userName = string.Empty;

    /// <summary>
    /// Create(true) sets up the base link layer; ReNetbase repeats the same call after tearing the
    /// link down.
    /// </summary>
    public Netbase()
        : base()
    {
        Create(true);

        UsedOrderId = 0;
        SleepToConnectFlag = false;
        LoginToConnectFlag = false;
    }

    /// <summary>
    /// Caches the singleton instances that OnConnect, OnClose and On_PS2C_CommunitToClient call
    /// into.
    /// </summary>
    public void InitInstance()
    {
        mGameTimeManager = GameTimeManager.instance;
        mGameData = GameData.instance;
        mNetMall = NetMall.instance;
        mNetControl = NetControl.instance;
        mNetRace = NetRace.instance;
        mNetBehavior = NetBehavior.instance;
        mNetUpdate = NetUpdate.instance;
        mNetRank = NetRank.instance;
        mNetUpDown = NetUpDown.instance;
        mNetTask = NetTask.instance;
        mNetFriend = NetFriend.instance;
        mNetGameLog = NetGameLog.instance;
        mNetSearch = NetSearch.instance;
        mNetBroad = NetBroad.instance;
        mNetChat = NetChat.instance;
        mNetMail = NetMail.instance;
        mNetInteraction = NetInteraction.instance;
        mNetRob = NetRob.instance;
    }

    /// <summary>
    /// Logs out on the current session before destroying the link, so the logout is sent while
    /// m_asSid still names it. It then rebuilds the link and resets the connection state. ping_time
    /// and the enter and create order counters keep their values.
    /// </summary>
    public void ReNetbase()
    {
        UserLogout();
        NetLinkDestroy();
        Create(true);

        m_pasAddr = string.Empty;
        m_pasPort = 0;
        m_psAddr = string.Empty;
        m_psPort = 0;
        m_asSid = -1;
        m_843Sid = -1;
        m_NetConnectFor = 0;
        m_ServerXCode = string.Empty;
        m_LastSvrMsgNo = 0;
        userName = string.Empty;

        UsedOrderId = 0;
        SleepToConnectFlag = false;
        LoginToConnectFlag = false;
        IsNetConnect = false;
    }

    /// <summary>
    /// Lets the base layer process link events, then advances the keep-alive timer by
    /// Time.deltaTime, so the ping interval only elapses while this is being called.
    /// </summary>
    public void NetBaseUpdate()
    {
        NetLinkUpdate();

        PingToServer();
    }

    public void NetBaseDestroy()
    {
        NetLinkDestroy();
    }

    /// <summary>
    /// Opens the policy-port link. refId decides what OnConnect does next: 843 leads to the agent,
    /// 1843 to the entry server. The address is stored as the agent address in both cases. An
    /// earlier policy session id is only forgotten, not closed.
    /// </summary>
    public void ConnectPolicy(string asAddr, int refId)
    {
        m_pasAddr = asAddr;

        if (m_843Sid >= 0)
        {
            m_843Sid = -1;
        }
        Connect(asAddr, GameDefine.POLICY_PORT, refId);
    }

    /// <summary>
    /// refId 0 records the agent endpoint and refId 1 the entry endpoint; other values connect
    /// without storing anything. An open main link is closed first, so only one main link exists at
    /// a time.
    /// </summary>
    public void ConnectAgent(string asAddr, short asPort, int refId)
    {
        if (refId == 0)
        {
            m_pasAddr = asAddr;
            m_pasPort = asPort;
        }
        else if (refId == 1)
        {
            m_psAddr = asAddr;
            m_psPort = asPort;
        }

        if (m_asSid >= 0)
        {
            CloseLink(m_asSid);
            m_asSid = -1;
        }
        Connect(asAddr, asPort, refId);
    }

    /// <summary>
    /// Retries the entry server with the stored endpoint as refId 1. This pairs with
    /// SleepToConnectFlag, which OnConnectFail sets.
    /// </summary>
    public void SleepToConnectAgent()
    {
        ConnectAgent(m_psAddr, m_psPort, 1);
    }

    /// <summary>
    /// Advances the connection chain by refId. 843 and 1843 are policy links that lead on to the
    /// agent (refId 0) and the entry server (refId 1). The main links record m_asSid and mark the
    /// client connected.
    /// </summary>
    public override void OnConnect(int sid, int refId)
    {
        Debuger.Log("OnConnect : RefId = " + refId.ToString() + ", Sid = " + sid.ToString());

        if (refId == 843)
        {
            Debuger.Log("OnConnect : RefId = " + refId.ToString() + ", Sid = " + sid.ToString() + "m_pasAddr=" + m_pasAddr);
            m_843Sid = sid;
            // The agent is reached on GAME_NETWORK_PORT, which ConnectAgent also stores as
            // m_pasPort for OnClose's later fallback.
            ConnectAgent(m_pasAddr, GameDefine.GAME_NETWORK_PORT, 0);
        }
        else if (refId == 0)
        {
            Debuger.Log("OnConnect : RefId = " + refId.ToString() + ", Sid = " + sid.ToString());
            IsNetConnect = true;
            m_asSid = sid;
            // Asks the agent to allocate an entry server; the reply arrives in
            // On_PAS2C_AllocEntryPSResult.
            SendMsg(m_asSid, ClientSend2.C2PAS_AllocEntryPS(), false);

            // Once the main link is up, the policy link is closed and its id cleared.
            if (m_843Sid >= 0)
            {
                CloseLink(m_843Sid);
                m_843Sid = -1;
            }
        }
        else if (refId == 1843)
        {
            Debuger.Log("OnConnect : RefId = " + refId.ToString() + ", Sid = " + sid.ToString());
            m_843Sid = sid;
            ConnectAgent(m_psAddr, m_psPort, 1);
        }
        else if (refId == 1)
        {
            Debuger.Log("OnConnect : RefId = " + refId.ToString() + ", Sid = " + sid.ToString() + ", NetConnectFor = " + m_NetConnectFor.ToString());
            m_asSid = sid;
            IsNetConnect = true;
            // The request that opens the entry session depends on why the connection was made: 0
            // logs in, 1 resumes with the reconnect code, 2 registers, 3 sends the password
            // request. Any other value sends nothing.
            if (m_NetConnectFor == 0)
            {
                StartLogin();
            }
            else if (m_NetConnectFor == 1)
            {
                // NetControl.ResumeCheckNI is called before the reconnect request goes out.
                mNetControl.ResumeCheckNI();
                SendReconnUseXcode();
            }
            else if (m_NetConnectFor == 2)
            {
                CreateUserAccount();
            }
            else if (m_NetConnectFor == 3)
            {
                FindMyPw();
            }

            if (m_843Sid >= 0)
            {
                CloseLink(m_843Sid);
                m_843Sid = -1;
            }
        }
    }

    /// <summary>
    /// A failed reconnect to the entry server only raises SleepToConnectFlag and leaves
    /// IsNetConnect unchanged. Any other failure marks the link down and raises LoginToConnectFlag.
    /// </summary>
    public override void OnConnectFail(int refId, string reason)
    {
        Debuger.Log("OnConnectFail : refId = " + refId.ToString() + ", reason = " + reason);

        if (refId == 1 && m_NetConnectFor == 1)
        {
            SleepToConnectFlag = true;
        }
        else
        {
            IsNetConnect = false;
            LoginToConnectFlag = true;
        }
    }

    /// <summary>
    /// Every raw packet from any link is parsed first as an entry-server message with this object
    /// as receiver. Wrapped payloads then come back through On_PS2C_CommunitToClient.
    /// </summary>
    public override void OnReceive(int sid, byte[] data)
    {
        protocol.ServerCommunit_PS6C.ClientRequest.ReceiveRequest.Parse(this, data, sid);
    }

    /// <summary>
    /// Closing the policy link just clears its id. Closing the main link may start a reconnect,
    /// depending on the reason. Closes of any other session are ignored.
    /// </summary>
    public override void OnClose(int sessionid, string reason)
    {
        Debuger.Log("OnClose : Sid = " + sessionid.ToString() + ", Reason = " + reason);

        if (m_843Sid == sessionid)
        {
            m_843Sid = -1;
        }
        else if (sessionid == m_asSid)
        {
            // Reasons ending in CloseLink leave all state untouched and start no reconnect.
            if (reason.EndsWith("CloseLink"))
            {

            }
            else
            {
                IsNetConnect = false;

                // With a reconnect code, the client resumes on the entry server in mode 1. Without
                // one, it starts over at the agent in mode 0, which leads to a fresh login once an
                // entry server is allocated again.
                if (m_ServerXCode != string.Empty)
                {
                    mNetControl.StartCheckInterrupt();

                    m_NetConnectFor = 1;
                    m_asSid = -1;
                    ConnectAgent(m_psAddr, m_psPort, 1);
                }
                else
                {
                    m_NetConnectFor = 0;
                    m_asSid = -1;
                    ConnectAgent(m_pasAddr, m_pasPort, 0);
                }
            }
        }
    }


    /// <summary>
    /// Starts above the 10-second threshold, so the first PingToServer call pings at once.
    /// </summary>
    float ping_time = 30.0f;
    /// <summary>
    /// Sends a keep-alive once more than 10 seconds have built up and restarts the count from zero.
    /// At 60 frames per second, that is a ping roughly every 600 frames. The ping goes out whatever
    /// IsNetConnect says.
    /// </summary>
    public void PingToServer()
    {
        ping_time += Time.deltaTime;
        if (ping_time > 10.0f)
        {
            Debuger.Log("PingToServer.............");
            ping_time = 0.0f;
            ActivePingCnt();
        }
    }


    private void StartLogin()
    {
        Debuger.Log("StartLoginLogin_Data.LoginType=" + Login_Data.LoginType);
        byte[] d;
        // LoginType 1 logs in with the device code alone. Any other value sends account, password,
        // device code, platform key and login mode. The final byte is 1 on iOS builds and 0
        // otherwise.
        if (1 == Login_Data.LoginType)
        {
            d = ClientSend1.C2AS_UserLoginWithMacCode(Login_Data.Account, (byte)(GameDefine.VERSION == VERSION_TYPE.IOS ? 1 : 0));
        }
        else
        {
            d = ClientSend1.C2AS_UserLogin(Login_Data.Account, Login_Data.Password, Login_Data.MacCode, Login_Data.PlatKey, Login_Data.LoginMode, (byte)(GameDefine.VERSION == VERSION_TYPE.IOS ? 1 : 0));
        }
        // Login messages are converted to a byte list and tunnelled with server type 1 through the
        // entry server, unlike the later requests that use SendMsg directly.
        PtByteList bytelist = new PtByteList();
        ConvertByteArr2PtByteListForProtocol(d, bytelist);
        CommunitToServer(1, bytelist);
    }

    /// <summary>
    /// Registers Reg_Acc with Reg_Pw and an empty email, wrapped and tunnelled the same way as a
    /// login.
    /// </summary>
    private void CreateUserAccount()
    {
        byte[] d = ClientSend1.C2AS_UserRegAccount(Reg_Acc, Reg_Pw, string.Empty, (byte)(GameDefine.VERSION == VERSION_TYPE.IOS ? 1 : 0));
        PtByteList bytelist = new PtByteList();
        ConvertByteArr2PtByteListForProtocol(d, bytelist);
        SendMsg(m_asSid, ClientSend2.C2PS_CommunitToServer(1, bytelist), false, false);
    }

    private void SendReconnUseXcode()
    {
        ReconnUseXcode(mGameData.UserID, m_ServerXCode, m_LastSvrMsgNo);
    }

    /// <summary>
    /// Builds exactly the same registration request as CreateUserAccount, from Reg_Acc and Reg_Pw.
    /// </summary>
    private void FindMyPw()
    {
        byte[] d = ClientSend1.C2AS_UserRegAccount(Reg_Acc, Reg_Pw, string.Empty, (byte)(GameDefine.VERSION == VERSION_TYPE.IOS ? 1 : 0));
        PtByteList bytelist = new PtByteList();
        ConvertByteArr2PtByteListForProtocol(d, bytelist);
        SendMsg(m_asSid, ClientSend2.C2PS_CommunitToServer(1, bytelist), false, false);
    }

    public void FindMyPWOK()
    {
    }


    /// <summary>
    /// The server-list callbacks only forward their text to the loading event handler.
    /// </summary>
    public void GetServerListOK(string data)
    {
        ModuleManager.GetLoadingEventHandler().OnGetServerListOK(data);
    }

    public void GetServerListFail(string err)
    {
        ModuleManager.GetLoadingEventHandler().OnGetServerlistFail(err);
    }

    /// <summary>
    /// Wraps an already-encoded message for the server type given and sends it on the main link.
    /// </summary>
    private void CommunitToServer(short svrtype, PtByteList msgdata)
    {
        byte[] d = ClientSend2.C2PS_CommunitToServer(svrtype, msgdata);
        SendMsg(m_asSid, d, false, false);
    }

    /// <summary>
    /// Asks the entry server to resume userid's session with the reconnect code, reporting the last
    /// server message number received. The answer comes back as On_PS2C_ReconnUseXcodeOK or
    /// On_PS2C_ReconnUseXcodeFail.
    /// </summary>
    private void ReconnUseXcode(int userid, string xcode, long lastsvrmsgno)
    {
        byte[] d = ClientSend2.C2PS_ReconnUseXcode(userid, xcode, lastsvrmsgno);
        SendMsg(m_asSid, d, false);
    }

    /// <summary>
    /// The reply is handled in On_PS2C_GetSvrTimeOK, which hands the time string to
    /// GameTimeManager.
    /// </summary>
    public void GetSvrTime(int userid)
    {
        byte[] d = ClientSend2.C2PS_GetSvrTime(userid);
        SendMsg(m_asSid, d, false);
    }

    /// <summary>
    /// Keep-alive request on the main link, sent by PingToServer and by the timeout callback.
    /// </summary>
    private void ActivePingCnt()
    {
        byte[] d = ClientSend2.C2PS_ActivePingCnt();
        SendMsg(m_asSid, d, false);
    }

    //回调
    public void On_PS2C_CommunitToClient(short svrtype, long svrmsgno, PtByteList msgdata, int sessionID)
    {
        // The sequence number is stored before the length check, so it also advances for payloads
        // shorter than a message number, which are not dispatched.
        m_LastSvrMsgNo = svrmsgno;
        // Payloads shorter than 2 bytes are dropped. Longer ones are offered to each protocol
        // parser in turn, and the first Parse that returns true consumes the packet, so the order
        // of this chain decides which handler wins. Login-protocol messages come back to this
        // object. A packet that no parser accepts is ignored.
        if (msgdata.Count >= 2)
        {
            byte[] data = ConvertPtByteList2ArrForProtocol(msgdata);

            if (protocol.UserLoginProto.ClientRequest.ReceiveRequest.Parse(this, data, sessionID))
            {

            }
            else if (protocol.BehaviorProto.ClientRequest.ReceiveRequest.Parse(mNetBehavior, data, sessionID))
            {

            }
            else if (protocol.MallProto.ClientRequest.ReceiveRequest.Parse(mNetMall, data, sessionID))
            {

            }
            else if (protocol.UpdateProto.ClientRequest.ReceiveRequest.Parse(mNetUpdate, data, sessionID))
            {

            }
            else if (protocol.RankProto.ClientRequest.ReceiveRequest.Parse(mNetRank, data, sessionID))
            {

            }
            else if (protocol.RaceProto.ClientRequest.ReceiveRequest.Parse(mNetRace, data, sessionID))
            {

            }
            else if (protocol.UpDownProto.ClientRequest.ReceiveRequest.Parse(mNetUpDown, data, sessionID))
            {

            }
            else if (protocol.TaskProto.ClientRequest.ReceiveRequest.Parse(mNetTask, data, sessionID))
            {

            }
            else if (protocol.FriendProto.ClientRequest.ReceiveRequest.Parse(mNetFriend, data, sessionID))
            {

            }
            else if (protocol.GameLogProto.ClientRequest.ReceiveRequest.Parse(mNetGameLog, data, sessionID))
            {

            }
            else if (protocol.SearchProto.ClientRequest.ReceiveRequest.Parse(mNetSearch, data, sessionID))
            {

            }
            else if (protocol.BroadProto.ClientRequest.ReceiveRequest.Parse(mNetBroad, data, sessionID))
            {

            }
            else if (protocol.ChatProto.ClientRequest.ReceiveRequest.Parse(mNetChat, data, sessionID))
            {

            }
            else if (protocol.MailProto.ClientRequest.ReceiveRequest.Parse(mNetMail, data, sessionID))
            {

            }
            else if (protocol.InteractionProto.ClientRequest.ReceiveRequest.Parse(mNetInteraction, data, sessionID))
            {

            }
            else if (protocol.RobProto.ClientRequest.ReceiveRequest.Parse(mNetRob, data, sessionID))
            {

            }
        }
    }

    /// <summary>
    /// A timeout notice triggers an immediate ping. ping_time is not reset, so the timed ping still
    /// follows on its own schedule.
    /// </summary>
    public void On_PS2C_ActivePingCntTimeOut(int sessionID)
    {
        ActivePingCnt();
    }

    /// <summary>
    /// Storing the code is what makes OnClose try a resume instead of a new login.
    /// </summary>
    public void On_PS2C_SendReconnXcode(string xcode, int sessionID)
    {
        m_ServerXCode = xcode;
    }

    /// <summary>
    /// Passes the server's last received client message number to ResendSendedMsg on the resumed
    /// session.
    /// </summary>
    public void On_PS2C_ReconnUseXcodeOK(int userid, string xcode, long lastsvrmsgno, long lastcntmsgno, int sessionID)
    {
        Debuger.Log("On_PS2C_ReconnUseXcodeOK");
        ResendSendedMsg(sessionID, lastcntmsgno, 1028);
    }

    public void On_PS2C_ReconnUseXcodeFail(PtKeyValueInfo errinfo, int userid, string xcode, long lastsvrmsgno, int sessionID)
    {
        Debuger.Log("On_PS2C_ReconnUseXcodeFail"+errinfo.Value);
        // The session is gone, so the player logs in again (IReceiveRequest: 需要重新走登陆状态),
        // asked as for a lost link; the interrupt timer was already stopped on connect.
        UIHelper.PromptReLogin(PromptReLoginType.NI_NetworkInterrupt);
    }

    /// <summary>
    /// The failure counterpart below leaves the clock as it was.
    /// </summary>
    public void On_PS2C_GetSvrTimeOK(int userid, string SvrTime, int sessionID)
    {
        mGameTimeManager.SetServerTime(SvrTime, this);
    }
    public void On_PS2C_GetSvrTimeFail(PtKeyValueInfo errinfo, int userid, int sessionID)
    {

    }


    /// <summary>
    /// Ends the agent stage: the agent link is closed and the entry endpoint stored. If the version
    /// check passes, the chain continues through a policy link with refId 1843 to the entry server.
    /// If it fails, the chain stops here and shows text 800001 with the server version appended,
    /// offering logout or update.
    /// </summary>
    public void On_PAS2C_AllocEntryPSResult(string psName, string addr, short port, string currver, int sessionID)
    {
        Debuger.Log("On_PAS2C_AllocEntryPSResult : PsName = " + psName + ", Addr = " + addr + ", Port = " + port.ToString() + ", CurrVer = " + currver);

        CloseLink(sessionID, "ReconnUseXcodeFail");
        IsNetConnect = false;
        m_asSid = -1;
        m_psAddr = addr;
        m_psPort = port;

        if (ModuleManager.GetGameMainLogicHandler().VersionCodeCheck(currver))
        {
            ConnectPolicy(addr, 1843);
        }
        else
        {
            Debuger.Log("请更新！！！");
            IGameMainLogicHandler temp = ModuleManager.GetGameMainLogicHandler();
            string text = LanguageConfig.GetText(800001) + currver;
            UIHelper.OpenMessageBox(text, temp.LogOutGame, PluginAgency.CheckUpdate, MessageBtnType.eMBT_Choose);
        }
    }

    /// <summary>
    /// Persists the IDs in PlayerPrefs under PluginGameID and PluginZoneID, overwriting any earlier
    /// values.
    /// </summary>
    public void On_PAS2C_NotifyGameZoneInfo(string gameID, string zoneID, int sessionID)
    {
        Debuger.Log(" ---On_PAS2C_NotifyGameZoneInfo--- ");
        PlayerPrefs.SetString("PluginGameID", gameID);
        PlayerPrefs.SetString("PluginZoneID", zoneID);
    }

    public void On_PAS2C_GetMonitorInfoResult(string svrtime, PtServerInfoList svrlist, int sessionID)
    {
    }

    /// <summary>
    /// Sent directly on the main link, not wrapped by CommunitToServer. The player data arrives
    /// afterwards in the On_LS2C_UserEnterGameOK_Send chunks.
    /// </summary>
    public void UserEnterGame()
    {
        byte[] d = ClientSend1.C2LS_UserEnterGame();
        SendMsg(m_asSid, d);
    }

    /// <summary>
    /// Called by ReNetbase before the link is destroyed, so it must use the still-open m_asSid.
    /// </summary>
    public void UserLogout()
    {
        byte[] d = ClientSend1.C2AS_UserLogout();
        SendMsg(m_asSid, d);
    }

    public void UserRegister(string loginName, string password, string email)
    {
        byte[] d = ClientSend1.C2AS_UserRegAccount(loginName, password, email, (byte)(GameDefine.VERSION == VERSION_TYPE.IOS ? 1 : 0));
        SendMsg(m_asSid, d);
    }

    /// <summary>
    /// Only the name comes from the caller; gender, kart, racing role and wallpaper use the
    /// GameDefine defaults.
    /// </summary>
    public void UserCreateRole(string rolename)
    {
        PtUserRoleCreateInfo rolecreate;
        rolecreate = new PtUserRoleCreateInfo();

        rolecreate.RoleName = rolename;
        rolecreate.Gender = GameDefine.Default_Gender;
        rolecreate.RacingCarID = GameDefine.Default_Kart; // 车
        rolecreate.RacingRoleID = GameDefine.Default_RacingRole; // 英雄
        rolecreate.WallPaperID = GameDefine.Default_WallPaper; // 墙面纸，皮肤

        byte[] d = ClientSend1.C2LS_UserCreateRole(rolecreate);
        SendMsg(m_asSid, d);
    }

    public void Reload4ReconnUseXcode()
    {
        byte[] d = ClientSend1.C2LS_Reload4ReconnUseXcode();
        SendMsg(m_asSid, d);
    }

    /// <summary>
    /// The old password sent is whatever GameData.PassWord holds at the time of the call.
    /// </summary>
    public void UserChangePass(string password)
    {
        byte[] d = ClientSend1.C2AS_UserChangePass(mGameData.PassWord, password);
        SendMsg(m_asSid, d);
    }

    //回调
    public void On_AS2C_UserRegAccountFail(PtKeyValueInfo errinfo, string loginName, string password, string email, byte devicetype, int sessionID)
    {
        Debuger.Log("On_AS2C_UserRegAccountFail");
        ModuleManager.GetLoadingEventHandler().OnRegisterFail(errinfo.Value);
    }
    public void On_AS2C_UserRegAccountOK(int userid, string loginName, int sessionID)
    {
        Debuger.Log("On_AS2C_UserRegAccountOK");
        ModuleManager.GetLoadingEventHandler().OnRegisterOK();
    }

    public void On_AS2C_UserChangePassFail(PtKeyValueInfo errinfo, string oldpassword, string newpassword, int sessionID)
    {
        Debuger.Log("On_AS2C_UserChangePassFail"+errinfo.Value);
        ModuleManager.GetSceneMainEventHandler().ChangePasswordFail(errinfo.Value);
    }
    public void On_AS2C_UserChangePassOK(string oldpassword, string newpassword, int sessionID)
    {
        Debuger.Log("On_AS2C_UserChangePassOK");
        ModuleManager.GetSceneMainEventHandler().ChangePasswordOK(newpassword);
    }

    public void On_AS2C_UserLoginFail(PtKeyValueInfo errinfo, string loginName, string password, string currMacCode, string platKey, byte loginMode, byte devicetype, int sessionID)
    {
        Debuger.Log("On_AS2C_UserLoginFail " + errinfo.Value + " " + loginName);
        ModuleManager.GetLoadingEventHandler().OneReceive_LoginFail(errinfo.Value);
    }

    /// <summary>
    /// Server time and user info are stored before the loading handler is told of the login.
    /// PlayerDataInit runs last, after that callback.
    /// </summary>
    public void On_AS2C_UserLoginOK(PtCntUserInfo userinfo, string svrtime, int sessionID)
    {
        Debuger.Log("On_AS2C_UserLoginOK");
        mGameTimeManager.SetServerTime(svrtime, this);
        mGameData.Receive_MyPtCntUserInfo(ref userinfo);

        ModuleManager.GetLoadingEventHandler().OnReceive_LoginOK();
        mGameData.PlayerDataInit();
    }

    public void On_AS2C_UserLoginWithMacCodeFail(PtKeyValueInfo errinfo, string macCode, byte devicetype, int sessionID)
    {
        Debuger.Log("On_AS2C_UserLoginWithMacCodeFail"+errinfo.Value);
        ModuleManager.GetLoadingEventHandler().OneReceive_LoginFail(errinfo.Value);
    }

    /// <summary>
    /// Takes the same steps, in the same order, as a password login success.
    /// </summary>
    public void On_AS2C_UserLoginWithMacCodeOK(PtCntUserInfo userinfo, string svrtime, int sessionID)
    {
        Debuger.Log("On_AS2C_UserLoginWithMacCodeOK");
        mGameTimeManager.SetServerTime(svrtime, this);
        mGameData.Receive_MyPtCntUserInfo(ref userinfo);

        ModuleManager.GetLoadingEventHandler().OnReceive_LoginOK();
        mGameData.PlayerDataInit();
    }

    /// <summary>
    /// Creates the role at once using userName, which stays empty unless it is set from outside.
    /// </summary>
    public void On_AS2C_UserNeedCreateRole(int sessionID)
    {
        Debuger.Log("On_AS2C_UserNeedCreateRole");
        UserCreateRole(userName);
    }
    /// <summary>
    /// The main logic handler decides from isAllow whether to send the enter-game request;
    /// waitSeconds is only logged.
    /// </summary>
    public void On_AS2C_AllowUserEnterGame(byte isAllow, int waitSeconds, int sessionID)
    {
        Debuger.Log("On_AS2C_AllowUserEnterGame "+isAllow+"  "+waitSeconds);
        if (ModuleManager.GetGameMainLogicHandler().AllowUserEnterGame(isAllow))
            UserEnterGame();
    }

    public void On_LS2C_UserEnterGameFail(PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("On_LS2C_UserEnterGameFail"+errinfo.Value);
    }

    /// <summary>
    /// Expected order id of the next chunk for enter-game parts 2 to 6.
    /// </summary>
    private int enter_order2 = 0;
    private int enter_order3 = 0;
    private int enter_order4 = 0;
    private int enter_order5 = 0;
    private int enter_order6 = 0;
    /// <summary>
    /// Resets the counters for parts 2, 3, 5 and 6 before a new load's chunks arrive; enter_order4
    /// is not reset here.
    /// </summary>
    public void On_LS2C_UserEnterGameOK_Send1(int loadguid, PtCntUserRoleInfo userrole, PtCntUserSelfInfo userself, int sessionID)
    {
        Debuger.Log("On_LS2C_UserEnterGameOK_Send1");
        enter_order2 = enter_order3 = enter_order5 = enter_order6 = 0;
        mGameData.Receive_MyPtCntUserRoleInfo(ref userrole, ref userself);

        ModuleManager.GetPlayerInfoUILogicHandler().RefreshPlayerInfo();
    }

    /// <summary>
    /// A chunk is applied only when orderid equals the expected count, and the count then moves on.
    /// For ids 0, 1, 1, 2, the second 1 is dropped as a duplicate and the rest are applied. Because
    /// orderid is a byte, a count past 255 never matches again.
    /// </summary>
    public void On_LS2C_UserEnterGameOK_Send2(int loadguid, byte orderid, PtCntUserGoodsList goodsbag, int sessionID)
    {
        Debuger.Log("On_LS2C_UserEnterGameOK_Send2：玩家背包物品信息加载完成");
        if (enter_order2 == orderid)
        {
            mGameData.Receive_MyUserGoodsInfoDic(ref goodsbag);
            enter_order2++;
        }
    }

    public void On_LS2C_UserEnterGameOK_Send3(int loadguid, byte orderid, PtCntUserExchangeTypeGoodsList exchangetypegoodsbag, int sessionID)
    {
        Debuger.Log("On_LS2C_UserEnterGameOK_Send3：玩家兑换型物品信息加载完成"+exchangetypegoodsbag.Count);
        if (enter_order3 == orderid)
        {
            mGameData.Receive_MyExchangeGoodsInfoDic(ref exchangetypegoodsbag);
            enter_order3++;
        }
    }

    /// <summary>
    /// Advances the counter but stores nothing from carequiplist.
    /// </summary>
    public void On_LS2C_UserEnterGameOK_Send4(int loadguid, byte orderid, PtCntUserCarEquipList carequiplist, int sessionID)
    {
        Debuger.Log("On_LS2C_UserEnterGameOK_Send4：玩家配件信息加载完成");
        if (enter_order4 == orderid)
        {
            enter_order4++;
        }
    }

    public void On_LS2C_UserEnterGameOK_Send5(int loadguid, byte orderid, PtCntUserCarList carlist, int sessionID)
    {
        Debuger.Log("On_LS2C_UserEnterGameOK_Send5:玩家拥有赛车信息加载完成"+carlist.Count);
        if (enter_order5 == orderid)
        {
            mGameData.Receive_MyUserCurCarInfo(ref carlist);
            enter_order5++;
        }
    }

    public void On_LS2C_UserEnterGameOK_Send6(int loadguid, byte orderid, PtCntUserLevelModeScoreList levelmodescorelist, int sessionID)
    {
        Debuger.Log("On_LS2C_UserEnterGameOK_Send6:玩家关卡信息列表加载完成"+levelmodescorelist.Count);
        if (enter_order6 == orderid)
        {
            mGameData.Receive_MyUserScoreInfoDic(ref levelmodescorelist);
            enter_order6++;
        }
    }

    /// <summary>
    /// After loading completes, the loading handler is notified and remote notifications are
    /// registered.
    /// </summary>
    public void On_LS2C_UserEnterGameOK_SendOver(int loadguid, int cashbuygoldtimes, int sessionID)
    {
        Debuger.Log("On_LS2C_UserEnterGameOK_SendOver：玩家信息加载完毕");
        ModuleManager.GetLoadingEventHandler().OnReceiveEnterGameSendOK();
        Notification.RegisterRemoteNotification();
    }

    /// <summary>
    /// Casts the reason byte to EnumLogoutReason and leaves the handling to NetControl.
    /// </summary>
    public void On_S2C_WillDisconnect(byte reason, string remark, int sessionID)
    {

        Debuger.Log("On_S2C_WillDisconnect "+(EnumLogoutReason)reason);
        mNetControl.WillDisconnect((EnumLogoutReason)reason);
    }

    public void On_LS2C_UserCreateRoleFail(PtKeyValueInfo errinfo, PtUserRoleCreateInfo rolecreate, int sessionID)
    {
        Debuger.Log("On_LS2C_UserCreateRoleFail" + errinfo.Value);
    }

    /// <summary>
    /// Counters for the create-role load, which handles parts 2, 5 and 6 only.
    /// </summary>
    private int create_order2 = 0;
    private int create_order5 = 0;
    private int create_order6 = 0;
    /// <summary>
    /// Stores role info, then resets the chunk counters for this load.
    /// </summary>
    public void On_LS2C_UserCreateRoleOK_Send1(int loadguid, PtCntUserRoleInfo userrole, PtCntUserSelfInfo userself, int sessionID)
    {
        Debuger.Log("On_LS2C_UserCreateRoleOK_Send1");
        mGameData.Receive_MyPtCntUserRoleInfo(ref userrole, ref userself);

        create_order2 = create_order5 = create_order6 = 0;
    }

    public void On_LS2C_UserCreateRoleOK_Send2(int loadguid, byte orderid, PtCntUserGoodsList goodsbag, int sessionID)
    {
        Debuger.Log("On_LS2C_UserCreateRoleOK_Send2：玩家背包物品信息加载完成");
        if (create_order2 == orderid)
        {
            mGameData.Receive_MyUserGoodsInfoDic(ref goodsbag);
            create_order2++;
        }
    }


    public void On_LS2C_UserCreateRoleOK_Send5(int loadguid, byte orderid, PtCntUserCarList carlist, int sessionID)
    {
        Debuger.Log("On_LS2C_UserCreateRoleOK_Send5:玩家拥有赛车信息加载完成"+carlist.Count);
        if (create_order5 == orderid)
        {
            mGameData.Receive_MyUserCurCarInfo(ref carlist);
            create_order5++;
        }
    }

    public void On_LS2C_UserCreateRoleOK_Send6(int loadguid, byte orderid, PtCntUserLevelModeScoreList levelmodescorelist, int sessionID)
    {
        Debuger.Log("On_LS2C_UserCreateRoleOK_Send6:玩家关卡信息列表加载完成");
        if (create_order6 == orderid)
        {
            mGameData.Receive_MyUserScoreInfoDic(ref levelmodescorelist);
            create_order6++;
        }
    }

    /// <summary>
    /// Builds a user info record with only Cash and LoginName (taken from GameData.Account) set and
    /// stores it. It then reports loading complete, as the enter-game path does.
    /// </summary>
    public void On_LS2C_UserCreateRoleOK_SendOver(int loadguid, int currCash, int sessionID)
    {
        Debuger.Log("On_LS2C_UserCreateRoleOK_SendOver：玩家信息加载完毕");

        PtCntUserInfo userinfo;
        userinfo = new PtCntUserInfo();
        userinfo.Cash = currCash;
        userinfo.LoginName = mGameData.Account;
        mGameData.Receive_MyPtCntUserInfo(ref userinfo);
        
        ModuleManager.GetLoadingEventHandler().OnReceiveEnterGameSendOK();
    }

    /// <summary>
    /// Expiry notices arrive here but change no state.
    /// </summary>
    public void On_LS2C_UserHasExpiredGoods(int sessionID)
    {
    }

    public void On_LS2C_UserGoodsExpired(PtCntUserGoodsInfo expiredusergoods, int sessionID)
    {
    }

    public void On_LS2C_CarEquipExpired(int usercarid, int equipid, string uniqueid, int sessionID)
    {
    }

    public void On_LS2C_RacingCarExpired(int usercarid, int caritemid, string uniqueid, int sessionID)
    {
    }

    public void On_LS2C_RacingCarColorExpired(int usercarid, int racingcaritemid, string uniqueid, int sessionID)
    {
    }

    public void On_LS2C_RacingRoleExpired(int usercarid, int roleitemid, string uniqueid, int sessionID)
    {
    }

    /// <summary>
    /// The message shows the previous level, currlevel - addlevel, and the new one. With addlevel 2
    /// and currlevel 5, it shows 3 and 5. The bytes widen to int, so the difference can't wrap
    /// around.
    /// </summary>
    public void On_LS2C_UserRoleLevelUp(byte addlevel, byte currlevel, int currexp, int upgradeexp, byte openednewparknum, int curractionforce, int sessionID)
    {
        //通知玩家升级
        Debuger.Log("玩家等级提升为：" + currlevel);
        if (currlevel == 1)  //等级1不提升，只开启一个车场，服务器发错了，客户端需要忽略
            return;
        //玩家等级提升了，自让玩家看看，弹个框框提示下
        string text = string.Format(LanguageConfig.GetText(100015), currlevel - addlevel, currlevel);
        UIHelper.OpenMessageBox(text);
    }

    public void On_LS2C_HasContinousLoginAward(int continuedays, int awardcash, int awardgold, int awardgoodsid, int sessionID)
    {
    }

    /// <summary>
    /// Updates the VIP level and action force limit; CurrFriendNumLimit is only received.
    /// </summary>
    public void On_LS2C_VipChanged(byte C_Vip, int CurrActionForceLimit, int CurrFriendNumLimit, int sessionID)
    {
        Debuger.Log("On_LS2C_VipChanged"+C_Vip);
        mGameData.Vip = C_Vip;
        mGameData.ActionForceLimit = CurrActionForceLimit;
    }

    /// <summary>
    /// Replies to Reload4ReconnUseXcode are only logged or ignored; none of their data reaches
    /// GameData.
    /// </summary>
    public void On_LS2C_Reload4ReconnUseXcodeFail(PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("On_LS2C_Reload4ReconnUseXcodeFail");
    }
    public void On_LS2C_Reload4ReconnUseXcodeOK_Send1(int loadguid, PtCntUserRoleInfo userrole, PtCntUserSelfInfo userself, int sessionID)
    {
        Debuger.Log("On_LS2C_Reload4ReconnUseXcodeOK_Send1");
    }
    public void On_LS2C_Reload4ReconnUseXcodeOK_Send2(int loadguid, byte orderid, PtCntUserGoodsList goodsbag, int sessionID)
    {
        Debuger.Log("On_LS2C_Reload4ReconnUseXcodeOK_Send2");
    }
    public void On_LS2C_Reload4ReconnUseXcodeOK_Send3(int loadguid, byte orderid, PtCntUserExchangeTypeGoodsList exchangetypegoodsbag, int sessionID)
    {
        Debuger.Log("On_LS2C_Reload4ReconnUseXcodeOK_Send3");
    }
    public void On_LS2C_Reload4ReconnUseXcodeOK_Send4(int loadguid, byte orderid, PtCntUserCarEquipList carequiplist, int sessionID)
    {

    }
    public void On_LS2C_Reload4ReconnUseXcodeOK_Send5(int loadguid, byte orderid, PtCntUserCarList carlist, int sessionID)
    {

    }
    public void On_LS2C_Reload4ReconnUseXcodeOK_Send6(int loadguid, byte orderid, PtCntUserLevelModeScoreList levelmodescorelist, int sessionID)
    {

    }
    public void On_LS2C_Reload4ReconnUseXcodeOK_SendOver(int loadguid, int sessionID)
    {
    }
}
