/*
 * Receives the server's replies about user messages through the IReceiveRequest callbacks and, in
 * its other part, builds and sends requests for the message list and for new messages over the
 * shared Netbase on its m_asSid session. One instance is created on first use, and every callback
 * shown only writes a log line.
 */
using UnityEngine;
using protocol;
using game.param;

public partial class NetMessage:protocol.MessageProto.ClientRequest.IReceiveRequest
{

    static NetMessage sInstance = null;
    /// <summary>
    /// Taken from NetControl.netbase once, when the single instance is built, so NetControl.netbase
    /// must be set before instance is first read; later changes are not picked up.
    /// </summary>
    Netbase netbase;
    private NetMessage()
    {
        netbase = NetControl.netbase;
    }
    public static NetMessage instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetMessage();
            }
            return sInstance;
        }
    }
    public void On_BS2C_HasUnreadMessage(int sessionID)
    {
        Debuger.Log("On_BS2C_HasUnreadMessage");
    }
    /// <summary>
    /// Only totalpage is logged; pageno and messagelist are not used.
    /// </summary>
    public void On_BS2C_GetMyMessageListOK(byte pageno, byte totalpage, protocol.PtCntUserMessageList messagelist, int sessionID)
    {
        Debuger.Log("On_BS2C_GetMyMessageListOK"+totalpage);
    }
    public void On_BS2C_GetMyMessageListFail(protocol.PtKeyValueInfo errinfo, byte pageno, int sessionID)
    {
        Debuger.Log("On_BS2C_GetMyMessageListFail" + errinfo.Value);
    }
    public void On_BS2C_SendMessageFail(protocol.PtKeyValueInfo errinfo, int targetuserid, string context, int sessionID)
    {
        Debuger.Log("On_BS2C_SendMessageFail" + errinfo.Value);
    }
    public void On_BS2C_SendMessageOK(int targetuserid, int sessionID)
    {
        Debuger.Log("On_BS2C_SendMessageOK" + targetuserid);
    }
    public void On_BS2C_HasReceiveOneMessage(long messageid, string sendrolename, int sessionID)
    {
        Debuger.Log("On_BS2C_HasReceiveOneMessage"+sendrolename);
    }
    public void On_BS2C_DelMessageFail(protocol.PtKeyValueInfo errinfo, long messageid, int sessionID)
    {
        Debuger.Log("On_BS2C_DelMessageFail" + errinfo.Value);
    }
    public void On_BS2C_DelMessageOK(long messageid, int sessionID)
    {
        Debuger.Log("On_BS2C_DelMessageOK" + messageid);
    }
}
