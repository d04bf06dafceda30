using UnityEngine;
using protocol;
using MessageProto = protocol.MessageProto;

public partial class NetMessage
{
    #region C2BS

	public void GetMyMessageList(byte pageno)
	{
        byte[] body = MessageProto.ClientCallback.SendCallback.C2BS_GetMyMessageList(pageno);
        netbase.SendMsg(netbase.m_asSid, body);
	}
	public void SendMessage(int targetuserid, string context)
	{
        byte[] body = MessageProto.ClientCallback.SendCallback.C2BS_SendMessage(targetuserid, context);
        netbase.SendMsg(netbase.m_asSid, body);
	}

    #endregion
}
