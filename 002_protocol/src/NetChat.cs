/*
 * Sends world and private chat messages through the shared Netbase session and handles the
 * server's replies. World-chat results and incoming world messages are only logged. Private-chat
 * success, failure and incoming messages are forwarded to the chat event handler. The single
 * instance is created on first access and keeps the NetControl.netbase value it read then.
 */
using UnityEngine;

using protocol.ChatProto.ClientRequest;
using protocol.ChatProto.ClientCallback;
using protocol;
using dataprotocol;

/// <summary>
/// 处理聊天数据
/// </summary>
public class NetChat : IReceiveRequest
{
    private Netbase netbase;

    private NetChat()
    {
        // Read once here, so every later send uses the Netbase that existed when the instance was
        // first accessed.
        netbase = NetControl.netbase;
    }
    //单例
    private static NetChat sInstance = null;
    public static NetChat instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetChat();
            }
            return sInstance;
        }
    }
    #region IReceiveRequest 成员
    public void On_CS2C_WorldChatOK(string langType, string chatmsg, int sessionID)
    {
        Debuger.Log("On_RS2C_WorldChatOK:");
    }

    public void On_CS2C_WorldChatFail(PtKeyValueInfo errinfo, string langType, string chatmsg, int sessionID)
    {
        Debuger.Log("On_RS2C_WorldChatFail" + errinfo.Value);
    }

    public void On_CS2C_HaveOneWorldChat(int senduserid, string sendrolename, string langType, string chatmsg, int sessionID)
    {
        Debuger.Log("On_RS2C_HaveOneWorldChat:" + sendrolename);
    }

    public void On_CS2C_PrivateChatOK(int targetuserid, string targetrolename, string chatmsg, int sessionID)
    {
        Debuger.Log("On_RS2C_PrivateChatOK:" + targetrolename);
        // The target's ID, name and the sent text are handed back, so the UI can show the outgoing
        // message only after the server accepted it.
        ModuleManager.GetChatEventHandler().SendPrivateChatOK(targetuserid, targetrolename, chatmsg);
    }

    public void On_CS2C_PrivateChatFail(PtKeyValueInfo errinfo, int targetuserid, string chatmsg, int sessionID)
    {
        Debuger.Log("On_RS2C_PrivateChatFail" + errinfo.Value);
        // Only the error text is forwarded; the target ID and message that failed are dropped.
        ModuleManager.GetChatEventHandler().SendPrivateChatFail(errinfo.Value);
    }

    public void On_CS2C_HaveOnePrivateChat(int senduserid, string sendrolename, string chatmsg, int sessionID)
    {
        Debuger.Log("On_RS2C_HaveOnePrivateChat");
        ModuleManager.GetChatEventHandler().HaveOnePrivateChat(senduserid, sendrolename, chatmsg);
    }
    #endregion
    #region 请求
    /// <summary>
    /// The result arrives through On_CS2C_WorldChatOK or On_CS2C_WorldChatFail, and both only log,
    /// so nothing in this class reports the outcome to the UI.
    /// </summary>
    public void WorldChat(string langType, string chatmsg)
    {
        byte[] data = SendCallback.C2CS_WorldChat(langType, chatmsg);
        netbase.SendMsg(netbase.m_asSid, data);
    }

    public void PrivateChat(int targetuserid, string chatmsg)
    {
        byte[] data = SendCallback.C2CS_PrivateChat(targetuserid, chatmsg);
        netbase.SendMsg(netbase.m_asSid, data);
    }
    #endregion
}
